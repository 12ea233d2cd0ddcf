/*
 * Holds Music_song records built from the DataTables returned by the static queries on the base
 * record type, giving each record the concurrency mode chosen when the list was created.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO {
    [System.Serializable()]
    public class Music_songs : List<Music_song> {
        private readonly Music_song.ConcurrencyOptions _concurrency;

        public Music_songs(Music_song.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
        }

        public Music_songs() {
            _concurrency = Music_song.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clearing first makes a second query replace the list instead of appending to it.
        /// </summary>
        protected void Load(DataRowCollection dataRows) {
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new Music_song(dr, this._concurrency));
        }

        /// <summary>
        /// A null table leaves the current contents untouched.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams) {
            DataTable dt = DAOData.Music_song.GetBySqlStatement(sql, sqlParams);
            if (dt != null) { Load(dt.Rows); }
        }

        public void GetAll() {
            DataTable dt = DAOData.Music_song.GetAll();
            if (dt != null) { Load(dt.Rows); }
        }

    }
}
