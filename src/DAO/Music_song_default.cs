using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO
{
    /// <summary>
    /// Custom DAO functionality can be added here.
    /// </summary>
    [System.Serializable]
    public class Music_song_default : DAOData.Music_song_default
    {
        #region Constructors
        public Music_song_default() : base() {}
        public Music_song_default(long id) : base(id) { }
        public Music_song_default(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Music_song_default(DataRow dr) : base(dr) { }
        public Music_song_default(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Music_song_default(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Music_song_default(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Music_song_default(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
        #region Constants
        /// <summary>
        /// The name of the table that this class is based on.
        /// </summary>
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        /// <summary>
        /// The delimited name of the table that this class is based on.
        /// </summary>
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        protected internal new bool IsUpdate()
        {
            return _isUpdate;
        }
        /// <summary>
        /// The name of the primary key that this class is based on.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
        #endregion
        #region Enums
        /// <summary>
        /// Ignore skips change detection. Strict makes updates fail when the stored row differs
        /// from what was loaded.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }
        /// <summary>
        /// Each value identifies a column of the default-song table and is used to request a
        /// partial load and to query whether a field is null.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Name = 1,
            Id_genre = 2,
            Id_company_discografica = 3,
            Id_company_artist = 4,
            Rating = 5,
            Duration = 6,
            Price = 7,
            Royalties_level = 8,
            Composed = 9,
            Trending_start = 10,
            Trending_grow = 11,
            Trending_decrease = 12,
            Trending_date_change = 13,
            Trending_current = 14,
            Hype = 15,
            Launch_date = 16,
            Core_data = 17
        }
        #endregion
    }

    /// <summary>
    /// A strong-typed collection of Music_song_default objects.
    /// </summary>
    [System.Serializable]
    public class Music_song_defaults : System.Collections.Generic.List<Music_song_default>
    {
        private readonly Music_song_default.ConcurrencyOptions _concurrency;

        public Music_song_defaults(Music_song_default.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Music_song_defaults()
        {
            _concurrency = Music_song_default.ConcurrencyOptions.Ignore;
        }
        #region Private Methods
        /// <summary>
        /// Fills the list based on a datarow collection.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            // Each load replaces the current contents instead of adding to them.
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new Music_song_default(dr, _concurrency));
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns all records in the table based on a custom SQL WHERE clause.
        /// </summary>
        /// <param name="sql">This should be a custom where clause and must start with the WHERE statement.</param>
        /// <param name="sqlParams">Parameters to pass to the SQL statement.  Please format this using the standard {0}, {1} ... convention.</param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // If no result table comes back, the list keeps whatever it held before.
            DataTable dt = DAOData.Music_song_default.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }
        /// <summary>
        /// Returns all records in the table.
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Music_song_default.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
        #endregion
    }
}
