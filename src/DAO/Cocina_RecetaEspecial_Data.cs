/*
 * Wraps the base DAOData.Cocina_receta_especial entity, adding constructors that pass straight
 * through to the base, static accessors for its table and key names, and enums for field selection
 * and concurrency. A list type of these entities loads itself from the result of the base class's
 * static query methods. It builds one entity per row, each with the list's concurrency option.
 * When a query result is not a DataTable, the list keeps its previous contents.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

namespace  DAO
{


#region ENTITY

#region Cocina_receta_especial

    /// <summary> 
    /// Representa una entrada de la tabla &quot;Cocina_receta_especial&quot; en la base de datos.
    /// </summary>
    [System.Serializable]
    public class Cocina_receta_especial : DAOData.Cocina_receta_especial
    {
    #region Constructors
    //------------------------------------------------------------

        public Cocina_receta_especial() : base() { }

        public Cocina_receta_especial(long id): base(id) {  }

        public Cocina_receta_especial(long id, List<Fields> fields): base(id, fields) {  }

        /// <summary>
        /// Protected internal, so turning a DataRow into an entity happens inside the assembly, as
        /// the list's Load does.
        /// </summary>
        protected internal Cocina_receta_especial(System.Data.DataRow dr): base(dr) {  }
        
        public Cocina_receta_especial(ConcurrencyOptions concurrency) : base(concurrency) { }

        public Cocina_receta_especial(long id, ConcurrencyOptions concurrency): base(id, concurrency) {  }

        public Cocina_receta_especial(long id, List<Fields> fields, ConcurrencyOptions concurrency): base(id, fields, concurrency) {  }

        protected internal Cocina_receta_especial(System.Data.DataRow dr, ConcurrencyOptions concurrency): base(dr, concurrency) {  }
        
        public static string LgTableName {
            get { return LayerGenTableName; }
        }
        public static string LgTableNameDelimited {
            get { return LayerGenTableNameDelimited; }
        }
        /// <summary>
        /// Exposes the base's _isUpdate flag to code in the same assembly.
        /// </summary>
        protected internal bool IsUpdate() {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName {
            get { return LayerGenPrimaryKey; }
        }
    //------------------------------------------------------------
    #endregion
    #region Enums
    //------------------------------------------------------------

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Values run 0 to 7 in the order declared here.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Nombre = 1,
            Gastronomia = 2,
            Ingrediente1 = 3,
            Ingrediente2 = 4,
            Ingrediente3 = 5,
            Ingrediente4 = 6,
            Valoracion = 7
        }

    //------------------------------------------------------------
    #endregion

    }
#endregion

#region Cocina_receta_especials
	
	/// <summary>
    /// Representa una colección de objetos DAO.Cocina_receta_especial.
    /// </summary>
	[System.Serializable]
	public class Cocina_receta_especials : List<Cocina_receta_especial>
	{
        #region Variables Declaration

        /// <summary>
        /// Readonly, so it is fixed at construction and passed to every entity that Load creates.
        /// </summary>
        readonly Cocina_receta_especial.ConcurrencyOptions _concurrency;

        #endregion

		#region Constructors

        public Cocina_receta_especials(Cocina_receta_especial.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// Without an argument the list uses Ignore.
        /// </summary>
        public Cocina_receta_especials()
        {
            _concurrency = Cocina_receta_especial.ConcurrencyOptions.Ignore;
        }

        #endregion

		#region Protected Methods
        
        protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes a second load replace the earlier rows instead of appending to
			// them.
			Clear();

			foreach (DataRow dr in dataRows)
				Add(new Cocina_receta_especial(dr, _concurrency));
		}

		#endregion

		#region Public Methods
        
        /// <summary>
        /// Any sql and parameters go to the base unchanged; a result that is not a DataTable, such
        /// as null, skips Load and leaves the list untouched.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var result = DAOData.Cocina_receta_especial.GetBySqlStatement(sql, sqlParams);
            var dt = result as DataTable;
            if (dt != null)
                Load(dt.Rows);
		}

		/// <summary>
		/// Follows the same cast-and-load pattern as GetBySqlStatement.
		/// </summary>
		public void GetAll()
		{
            var result = DAOData.Cocina_receta_especial.GetAll();
            var dt = result as DataTable;
            if (dt != null)
                Load(dt.Rows);
		}

		#endregion
	}
#endregion
#endregion
}
