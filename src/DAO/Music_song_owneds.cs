using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO
{
    /// <summary>
    /// Provides a strongly-typed collection of Music_song_owned objects
    /// </summary>
    [Serializable]
    public class Music_song_owneds : List<Music_song_owned>
    {
        /// <summary>
        /// Set once in a constructor and given to every record this list builds, so all loaded
        /// records share one concurrency strategy.
        /// </summary>
        readonly Music_song_owned.ConcurrencyOptions _concurrency;

        /// <summary>
        /// Initializes a new instance of Music_song_owneds using the default ConcurrencyOptions.Ignore for new Music_song_owned instances
        /// </summary>
        public Music_song_owneds()
        {
            // Matches the default of a single record built without a concurrency argument.
            _concurrency = Music_song_owned.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owneds using the specified ConcurrencyOptions for new Music_song_owned instances
        /// </summary>
        /// <param name="concurrency">A concurrency strategy below</param>
        public Music_song_owneds(Music_song_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }


        /// <summary>
        /// Fills this Music_song_owneds with a collection of data rows
        /// </summary>
        /// <param name="dataRows">The rows of a data table</param>
        protected void Load(DataRowCollection dataRows)
        {
            // Clears first, so each load replaces the contents instead of appending; calling
            // GetAll twice does not give duplicates.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                // Uses the protected internal row constructor, which is why this list must stay in
                // the same assembly.
                Add( new Music_song_owned(dr, _concurrency) );
            }
        }

        /// <summary>
        /// Fills a new Music_song_owneds with a SQL statement
        /// </summary>
        /// <param name="sql">A SQL select statement. The select list must include all columns from the Music_song_owned table in the correct order.</param>
        /// <param name="sqlParams">List of parameters</param>
        public void GetBySqlStatement(string sql, params Object[] sqlParams)
        {
            // The columns are mapped by position, so a select list with missing or reordered
            // columns fills the wrong fields.
            DataTable dt = DAOData.Music_song_owned.GetBySqlStatement(sql, sqlParams);

            // A null table leaves the list as it was, not cleared; only a non-null result, even an
            // empty one, replaces the contents.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }


        /// <summary>
        /// Fills a new Music_song_owneds with all data from the Music_song_owned table
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Music_song_owned.GetAll();

            // As with GetBySqlStatement, a null result keeps the earlier contents, while an empty
            // table empties the list.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }
}
