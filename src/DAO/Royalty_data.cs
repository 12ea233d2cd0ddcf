/*
 * Public entity class for Royalty_data. Each constructor forwards its id, Fields list, DataRow or
 * ConcurrencyOptions argument unchanged to DAOData.Royalty_data, and the static properties
 * republish that base class's table name, delimited table name and primary-key name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;
using Mono.Data.Sqlite;

namespace DAO
{
	[Serializable]
	public class Royalty_data : DAOData.Royalty_data
	{
		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}

		public enum Fields
		{
			Id,
			Id_icon,
			Name,
			Price,
			Views
		}

		public Royalty_data()
		{
		}

		public Royalty_data(long id) : base(id)
		{
		}

		public Royalty_data(long id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// The DataRow constructors are internal protected, so only this assembly and subclasses,
		/// such as the Royalty_datas collection, build entities from fetched rows.
		/// </summary>
		internal protected Royalty_data(DataRow dr) : base(dr)
		{
		}

		public Royalty_data(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Royalty_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Royalty_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		internal protected Royalty_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Exposes the base class's _isUpdate flag inside the assembly.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
	}
}
