/*
 * Wraps the DAOData record for owned kitchen ingredients in a serializable class whose
 * constructors all pass their arguments straight to the base. It also republishes the base's table
 * name, delimited table name and primary key name as public static properties, and defines the
 * enums for concurrency mode and field selection.
 */
using System.Collections.Generic;
using DAOData;

namespace DAO
{
	[System.Serializable()]
    public class Cocina_ingrediente_owned : DAOData.Cocina_ingrediente_owned
	{
		public Cocina_ingrediente_owned() : base() { }

		public Cocina_ingrediente_owned(long id) : base(id) { }

		public Cocina_ingrediente_owned(long id, List<Fields> fields) : base(id, fields) { }

		protected internal Cocina_ingrediente_owned(System.Data.DataRow dr) : base(dr) { }

		public Cocina_ingrediente_owned(ConcurrencyOptions concurrency) : base(concurrency) { }

		public Cocina_ingrediente_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }

		public Cocina_ingrediente_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

		protected internal Cocina_ingrediente_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

		public static string LgTableName { get { return LayerGenTableName; } }

		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited;} }

		/// <summary>
		/// Lets subclasses and this assembly read the base's _isUpdate flag.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		/// <summary>
		/// Ignore is the mode the collection class uses when none is given.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The numbers follow the fields' declared order, starting at zero with Id.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_ingrediente = 1,
			Cantidad = 2,
			Id_savegame = 3,
			Date = 4
		}
	}
}
