/*
 * Gives DAO code a Network_user record built on DAOData.Network_user together with Network_users,
 * a list filled from query results. The record's constructors all delegate to the base, and its
 * extra members only surface base state: three static Lg properties return the base's table name,
 * delimited table name and key column, and IsUpdate returns the base's _isUpdate flag. The list
 * keeps a single concurrency option for its lifetime and applies it to every record it makes while
 * loading a DataTable row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Network_user : DAOData.Network_user
    {


        public Network_user() : base() { }
        public Network_user(long id) : base(id) { }
        public Network_user(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Network_user(DataRow dr) : base(dr) { }
        public Network_user(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Network_user(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Network_user(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// The overload Load calls, carrying the list's concurrency option into each record.
        /// </summary>
        protected internal Network_user(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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

        public enum Fields { Id, Id_network, Id_youtuber, Id_channel, Month_views, Month_subs, Month_videos, Month_money, Month_events, Month_encargos, Banned, Date_banned, Id_savegame, Join_date };

    }    

    [Serializable()]
    public class Network_users : List<Network_user>
    {

        /// <summary>
        /// Readonly, so the option cannot change after construction; defaults to Ignore.
        /// </summary>
        readonly Network_user.ConcurrencyOptions _concurrency;

        public Network_users(Network_user.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Network_users()
        {
            _concurrency = Network_user.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Existing records are discarded first, so the list mirrors only the latest result.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Network_user(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Network_user.GetBySqlStatement(sql, sqlParams);
            // No table means no change: Load is skipped and previous records remain.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Network_user.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
