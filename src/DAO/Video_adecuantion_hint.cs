/*
 * Serializable entity class that extends DAOData.Video_adecuantion_hint, with every constructor
 * passing its arguments unchanged to the base. It exposes the base's table name, delimited table
 * name and primary key name as static properties. It also defines the concurrency modes and field
 * names those constructors take.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAO
{
	[Serializable]
	public class Video_adecuantion_hint:DAOData.Video_adecuantion_hint
    {
		public Video_adecuantion_hint() : base() { }
		public Video_adecuantion_hint(Int64 id) : base(id) { }
		public Video_adecuantion_hint(Int64 id, List<Fields> fields) : base(id, fields) { }
		/// <summary>
		/// Builds an entity from an already fetched row; the collection's Load uses this with its
		/// own concurrency mode.
		/// </summary>
		protected internal Video_adecuantion_hint(DataRow dr) : base(dr) { }

		#region -----CONSTRUCTORS WITH CONCURRENCY CHECKING -----
		
		public Video_adecuantion_hint(ConcurrencyOptions concurrency) : base(concurrency) { }
		public Video_adecuantion_hint(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Video_adecuantion_hint(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		protected internal Video_adecuantion_hint(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

		#endregion//-----CONSTRUCTORS WITH CONCURRENCY CHECKING ------

		public static string LgTableName { get { return LayerGenTableName; } }

		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited;} }

		/// <summary>
		/// Exposes the base's _isUpdate flag to code in the same assembly.
		/// </summary>
		protected internal bool IsUpdate(){return _isUpdate;}

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey;} }

		/// <summary>
		/// Ignore is what the collection falls back to when constructed without a mode.
		/// </summary>
		public enum ConcurrencyOptions
		{
			///<summary>
			///Ignores concurrency checking.
			///</summary>
			Ignore,
			///<summary>
			///Enables concurrency checking.
			///</summary>
			Strict
		}


		/// <summary>
		/// Column names, passed as a list to the constructors that take an id and fields.
		/// </summary>
		public enum Fields
		{
			Id,
			Id_genre,
			Item_type,
			Id_channel
		}
	}
}
