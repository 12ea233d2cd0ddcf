/*
 * Fills this list with Cocina_ingrediente_gastronomia_adecuacion objects, one per row of a
 * DataTable from a DAOData query, each built with the collection's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    ///	Represents a collection of Cocina_ingrediente_gastronomia_adecuacions found in the "Cocina_ingrediente_gastronomia_adecuacion" table.
    /// </summary>
    [Serializable]
    public class Cocina_ingrediente_gastronomia_adecuacions : List<Cocina_ingrediente_gastronomia_adecuacion>
    {
        /// <summary>
        /// Fixed at construction and handed to every item that Load creates.
        /// </summary>
        private readonly Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions _concurrency;

        public Cocina_ingrediente_gastronomia_adecuacions(Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Cocina_ingrediente_gastronomia_adecuacions()
        {
            // Without an argument, items get the Ignore option.
            _concurrency = Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means a reload replaces the earlier items instead of appending to
            // them.
            Clear();
            foreach (DataRow row in dataRows)
            {
                Add(new Cocina_ingrediente_gastronomia_adecuacion(row, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var dt = DAOData.Cocina_ingrediente_gastronomia_adecuacion.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps its previous contents.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            var dt = DAOData.Cocina_ingrediente_gastronomia_adecuacion.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
