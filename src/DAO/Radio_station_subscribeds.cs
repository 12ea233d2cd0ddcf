/*
 * Holds a list of Radio_station_subscribed entities built from one query: GetAll or
 * GetBySqlStatement fetches a DataTable through the DAOData base, and Load turns each row into an
 * entity that carries the concurrency mode chosen when the list was created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;
using Mono.Data.Sqlite;

namespace DAO
{
    [Serializable]
    public class Radio_station_subscribeds : List<Radio_station_subscribed>
    {
        private readonly Radio_station_subscribed.ConcurrencyOptions _concurrency;

        public Radio_station_subscribeds(Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Radio_station_subscribeds()
        {
            _concurrency = Radio_station_subscribed.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each fetch replace the contents instead of appending; a null
            // table skips Load and leaves the list unchanged.
            Clear();
            foreach (DataRow row in dataRows) Add(new Radio_station_subscribed(row, _concurrency));
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var table = DAOData.Radio_station_subscribed.GetBySqlStatement(sql, sqlParams);
            if (table != null) Load(table.Rows);
        }


        public void GetAll()
        {
            var table = DAOData.Radio_station_subscribed.GetAll();
            if (table != null) Load(table.Rows);
        }
    }
}
