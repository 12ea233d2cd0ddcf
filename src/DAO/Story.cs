/*
 * Provides the DAO.Story record on top of DAOData.Story and a Storys list that loads records from
 * tables the base class returns. Constructors pass their arguments through to the base; the static
 * Lg properties and IsUpdate only expose base members: table name, delimited name, key column and
 * the _isUpdate flag. Storys fixes one concurrency option at construction and gives it to each
 * Story it builds from a row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Story : DAOData.Story
    {


        public Story() : base() { }
        public Story(long id) : base(id) { }
        public Story(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Story(DataRow dr) : base(dr) { }
        public Story(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Story(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Story(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Used by Load, so each record shares the list's concurrency option.
        /// </summary>
        protected internal Story(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Read-only view of the base's _isUpdate flag, open to this assembly and subclasses.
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

        public enum Fields { Id, Type, Id_savegame, Id_channel, Id_youtuber, Param1, Param2, Param3, Creation_date, Finish_date, Complete, Money, Experience, Min_views, Min_subs };

    }    

    [Serializable()]
    public class Storys : List<Story>
    {

        /// <summary>
        /// Defaults to Ignore when the parameterless constructor is used.
        /// </summary>
        readonly Story.ConcurrencyOptions _concurrency;

        public Storys(Story.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Storys()
        {
            _concurrency = Story.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clear comes first, so loading replaces the list's contents.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Story(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Story.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, keeping any earlier contents.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Story.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
