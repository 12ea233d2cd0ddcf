using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace DAO {
	/// <summary>
	/// Purpose:	(C#) strongly-typed group of instances of a Business Object class as a member of the DAO namespace.
	/// Notes:		This simple container class extends IEnumerable and provides a Load function.
	/// </summary>
	[Serializable()]
	public class Cocina_ingrediente_adecuacions : List<Cocina_ingrediente_adecuacion> {
		//concurrency
		private readonly Cocina_ingrediente_adecuacion.ConcurrencyOptions _concurrency;

		#region Constructors
		//concurrency
		public Cocina_ingrediente_adecuacions(Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency) {
			_concurrency = concurrency; 
		}
		/// <summary>
		/// Default constructor loads records with Ignore, so saves skip strict concurrency checks.
		/// </summary>
		public Cocina_ingrediente_adecuacions() {
			//ignore concurrency on updates by default
			_concurrency = Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
		}
		#endregion
		#region DataRowsConstructor
		/// <summary>
		/// Clears first, so a reload replaces the contents instead of appending; an empty row set
		/// leaves the list empty.
		/// </summary>
		protected void Load(DataRowCollection dataRows) {
			Clear();
			foreach (DataRow dr in dataRows) {
				Add(new Cocina_ingrediente_adecuacion(dr, _concurrency));
			}
		}
		#endregion
		#region Methods
		public void GetBySqlStatement(String sql, params object[] sqlParams) {
			DataTable table = DAOData.Cocina_ingrediente_adecuacion.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the existing contents untouched rather than clearing the list.
			if (table != null) {
				Load(table.Rows);
			}
		}
		//Selects all database records
		public void GetAll() {
			DataTable table = DAOData.Cocina_ingrediente_adecuacion.GetAll();
			if (table != null) {
				Load(table.Rows);
			}
		}
		#endregion
	}
}
