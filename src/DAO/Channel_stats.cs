/*
 * Adds to the DAOData.Channel_stats record type and defines Channel_statss, a list of its items. A
 * query on the list fetches a DataTable through the base type's static methods. Load then replaces
 * the list's contents with one Channel_stats per row. All items created this way share the
 * concurrency option held by the list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Channel_stats : DAOData.Channel_stats
    {


        /// <summary>
        /// Pure pass-through constructors to DAOData.Channel_stats. The DataRow overloads are
        /// protected internal so the list class can create items from rows.
        /// </summary>
        public Channel_stats() : base() { }
        public Channel_stats(long id) : base(id) { }
        public Channel_stats(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Channel_stats(DataRow dr) : base(dr) { }
        public Channel_stats(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Channel_stats(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Channel_stats(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Channel_stats(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// These Lg properties return inherited static names unchanged, so SQL written for
        /// GetBySqlStatement can refer to the table and its key.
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
        /// Read access for subclasses and the assembly to the inherited _isUpdate flag.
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

        public enum Fields { Id, Id_channel, Day, Views, Subs, Likes, Dislikes, Status, Money };

    }    

    [Serializable()]
    public class Channel_statss : List<Channel_stats>
    {

        /// <summary>
        /// Fixed once the list exists, so items from every later load use the same option. The
        /// default is Ignore.
        /// </summary>
        readonly Channel_stats.ConcurrencyOptions _concurrency;

        public Channel_statss(Channel_stats.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Channel_statss()
        {
            _concurrency = Channel_stats.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Emptying first means the list mirrors only the latest table, never a mix of old and
            // new rows.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Channel_stats(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Channel_stats.GetBySqlStatement(sql, sqlParams);
            // A null result skips Load, so earlier items remain rather than the list being
            // cleared.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Channel_stats.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
