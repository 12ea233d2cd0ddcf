/*
 * Holds a list of Instrument_owned objects filled from DataTables that the base data layer's
 * static queries return. Each loader replaces the current contents, and every loaded item gets the
 * concurrency mode fixed at construction.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Instrument_owneds : List<Instrument_owned>
    {
        private readonly Instrument_owned.ConcurrencyOptions _concurrency;
        
        public Instrument_owneds(Instrument_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Instrument_owneds()
        {
            _concurrency = Instrument_owned.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a reload replace the list rather than append to it; a null
            // table skips Load, so the earlier contents stay.
            Clear();

            foreach (DataRow row in dataRows)
                Add(new Instrument_owned(row, _concurrency));
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Instrument_owned.GetBySqlStatement(sql, sqlParams);
            if (dt != null) Load(dt.Rows);
        }


        public void GetAll()
        {
            DataTable dt = DAOData.Instrument_owned.GetAll();
            if (dt != null) Load(dt.Rows);
        }

    }
}
