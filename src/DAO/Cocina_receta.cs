/*
 * Builds on the DAOData.Cocina_receta record type and adds Cocina_recetas, a list filled from
 * query results. GetAll and GetBySqlStatement fetch a DataTable through the base type's static
 * methods. Load then replaces the list with one Cocina_receta per row, each built with the
 * concurrency option the list holds.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Cocina_receta : DAOData.Cocina_receta
    {


        /// <summary>
        /// The constructors contain no logic and forward to DAOData.Cocina_receta. The DataRow ones
        /// are protected internal and are used by Cocina_recetas.Load.
        /// </summary>
        public Cocina_receta() : base() { }
        public Cocina_receta(long id) : base(id) { }
        public Cocina_receta(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Cocina_receta(DataRow dr) : base(dr) { }
        public Cocina_receta(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Cocina_receta(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Cocina_receta(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Cocina_receta(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// Exposes the inherited table name, delimited table name and primary key name as public
        /// static properties.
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
        /// Read-only access to the inherited _isUpdate flag for subclasses and this assembly.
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

        public enum Fields { Id, Name, Id_gastronomia, Id_ingrediente1, Id_ingrediente2, Id_ingrediente3, Id_ingrediente4, Peso, Adecuacion, Valoracion, Trending_start, Trending_grow, Trending_decrease, Trending_date_change, Trending_current, Hype, Launch_date, Retire_date, User_created, Special_image_id };

    }    

    [Serializable()]
    public class Cocina_recetas : List<Cocina_receta>
    {

        /// <summary>
        /// Assigned once in a constructor. The parameterless one uses Ignore, and Load hands this
        /// value to each item.
        /// </summary>
        readonly Cocina_receta.ConcurrencyOptions _concurrency;

        public Cocina_recetas(Cocina_receta.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Cocina_recetas()
        {
            _concurrency = Cocina_receta.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means items from an earlier load never mix with the new rows. An
            // empty table yields an empty list.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cocina_receta(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_receta.GetBySqlStatement(sql, sqlParams);
            // A null table means Load is skipped and the list keeps its earlier contents.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Cocina_receta.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
