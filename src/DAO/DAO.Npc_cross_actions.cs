/*
 * Wraps the generated DAOData.Npc_cross_actions record in a serializable class. Every constructor
 * passes its arguments unchanged to the base, and static accessors expose the base's table name,
 * delimited table name and primary key name.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO {
	[Serializable]
	public class Npc_cross_actions : DAOData.Npc_cross_actions {
		
		public Npc_cross_actions()
			: base()
		{}

		public Npc_cross_actions(long id)
			: base(id) 
		{}

		public Npc_cross_actions(long id, List<Fields> fields)
			: base(id, fields) 
		{}

		protected internal Npc_cross_actions(DataRow dr)
			: base(dr) 
		{}

		public Npc_cross_actions(ConcurrencyOptions concurrency)
			: base(concurrency)
		{}

		public Npc_cross_actions(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency) 
		{}

		public Npc_cross_actions(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency) 
		{}

		/// <summary>
		/// Row-based constructors are protected internal so that code in the same assembly, such as
		/// the collection class, can build records from query result rows.
		/// </summary>
		protected internal Npc_cross_actions(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency) 
		{}

		/// <summary>
		/// The LayerGen table name
		/// </summary>
		public static string LgTableName { get { return LayerGenTableName; } }

		/// <summary>
		/// The LayerGen table name delimited
		/// </summary>
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		/// <summary>
		/// Has this instance been updated from base
		/// </summary>
		protected internal bool IsUpdate() {
			// Returns a flag that the base class keeps; nothing in this class sets it.
			return _isUpdate;
		}

		/// <summary>
		/// The LayerGen primary key
		/// </summary>
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		#region Nested Enums
		public enum ConcurrencyOptions {
			Ignore,
			Strict
		}
		public enum Fields {
			Id,
			Action,
			Relation,
			Via,
			Available
		}
		#endregion
	}
}
