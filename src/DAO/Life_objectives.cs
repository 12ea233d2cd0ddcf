/*
 * Holds records loaded from a DataTable. GetAll and GetBySqlStatement get a table from
 * Life_objective's static methods and, when it is not null, hand its rows to Load. Load builds
 * each record with the concurrency mode fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Life_objectives : List<Life_objective>
    {
        readonly Life_objective.ConcurrencyOptions _concurrency;

        #region Constructors

        public Life_objectives(Life_objective.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Life_objectives()
        {
            _concurrency = Life_objective.ConcurrencyOptions.Ignore;
        }
        #endregion

        #region Private/Public/Protected Methods

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a repeated load replace the contents rather than append to
            // them. A null table skips Load, so the old contents stay.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Life_objective(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = Life_objective.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = Life_objective.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        #endregion
    }
}
