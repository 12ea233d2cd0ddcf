/* Auto-generated class Music_song_price list for Music_song_price table
 * This is a CStyle class that contains a List(Of t) of single records from the
 * Music_song_price table
*/
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [Serializable]
    public class Music_song_price_datas : List<Music_song_price_data>
    {
        /// <summary>
        /// Set once at construction; Load hands it to every record it creates.
        /// </summary>
        private readonly Music_song_price_data.ConcurrencyOptions _concurrency;

        public Music_song_price_datas(Music_song_price_data.ConcurrencyOptions concurrency)
        { _concurrency = concurrency; }

        /// <summary>
        /// The parameterless list falls back to Ignore.
        /// </summary>
        public Music_song_price_datas()
        { _concurrency = DAO.Music_song_price_data.ConcurrencyOptions.Ignore; }


        /// <summary>
        /// Clearing first makes each fetch replace the contents rather than append; a table with
        /// zero rows leaves the list empty.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new Music_song_price_data(dr, _concurrency));
            return;
        }
        /// <summary>
        /// The SQL and parameters go unchanged to the base query; if it returns null, Load is
        /// skipped and the list keeps its previous records.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable tbl = DAOData.Music_song_price_data.GetBySqlStatement(sql, sqlParams);
            if (tbl != null)
                Load(tbl.Rows);
        }

        /// <summary>
        /// Same null handling as GetBySqlStatement: no table means no change.
        /// </summary>
        public void GetAll()
        {
            DataTable tbl = DAOData.Music_song_price_data.GetAll();
            if (tbl != null)
                Load(tbl.Rows);
        }
    }
}
