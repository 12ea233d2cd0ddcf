/*
 * Defines the DAO.Video_comment record over DAOData.Video_comment and Video_comments, a list that
 * builds such records from query results. The record forwards each constructor to the base and
 * otherwise only exposes base state: the table name, its delimited form and the key column as
 * public statics, and the _isUpdate flag through IsUpdate. The list chooses one concurrency option
 * when constructed and uses it for every record it creates; GetAll and GetBySqlStatement fetch a
 * DataTable through the base and rebuild the list from its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Video_comment : DAOData.Video_comment
    {


        public Video_comment() : base() { }
        public Video_comment(long id) : base(id) { }
        public Video_comment(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Video_comment(DataRow dr) : base(dr) { }
        public Video_comment(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Video_comment(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Video_comment(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Load's overload, so records inherit the list's concurrency option.
        /// </summary>
        protected internal Video_comment(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// The order follows the field dictionary of the video comment record.
        /// </summary>
        public enum Fields { Id, Comment, Param1, Param2, Param3, Id_user, Id_savegame, Id_video, Karma, Is_interest, Extra_info };

    }    

    [Serializable()]
    public class Video_comments : List<Video_comment>
    {

        /// <summary>
        /// Ignore unless given; cannot change once set.
        /// </summary>
        readonly Video_comment.ConcurrencyOptions _concurrency;

        public Video_comments(Video_comment.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Video_comments()
        {
            _concurrency = Video_comment.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first keeps each load from appending to earlier results.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Video_comment(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Video_comment.GetBySqlStatement(sql, sqlParams);
            // If no table comes back, Load is skipped and the list is unchanged.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Video_comment.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
