/*
 * Holds a list of radio station song records filled from data tables returned by the data-layer
 * class. Each public query method fetches a DataTable, then Load clears the list and wraps every
 * row in a new record that carries the collection's concurrency setting.
 */
using System;
using System.Collections.Generic;

namespace DAO
{
    [Serializable()]
    public class Radio_station_songs : List<Radio_station_song>
    {
        //Concurrency value passed to each instance of Radio_station_song when loading.
        //Always set by the constructors.
        private readonly DAO.Radio_station_song.ConcurrencyOptions _concurrency;

        /*--------------------------------Constructors------------------------------*/

        public Radio_station_songs(DAO.Radio_station_song.ConcurrencyOptions concurrency)
            : base()
        {
            _concurrency = concurrency;
        }

        public Radio_station_songs()
            : base()
        {
            _concurrency = Radio_station_song.ConcurrencyOptions.Ignore;
        }

        /*-------------------------------------Protecteds--------------------------*/

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the contents rather than append, so calling
            // GetAll twice leaves one copy of each row.
            base.Clear();
            foreach (System.Data.DataRow dr in dataRows)
            {
                base.Add(new Radio_station_song(dr, _concurrency));
            }
        }

        /*-----------------------------------Public Methods------------------------*/

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            System.Data.DataTable dt = DAOData.Radio_station_song.GetBySqlStatement(
                sql,
                sqlParams);

            // A null table leaves the list unchanged, keeping whatever an earlier load put there,
            // while an empty table clears it.
            if (dt != null)
            {
                Load(dt.Rows);
            }
            return;
        }

        public void GetAll()
        {
            System.Data.DataTable dt = DAOData.Radio_station_song.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
            return;
        }
    }
}
