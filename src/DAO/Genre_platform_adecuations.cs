/*
 * Holds a list of Genre_platform_adecuation records built from DataTables returned by the DAOData
 * type's static queries. The concurrency option chosen at construction is stored once and passed
 * to every record Load creates, and a null table leaves the list unchanged.
 */
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [System.Serializable]
    public class Genre_platform_adecuations : List<Genre_platform_adecuation>
    {
        private readonly Genre_platform_adecuation.ConcurrencyOptions _concurrency;

        public Genre_platform_adecuations(Genre_platform_adecuation.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        public Genre_platform_adecuations()
        {
            this._concurrency = Genre_platform_adecuation.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the current contents instead of appending to
            // them.
            base.Clear();

            foreach (DataRow dr in dataRows)
                base.Add(new Genre_platform_adecuation(dr, this._concurrency));
        }

        public void GetBySqlStatement(System.String sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Genre_platform_adecuation.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Genre_platform_adecuation.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
