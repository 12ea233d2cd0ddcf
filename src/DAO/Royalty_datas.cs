/*
 * Holds a list of Royalty_data entities built from one query: GetAll or GetBySqlStatement asks
 * DAOData.Royalty_data for a DataTable, and Load makes one entity per row with the list's
 * concurrency mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Royalty_datas : List<Royalty_data>
    {
        private readonly Royalty_data.ConcurrencyOptions _concurrency;

        public Royalty_datas(Royalty_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Royalty_datas()
        {
            _concurrency = Royalty_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Each fetch replaces the contents; a null table leaves the list as it was.
            Clear();
            foreach (DataRow row in dataRows) Add(new Royalty_data(row, _concurrency));
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var table = DAOData.Royalty_data.GetBySqlStatement(sql, sqlParams);
            if (table != null) Load(table.Rows);
        }


        public void GetAll()
        {
            var table = DAOData.Royalty_data.GetAll();
            if (table != null) Load(table.Rows);
        }
    }
}
