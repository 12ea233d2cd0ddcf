/*
 * Wraps a generated data-access base for the genre table. A single-row entity adds concurrency and
 * field-list constructors plus static table and key names. A list type fills itself from the
 * DataTables the base returns. Calling GetAll or GetBySqlStatement on the collection replaces its
 * items with one entity per returned row, each built with the collection's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Gaming_genre : DAOData.Gaming_genre
    {
        public enum ConcurrencyOptions
        {
            Ignore    // 0
            , Strict  // 1
        }

        // Fields enum
        public enum Fields
        {
            Id
            , Name
            , Target_serious_humor
            , Target_know_entertain
            , Target_age
            , Target_sex
            , Channel_type
        }

        // Constructors
        public Gaming_genre() : base()
        {
        }

        public Gaming_genre(long id) : base(id)
        {
        }

        public Gaming_genre(long id, List<Fields> fields) : base(id, fields)
        {
        }

        protected internal Gaming_genre(DataRow dr) : base(dr)
        {
        }

        public Gaming_genre(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Gaming_genre(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Gaming_genre(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        protected internal Gaming_genre(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }
    
        public static string LgTableName => LayerGenTableName;
        public static string LgTableNameDelimited => LayerGenTableNameDelimited;
        /// <summary>
        /// Exposes the base's _isUpdate flag to subclasses and to code in the same assembly.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName => LayerGenPrimaryKey;
    }

    [Serializable()]
    public class Gaming_genres : List<Gaming_genre>
    {
        /// <summary>
        /// Set once in a constructor; every entity created by Load receives this option.
        /// </summary>
        private readonly Gaming_genre.ConcurrencyOptions _concurrency;

        public Gaming_genres(Gaming_genre.ConcurrencyOptions concurrency) : base()
        {
            _concurrency = concurrency;
        }

        public Gaming_genres() : base()
        {
            // The parameterless collection defaults to Ignore, so its rows get no strict
            // concurrency.
            _concurrency = Gaming_genre.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a repeated load replace the list rather than append to it.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                // Uses the protected internal DataRow constructor, which only this assembly and
                // subclasses can call.
                Add(new Gaming_genre(dr,_concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Gaming_genre.GetBySqlStatement(sql, sqlParams);
            // If the base returns null, Load is skipped and the list keeps its previous items.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Gaming_genre.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
