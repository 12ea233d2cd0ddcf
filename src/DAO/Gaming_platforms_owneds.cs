using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Gaming_platforms_owneds : List<Gaming_platforms_owned>
    {
        readonly Gaming_platforms_owned.ConcurrencyOptions _concurrency;

        public Gaming_platforms_owneds(Gaming_platforms_owned.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
        /// <summary>
        /// Defaults to Ignore, so records loaded by a list made this way get that option.
        /// </summary>
        public Gaming_platforms_owneds() { _concurrency = Gaming_platforms_owned.ConcurrencyOptions.Ignore; }

        /// <summary>
        /// Clears first, so each load replaces the list contents instead of appending to them.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                // Each row becomes one record carrying the list's concurrency option.
                Add(new Gaming_platforms_owned(dr, _concurrency));
            }
        }

        /// <summary>
        /// This method will Populate a generic list of Gaming_platforms_owned objects from the database based on the SQL Statement provided.
        /// </summary>
        /// <param name="sql">The SQL statement to execute. Use SQL parameters for all user input.</param>
        /// <param name="sqlParams">The values for the parameters in the SQL statement.</param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Gaming_platforms_owned.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the list untouched, including any earlier contents; an empty
            // table clears it.
            if (dt != null)
                Load(dt.Rows);
        }

        /// <summary>
        /// This method will populate a generic list of Gaming_platforms_owned objects with all records in the Gaming_platforms_owned table and all columns.
        /// </summary>
        public void GetAll()
        {
            DataTable dt = Gaming_platforms_owned.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
    }
}
