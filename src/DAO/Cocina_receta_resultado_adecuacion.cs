/*
 * Wraps one DAOData row type in an entity class and a list class that fills itself from query
 * results. Beyond its DAOData base, the entity adds only constructors that forward every argument,
 * read-only static accessors for the inherited table and key names, an accessor for the inherited
 * update flag, and two nested enums. The list keeps one concurrency option and hands it to each
 * entity it builds from a DataRow, so every item shares the setting chosen when the list was made.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Cocina_receta_resultado_adecuacion : DAOData.Cocina_receta_resultado_adecuacion
    {


        public Cocina_receta_resultado_adecuacion() : base() { }
        public Cocina_receta_resultado_adecuacion(long id) : base(id) { }
        public Cocina_receta_resultado_adecuacion(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// The row-based constructors are protected internal, so outside this assembly only
        /// subclasses can build an entity straight from a DataRow; the list's Load uses the
        /// overload that also takes a concurrency option.
        /// </summary>
        protected internal Cocina_receta_resultado_adecuacion(DataRow dr) : base(dr) { }
        public Cocina_receta_resultado_adecuacion(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Cocina_receta_resultado_adecuacion(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Cocina_receta_resultado_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Cocina_receta_resultado_adecuacion(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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


        /// <summary>
        /// Ignore is the first member, so it is the enum's default value 0, and it is also what the
        /// parameterless list constructor picks.
        /// </summary>
        public enum ConcurrencyOptions { Ignore, Strict };

        public enum Fields { Id, Adecuacion, Ing2cal1, Ing2cal2, Ing2cal3, Ing3cal1, Ing3cal2, Ing3cal3, Ing4cal1, Ing4cal2, Ing4cal3 };

    }    

    [Serializable()]
    public class Cocina_receta_resultado_adecuacions : List<Cocina_receta_resultado_adecuacion>
    {

        readonly Cocina_receta_resultado_adecuacion.ConcurrencyOptions _concurrency;

        public Cocina_receta_resultado_adecuacions(Cocina_receta_resultado_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Cocina_receta_resultado_adecuacions()
        {
            _concurrency = Cocina_receta_resultado_adecuacion.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cocina_receta_resultado_adecuacion(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_receta_resultado_adecuacion.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list's current items in place, while a non-null table with
            // no rows empties the list through Load's Clear.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Cocina_receta_resultado_adecuacion.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
