/*
 * Wraps the base Savegame data class, forwarding each constructor form to the base: empty, by id,
 * by id with a field list, or from a DataRow, each with or without a concurrency option. It also
 * makes the base table name, delimited table name and primary key name readable as public statics.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DAO
{
	[Serializable]
	public class Savegame : DAOData.Savegame
	{
		public enum ConcurrencyOptions { Ignore, Strict }
		/// <summary>
		/// Names the values a caller can pick when using the constructors that take a
		/// List&lt;Fields&gt;.
		/// </summary>
		public enum Fields
		{
			Id,
			Current_date,
			Save_date,
			Name,
			Money,
			House,
			Work_hours,
			Study_hours,
			Study_times,
			Last_week,
			Last_month,
			Tutorial,
			Id_archienemigo,
			Arrow_times,
			Unpayed,
			Db_version,
			Random_hash,
			Cards_awarded
		}
		public Savegame()
		{
		}
		public Savegame(long id) : base(id)
		{
		}
		public Savegame(long id, List<Fields> fields) : base(id, fields)
		{
		}
		/// <summary>
		/// Protected internal so that Savegames in the same assembly can build one item per query
		/// row.
		/// </summary>
		protected internal Savegame(DataRow dr) : base(dr)
		{
		}
		public Savegame(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		public Savegame(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}
		public Savegame(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}
		protected internal Savegame(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}
		public static string LgTableName { get { return LayerGenTableName; } }
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
		/// <summary>
		/// Exposes the base _isUpdate flag only to this assembly and to subclasses.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
	}
}
