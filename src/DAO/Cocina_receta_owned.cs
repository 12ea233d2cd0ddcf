/*
 * Wraps the data-layer record for rows of the cocina_receta_owned table as a public entity, and
 * adds a list type that fills itself from query results. Each constructor forwards to the base
 * class, which does all loading and bookkeeping; the enums declared here are the field keys and
 * concurrency modes that the base class imports by alias. The list copies its own concurrency mode
 * into every entity it builds, and its fill methods replace the contents only when the query
 * returned a table.
 */
using System.Collections.Generic;
using System;
using System.Data;
using DAOData;
using Mono.Data.Sqlite;
namespace DAO
{
    [Serializable]
    public class Cocina_receta_owned : DAOData.Cocina_receta_owned
    {
        public Cocina_receta_owned()
            : base()
        {
        }

        /// <summary>
        /// Loads the row with this key at once; a missing row surfaces as an exception from the
        /// base class.
        /// </summary>
        public Cocina_receta_owned(Int64 id)
            : base(id)
        {
        }
        /// <summary>
        /// A non-empty field list loads only those columns plus the id and leaves the entity
        /// read-only for a plain Save.
        /// </summary>
        public Cocina_receta_owned(Int64 id, List<Fields> fields)
            : base(id, fields)
        {
        }
        /// <summary>
        /// Builds the entity from an already fetched row, with no database call.
        /// </summary>
        protected internal Cocina_receta_owned(System.Data.DataRow dr) : base(dr)
        {
        }

        public Cocina_receta_owned(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Cocina_receta_owned(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }
        public Cocina_receta_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }
        protected internal Cocina_receta_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public static string LgTableName
        {
            get
            {
                return DAOData.Cocina_receta_owned.LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return DAOData.Cocina_receta_owned.LayerGenTableNameDelimited;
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
                return DAOData.Cocina_receta_owned.LayerGenPrimaryKey;
            }
        }

        /// <summary>
        /// Any value other than Ignore makes the base class keep a byte snapshot of the row and
        /// compare it with the database before each update.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// These values key the base class's null-flag and column-name dictionaries and select
        /// columns for partial loads.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_receta = 1,
            Purchase_state = 2
        }
    }

    [Serializable]
    public class Cocina_receta_owneds : List<Cocina_receta_owned>
    {
        /// <summary>
        /// Passed to every entity that Load creates, so all items in one list share the same mode.
        /// </summary>
        Cocina_receta_owned.ConcurrencyOptions _concurrency;
        public Cocina_receta_owneds(Cocina_receta_owned.ConcurrencyOptions concurrency) : base()
        {
            _concurrency = concurrency;
        }

        public Cocina_receta_owneds() : base()
        {
            _concurrency = Cocina_receta_owned.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clear runs first, so the list holds exactly the rows of the latest table and never a mix
        /// of old and new results.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cocina_receta_owned(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cocina_receta_owned.GetBySqlStatement(sql, sqlParams);
            // A null table leaves whatever the list held before untouched.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
        public void GetAll()
        {
            DataTable dt = DAOData.Cocina_receta_owned.GetAll();
            if(dt !=null)
            {
                Load(dt.Rows);
            }
        }

    }
}
