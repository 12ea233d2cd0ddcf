/*
 * Wraps a data-layer record for narrative steps and adds a list type that fills itself from query
 * results. Narrativa_pasos forwards every constructor to its DAOData base and exposes the base's
 * table and key names. Narrativa_pasoss calls static query methods on DAOData.Narrativa_pasos,
 * then builds one item per returned row, each carrying the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Narrativa_pasos : DAOData.Narrativa_pasos
    {


        public Narrativa_pasos() : base() { }
        public Narrativa_pasos(long id) : base(id) { }
        public Narrativa_pasos(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Narrativa_pasos(DataRow dr) : base(dr) { }
        public Narrativa_pasos(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Narrativa_pasos(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Narrativa_pasos(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Narrativa_pasos(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Exposes the base's _isUpdate flag to this assembly and to derived types.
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

        public enum Fields { Id, Id_savegame, Paso, Time, Completado };

    }    

    [Serializable()]
    public class Narrativa_pasoss : List<Narrativa_pasos>
    {

        /// <summary>
        /// Set once by a constructor and passed to every item that Load creates.
        /// </summary>
        readonly Narrativa_pasos.ConcurrencyOptions _concurrency;

        public Narrativa_pasoss(Narrativa_pasos.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// Without an argument, items are loaded with Ignore.
        /// </summary>
        public Narrativa_pasoss()
        {
            _concurrency = Narrativa_pasos.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace earlier results instead of appending to them.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Narrativa_pasos(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Narrativa_pasos.GetBySqlStatement(sql, sqlParams);
            // When the query returns null, Load is skipped, so items from an earlier load stay in
            // the list.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Narrativa_pasos.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
