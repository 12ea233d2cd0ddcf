using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DAOData;

namespace DAO
{
    /// <summary>
    /// Represents a collection of Technology_owned objects. 
    /// </summary>
	[Serializable]
    public class Technology_owneds : List<Technology_owned>
    {
        /// <summary>
        /// Set once by a constructor and read-only afterwards. Every item Load creates receives
        /// this same option, so one list never mixes Strict and Ignore items.
        /// </summary>
        private readonly Technology_owned.ConcurrencyOptions _concurrency;

        #region Constructors
        /// <summary>
        /// Constructs an empty Technology_owneds list. No objects are loaded into it.
        /// </summary>
        /// <param name="concurrency">This may be set to ConcurrencyOptions.Ignore
        /// to make no comparison on the save operation, or ConcurrencyOptions.Strict
        ///</param>
        public Technology_owneds(Technology_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// Constructs an empty Technology_owneds list. No objects are loaded into it.
        /// </summary>
        public Technology_owneds()
        {
            // With no argument the list uses Ignore, so records loaded through it are saved
            // without a concurrency check.
            _concurrency = Technology_owned.ConcurrencyOptions.Ignore;
        }
        #endregion

        #region Methods
        protected void Load(DataRowCollection dataRows)
        {
            // Clear runs first, so each Get call replaces the list contents rather than appending.
            // Calling GetAll twice therefore leaves one copy of each row, not two. An empty
            // DataRowCollection leaves the list empty.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                // Uses the protected internal DataRow constructor, which is reachable here because
                // this type is in the same assembly. Passing _concurrency gives each record the
                // list's concurrency setting.
                Add(new Technology_owned(dr, _concurrency));
            }
        }
        
        /// <summary>
        /// Populates a collection of Technology_owned objects from the results of a SQL statement
        /// with its parameter values.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // The SQL text and its parameter values are handed unchanged to the DAOData base type.
            // This wrapper only turns the resulting rows into Technology_owned objects.
            DataTable dt = DAOData.Technology_owned.GetBySqlStatement(sql, sqlParams);
            // When the query returns a null table, Load is skipped, so the list keeps whatever it
            // held before instead of being cleared. A returned table with zero rows does clear it.
            if (dt != null) Load(dt.Rows);
        }

        /// <summary>
        /// Populates a collection of Technology_owned objects with all the records in the table.
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Technology_owned.GetAll();
            // As in GetBySqlStatement, a null table leaves the existing contents in place, while a
            // non-null result replaces them.
            if (dt != null) Load(dt.Rows);
        }
        #endregion
    }
}
