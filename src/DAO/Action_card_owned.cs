/*
 * Wraps the base data-layer record for owned action cards in a serializable subclass whose every
 * constructor simply forwards to its base, and which re-exposes the base table name, delimited
 * table name, primary key name and update flag under its own names. The nested enums list two
 * concurrency modes and five field identifiers that callers pass to the constructors.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Action_card_owned : DAOData.Action_card_owned
	{
		#region Constructors

		public Action_card_owned()
			: base() {}
		public Action_card_owned(long id) : base(id) {}
		public Action_card_owned(long id, List<Fields> fields) : base(id, fields) {}
		/// <summary>
		/// Row-based constructors are restricted to this assembly and subclasses, so objects are
		/// built from DataRow results by loaders such as the collection's Load.
		/// </summary>
		protected internal Action_card_owned(DataRow dr) : base(dr) {}
		public Action_card_owned(ConcurrencyOptions concurrency)
			: base(concurrency) {}
		public Action_card_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
		public Action_card_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
		protected internal Action_card_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
		#endregion

		// table name to use in inherited code
		public static new String LgTableName { get { return LayerGenTableName; } }

		// delimited table name to use in inherited code
		public static new String LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static new String LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		/// <summary>
		/// Ignore is what the parameterless collection constructor picks when no mode is given.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_card = 1,
			Id_savegame = 2,
			Card_read = 3,
			Active = 4
		}
	}		// End Class
}		// End namespace
