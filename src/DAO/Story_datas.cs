using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable]
    public class Story_datas : List<Story_data>
    {
        #region fields
        private readonly Story_data.ConcurrencyOptions _concurrency;
        #endregion

        #region constructors.
        public Story_datas(Story_data.ConcurrencyOptions concurrency)
        {
            // Every Story_data built by this list's Load gets this concurrency setting, so it is
            // fixed for the list's lifetime.
            _concurrency = concurrency;
        }
        public Story_datas()
        {
            // With no argument, loaded records use Ignore concurrency.
            _concurrency = Story_data.ConcurrencyOptions.Ignore;
        }
        #endregion

        #region load method(s)
        protected void Load(DataRowCollection dataRows)
        {
            // Load replaces rather than appends, so calling a Get method twice never leaves
            // duplicate records in the list.
            Clear();
            foreach (DataRow dr in dataRows)
                this.Add(new Story_data(dr, _concurrency));
        }
        #endregion

        #region GetBySqlStatement method
        /// <summary>
        /// See table specific implementation in derived class (if implemented).
        /// </summary>
        /// <param name="sql">SQL (WHERE) statement for retrieving records</param>
        /// <param name="sqlParams">Parameters used in the SQL statement</param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Story_data.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the current contents untouched instead of clearing them, so a
            // failed or empty fetch keeps earlier results.
            if (null != dt)
                Load(dt.Rows);
        }
        #endregion

        #region GetAll method
        /// <summary>
        ///  Retrieves all records from the Story_datas table without any filtering.
        ///  Please ensure the Story_datas object can contain all records.
        /// </summary>
        public void GetAll()
        {
            DataTable dataTable = DAOData.Story_data.GetAll();
            // As with GetBySqlStatement, a null table keeps the list as it was.
            if (null != dataTable)
                Load(dataTable.Rows);
        }
        #endregion

    }
}
