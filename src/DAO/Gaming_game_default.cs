/*
 * Defines an entity for DAOData.Gaming_game_default rows and a list that loads them. The entity
 * neither stores nor computes anything itself; it forwards constructors and republishes inherited
 * static names and the update flag. Gaming_game_defaults takes a concurrency option at
 * construction, asks the static DAOData methods for a DataTable, and when one is returned clears
 * itself and builds one entity per row with that option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Serializable applies to this class only; serializing an instance also needs its base type
    /// and the types of its serialized fields to be serializable.
    /// </summary>
    [Serializable()]
    public class Gaming_game_default : DAOData.Gaming_game_default
    {


        public Gaming_game_default() : base() { }
        public Gaming_game_default(long id) : base(id) { }
        public Gaming_game_default(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Gaming_game_default(DataRow dr) : base(dr) { }
        public Gaming_game_default(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Gaming_game_default(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Gaming_game_default(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Gaming_game_default(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// Returns the inherited static name without change, so it can be read before any entity
        /// exists.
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

        /// <summary>
        /// The order follows the field dictionary of DAOData.Gaming_game_default.
        /// </summary>
        public enum Fields { Id, Name, Id_genre, Id_platform, Anounce_date, Launch_date, Retire_date, Hype, Rating, Trending_start, Trending_grow, Trending_decrease, Trending_date_change, Price, Id_company };

    }    

    [Serializable()]
    public class Gaming_game_defaults : List<Gaming_game_default>
    {

        /// <summary>
        /// readonly: a list made with Strict keeps Strict for every load it performs.
        /// </summary>
        readonly Gaming_game_default.ConcurrencyOptions _concurrency;

        public Gaming_game_defaults(Gaming_game_default.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// The parameterless form uses Ignore.
        /// </summary>
        public Gaming_game_defaults()
        {
            _concurrency = Gaming_game_default.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Gaming_game_default(dr, _concurrency));
            }
        }

        /// <summary>
        /// The DataTable comes back from the static DAOData method; a non-null one replaces the
        /// list's contents, and a null one leaves them as they were.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Gaming_game_default.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Gaming_game_default.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
