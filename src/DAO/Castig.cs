/*
 * Wraps the DAOData.Castig data class so callers get typed records and lists of them. Castig
 * forwards each constructor to its base, with or without a concurrency option, and republishes the
 * base table and key names. Castigs fetches a DataTable through the base class's static queries
 * and turns each row into a Castig that carries the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DAOData;

namespace DAO
{

	[System.Serializable]
	public class Castig : global::DAOData.Castig
	{
		public Castig ()
			: base()
		{
		}

		public Castig(long id)
			: base(id)
		{
		}

		public Castig(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		protected internal Castig(DataRow dr)
			: base(dr)
		{
		}

		public Castig (ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Castig(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Castig(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Castig(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		public static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}
		
		public static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}
		
		protected internal bool IsUpdate()
		{
			return this._isUpdate;
		}
		
		public static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Enum_type = 1,
			Id_savegame = 2,
			End_date = 3
		}
	}

	[System.Serializable]
	public class Castigs : List<Castig>
	{
		/// <summary>
		/// Passed to every row that Load builds; the parameterless constructor sets Ignore.
		/// </summary>
		private readonly Castig.ConcurrencyOptions _concurrency;

		public Castigs(Castig.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}
		
		public Castigs()
		{
			this._concurrency = Castig.ConcurrencyOptions.Ignore;
		}
		
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means each query replaces the list's contents instead of appending to
			// them.
			Clear();
			foreach (var dr in dataRows)
			{
				Add(new Castig((DataRow)dr, _concurrency));
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var dt = global::DAOData.Castig.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever an earlier query put there.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
		
		public void GetAll()
		{
			var dt = global::DAOData.Castig.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
