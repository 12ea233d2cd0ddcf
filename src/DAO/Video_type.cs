/*
 * Extends DAOData.Video_type into the DAO.Video_type record and adds Video_types, a list loaded
 * from the base class's query results. Constructors pass straight through to the base. The Lg
 * statics return the base's table name, bracketed table name and key column, and IsUpdate returns
 * the base's _isUpdate flag to callers in this assembly. Video_types holds one concurrency option
 * for its whole life, passes it to every record made during Load, and only reloads when the base
 * actually returns a table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Video_type : DAOData.Video_type
    {


        public Video_type() : base() { }
        public Video_type(long id) : base(id) { }
        public Video_type(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Video_type(DataRow dr) : base(dr) { }
        public Video_type(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Video_type(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Video_type(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// The overload Load uses to pass the list's concurrency option on.
        /// </summary>
        protected internal Video_type(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Exposes the base flag without letting callers change it.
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

        /// <summary>
        /// The order follows the field dictionary of the video type record.
        /// </summary>
        public enum Fields { Id, Name, Channel_type, Max_videos_per_item, Best_sound_set, Best_background_music, Chroma_required, Requires_channel_item, Script, Acting, Audio, Video };

    }    

    [Serializable()]
    public class Video_types : List<Video_type>
    {

        /// <summary>
        /// Set by the constructor, Ignore by default.
        /// </summary>
        readonly Video_type.ConcurrencyOptions _concurrency;

        public Video_types(Video_type.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Video_types()
        {
            _concurrency = Video_type.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Each load starts from an empty list, so results never mix.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Video_type(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Video_type.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list as it was.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Video_type.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
