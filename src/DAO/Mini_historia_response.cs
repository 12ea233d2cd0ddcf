using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	#region Class
	/// <summary>
	/// This object represents the properties and methods of a Mini_historia_response.
	/// </summary>
	[Serializable]
	public class Mini_historia_response : DAOData.Mini_historia_response
	{
		#region Public Enums
		/// <summary>
		/// Selects how the base class handles concurrency; the parameterless collection constructor
		/// defaults to Ignore.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1,
		}
		/// <summary>
		/// Values name the answer columns; a list of them passed with an id limits which fields the
		/// base class loads.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_minihistoria = 1,
			Date_response = 2,
			Response = 3,
		}
		#endregion

		#region Public Constructors
		public Mini_historia_response() { }
		public Mini_historia_response(long id) : base(id) { }

		public Mini_historia_response(long id, List<Fields> fields) : base(id, fields) { }

		/// <summary>
		/// Protected internal so only this assembly and subclasses build an answer straight from a
		/// query row, as the collection does.
		/// </summary>
		protected internal Mini_historia_response(DataRow dr) : base(dr) { }

		public Mini_historia_response(ConcurrencyOptions concurrency) : base(concurrency) { }

		public Mini_historia_response(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Mini_historia_response(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

		protected internal Mini_historia_response(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
		#endregion

		#region Public Properties
		/// <summary>
		/// This is the name of the table in the database that the class relates to.
		/// </summary>
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		/// <summary>
		/// This is a delimited version of the table name.
		/// </summary>
		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// This will tell you if this is an update
		/// </summary>
		/// <returns></returns>
		protected internal bool IsUpdate()
		{
			// Reads the base class's _isUpdate flag, so saving code in this assembly can choose
			// between update and insert.
			return _isUpdate;
		}

		/// <summary>
		/// Contains the name of the primary key.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		#endregion
	}
	#endregion Class
}
