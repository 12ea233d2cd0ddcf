/*
 * Loads Cocina_ingrediente_tienda records into a list. Each query method gets a DataTable from
 * DAOData.Cocina_ingrediente_tienda and, when it is non-null, rebuilds the list with one record
 * per row, using the concurrency option fixed at construction.
 */
namespace DAO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    [Serializable]
    public class Cocina_ingrediente_tiendas : List<Cocina_ingrediente_tienda>
    {
        /// <summary>
        /// Set once by a constructor and passed to every record Load creates.
        /// </summary>
        private readonly Cocina_ingrediente_tienda.ConcurrencyOptions _concurrency;

        public Cocina_ingrediente_tiendas(Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Cocina_ingrediente_tiendas()
        {
            _concurrency = Cocina_ingrediente_tienda.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a repeated query replace the contents rather than append. A
            // null table skips Load, so earlier contents stay.
            base.Clear();

            foreach (DataRow row in dataRows)
            {
                base.Add(new Cocina_ingrediente_tienda(row, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_ingrediente_tienda.GetBySqlStatement(sql, sqlParams);

            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Cocina_ingrediente_tienda.GetAll();

            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
