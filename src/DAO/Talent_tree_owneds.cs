/*
 * Keeps a list of Talent_tree_owned records built from query results. Each loader fetches a result
 * from a static method on Talent_tree_owned and, if that result is non-null, replaces the list's
 * contents with one object per row, each built with the concurrency option fixed when the list was
 * made.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
#endregion

namespace DAO
{
    /// <summary>
    /// The DAOList class enables a collection of the DAO type to be loaded
    /// in several different ways.  These methods can be found within this class.
    /// </summary>
    [Serializable()]
    public class Talent_tree_owneds : List<Talent_tree_owned>
    {
        private readonly Talent_tree_owned.ConcurrencyOptions _concurrency;

        public Talent_tree_owneds(Talent_tree_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Talent_tree_owneds()
        {
            // Without an argument, rows are built with the Ignore option.
            _concurrency = Talent_tree_owned.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each load replace the list rather than append to it.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Talent_tree_owned(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var results = Talent_tree_owned.GetBySqlStatement(sql, sqlParams);
            // A null result skips Load, so the list keeps its previous contents.
            if (results != null)
            {
                Load(results.Rows);
            }
        }

        public void GetAll()
        {
            var storedProcedureResults = Talent_tree_owned.GetAll();
            if (storedProcedureResults != null)
            {
                Load(storedProcedureResults.Rows);
            }
        }
    }
}
