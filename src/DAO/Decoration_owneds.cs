/*
 * Loads Decoration_owned records through DAOData.Decoration_owned, either for a caller's SQL
 * statement or for the whole table. Each record gets the concurrency option chosen at
 * construction, or Ignore by default.
 */
using System;
using System.Runtime;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
    [System.Serializable]
    public class Decoration_owneds : List<Decoration_owned>
    {
        private readonly Decoration_owned.ConcurrencyOptions _concurrency;

        public Decoration_owneds(Decoration_owned.ConcurrencyOptions concurrency) : base()
        {
	        _concurrency = concurrency;
        }

        public Decoration_owneds() : base()
        {
            _concurrency = Decoration_owned.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
			// Clearing first makes each load replace the list instead of appending to it.
			this.Clear();

            foreach (DataRow row in dataRows)
            {
                this.Add(new Decoration_owned(row, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable temp = DAOData.Decoration_owned.GetBySqlStatement(sql, sqlParams);

            // A null table skips Load, so the previous contents stay as they were.
            if (temp != null)
            {
                Load(temp.Rows);
            }
        }

        public void GetAll()
        {
            DataTable temp = DAOData.Decoration_owned.GetAll();

            if (temp != null)
            {
                Load(temp.Rows);
            }
        }
    }
}
