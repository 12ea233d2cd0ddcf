/*
 * Builds on the DAOData.Channel record type and adds Channels, a list that loads Channel items
 * from query results. GetAll and GetBySqlStatement each fetch a DataTable through the base type's
 * static methods. Load then rebuilds the list from that table, creating each item from its DataRow
 * with the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Channel : DAOData.Channel
    {


        /// <summary>
        /// Each overload forwards to the base constructor with the same arguments. The protected
        /// internal DataRow versions are the ones Channels.Load uses.
        /// </summary>
        public Channel() : base() { }
        public Channel(long id) : base(id) { }
        public Channel(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Channel(DataRow dr) : base(dr) { }
        public Channel(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Channel(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Channel(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Channel(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// Re-exposes inherited static members, LayerGenTableName here and
        /// LayerGenTableNameDelimited and LayerGenPrimaryKey below, as public Lg properties.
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
        /// Exposes the inherited _isUpdate flag to subclasses and the assembly.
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

        public enum Fields { Id, Name, Type, Views, Subscribers, Status, Id_savegame, Language, Seriuous0, Seriuous1, Seriuous2, Seriuous3, Seriuous4, Know0, Know1, Know2, Know3, Know4, Age0, Age1, Age2, Age3, Age4, Sex0, Sex1, Sex2, Sex3, Sex4, Id_youtuber, Last_video_views, Last_video_date, Creation_date, Num_videos, Video_needed, Record_creativity, Record_recording, Record_edition };

    }    

    [Serializable()]
    public class Channels : List<Channel>
    {

        /// <summary>
        /// Chosen at construction, with Ignore when no option is given. It is passed to every
        /// Channel that Load builds.
        /// </summary>
        readonly Channel.ConcurrencyOptions _concurrency;

        public Channels(Channel.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Channels()
        {
            _concurrency = Channel.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // The list is emptied before rows are added. If a first load gave 3 items and a second
            // table has 0 rows, the list ends with 0 items.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Channel(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Channel.GetBySqlStatement(sql, sqlParams);
            // On a null table the list is left exactly as it was before the call.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Channel.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
