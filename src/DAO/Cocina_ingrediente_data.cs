/*
 * Wraps the DAOData.Cocina_ingrediente_data record type and adds Cocina_ingrediente_datas, a list
 * of those records. The list gets DataTables from the base type's static GetAll and
 * GetBySqlStatement. Its Load method rebuilds the contents from each table's rows. Every item is
 * created through the protected internal DataRow constructor with the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Cocina_ingrediente_data : DAOData.Cocina_ingrediente_data
    {


        /// <summary>
        /// Each constructor passes its arguments unchanged to the base. The Fields-list overloads
        /// take values from the Fields enum below.
        /// </summary>
        public Cocina_ingrediente_data() : base() { }
        public Cocina_ingrediente_data(long id) : base(id) { }
        public Cocina_ingrediente_data(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Cocina_ingrediente_data(DataRow dr) : base(dr) { }
        public Cocina_ingrediente_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Cocina_ingrediente_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Cocina_ingrediente_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Cocina_ingrediente_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// This and the next Lg property return inherited static names under public names.
        /// </summary>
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

        /// <summary>
        /// Gives subclasses and the assembly the inherited _isUpdate value.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get
            {
                return LayerGenPrimaryKey;
            }
        }


        public enum ConcurrencyOptions { Ignore, Strict };

        public enum Fields { Id, Nombre, Imagen, Id_familia, Peso, Calidad, Precio, Nivel_minimo, Max_stock, Refresco_stock, Tiempo_entrega, Cantidad_por_slot, Id_companyia };

    }    

    [Serializable()]
    public class Cocina_ingrediente_datas : List<Cocina_ingrediente_data>
    {

        /// <summary>
        /// Held for the life of the list, with Ignore when the parameterless constructor is used.
        /// Each loaded item gets this value.
        /// </summary>
        readonly Cocina_ingrediente_data.ConcurrencyOptions _concurrency;

        public Cocina_ingrediente_datas(Cocina_ingrediente_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Cocina_ingrediente_datas()
        {
            _concurrency = Cocina_ingrediente_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // The list is emptied first, so a reload with 2 rows after a load of 6 leaves exactly
            // 2 items.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cocina_ingrediente_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_ingrediente_data.GetBySqlStatement(sql, sqlParams);
            // Load runs only for a non-null table. On null the previous items remain.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Cocina_ingrediente_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
