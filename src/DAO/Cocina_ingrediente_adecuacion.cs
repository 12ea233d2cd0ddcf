using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
	#region DAO
	/// <summary>
	/// Purpose:	(C#) strongly-typed instance of a Business Object class as a member of the DAO namespace.
	/// Notes:		This class extends the base DAOData class, which is produced by DAOGen.
	/// </summary>
	[System.Serializable]
	public class Cocina_ingrediente_adecuacion : DAOData.Cocina_ingrediente_adecuacion {

		#region Constructors
		public Cocina_ingrediente_adecuacion()
			: base() {
		}
		public Cocina_ingrediente_adecuacion(long id)
			: base(id) {
		}
		public Cocina_ingrediente_adecuacion(long id, List<Fields> fields)
			: base(id, fields) {
		}
		/// <summary>
		/// Used only by the collection's Load to build an instance from an already-fetched row; not
		/// reachable outside the assembly or subclasses.
		/// </summary>
		protected internal Cocina_ingrediente_adecuacion(DataRow dr)
			: base(dr) {
		}
		//concurrency methods
		public Cocina_ingrediente_adecuacion(ConcurrencyOptions concurrency) : base (concurrency) {
		}
		public Cocina_ingrediente_adecuacion(long id, ConcurrencyOptions concurrency) : base (id, concurrency) {
		}
		public Cocina_ingrediente_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base (id, fields, concurrency) {
		}
		/// <summary>
		/// Row-based variant that carries the concurrency option chosen by the collection into
		/// every loaded record.
		/// </summary>
		protected internal Cocina_ingrediente_adecuacion(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {
		}
		#endregion
		#region Shared Methods
		/// <summary>
		/// Handles LayerGen property for SQLite table name
		/// </summary>
		public static new String LgTableName {
			get { return LayerGenTableName; }
		}
		/// <summary>
		/// Handles LayerGen property for SQLite table name
		/// </summary>
		public static new String LgTableNameDelimited {
			get { return LayerGenTableNameDelimited; }
		}
		/// <summary>
		/// Indicates if the instantiated class exists in the data source (i.e. Update method is used) or is new (i.e. Insert method is used)
		/// </summary>
		/// <returns>true if class was instantiated by ID and uses Update method</returns>
		protected internal bool IsUpdate() {
			// True when the instance was built for an existing record, so saving goes through
			// Update rather than Insert.
			return _isUpdate;
		}

		/// <summary>
		/// Handles LayerGen property for primary key
		/// </summary>
		public static new String LgPrimaryKeyName { get {
				return LayerGenPrimaryKey;
			}
		}
		#endregion
		#region Enums
		/// <summary>
		/// Redeclared with "new" so callers in this namespace use this enum; its numeric values
		/// must stay aligned with the base type's.
		/// </summary>
		public new enum ConcurrencyOptions : int {
			Ignore = 0,
			Strict = 1,
		}
		/// <summary>
		/// Values follow column order in the table; keep numbering in step with the base Fields
		/// enum when columns change.
		/// </summary>
		public new enum Fields : int {
			Id = 0,
			Id_familia1 = 1,
			Id_familia2 = 2,
			Adecuacion = 3,
		}
		#endregion
	}
	#endregion
}
