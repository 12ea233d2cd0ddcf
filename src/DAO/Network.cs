/*
 * Derives the DAO.Network record from DAOData.Network and adds Networks, a list of such records
 * loaded from query results. Every constructor forwards to the base unchanged; the static Lg
 * properties republish the base's table name, its bracketed form and the key column for outside
 * code, and IsUpdate lets this assembly read the base's _isUpdate flag. Networks stores the
 * concurrency option chosen at construction and passes it to each record built in Load, which
 * turns every DataRow of a fetched table into one Network.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Network : DAOData.Network
    {


        public Network() : base() { }
        public Network(long id) : base(id) { }
        public Network(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Network(DataRow dr) : base(dr) { }
        public Network(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Network(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Network(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Load uses this overload so each record gets the list's concurrency option.
        /// </summary>
        protected internal Network(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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

        public enum Fields { Id, Name, Req_min_subs, Cond_views_month, Cond_subs_month, Cond_events_month, Cond_encargos_month, Cpm, Strike_protection, Events, Encargos };

    }    

    [Serializable()]
    public class Networks : List<Network>
    {

        /// <summary>
        /// Ignore unless another option was passed to the constructor.
        /// </summary>
        readonly Network.ConcurrencyOptions _concurrency;

        public Networks(Network.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Networks()
        {
            _concurrency = Network.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Load empties the list before adding, so repeated calls replace rather than
            // accumulate.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Network(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Network.GetBySqlStatement(sql, sqlParams);
            // When the base returns no table the list keeps what it had.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            // Same path as GetBySqlStatement, with the base choosing the query and the same null
            // check guarding Load.
            DataTable dt = DAOData.Network.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
