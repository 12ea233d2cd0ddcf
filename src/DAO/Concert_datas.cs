using System.Collections.Generic;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace DAO
{
    /// <summary>
    /// This object represents a collection of Concert_data.
    /// </summary>
    [Serializable()]
    public class Concert_datas : List<Concert_data>
    {
        /// <summary>
        /// Readonly and set once per collection, so every record that Load builds from this
        /// collection shares the same concurrency option.
        /// </summary>
        private readonly Concert_data.ConcurrencyOptions _concurrency;

        #region Concurrency Options

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_datas" /> class with the concurrency option.
        /// </summary>
        /// <param name="concurrency"><see cref="Concert_data+ConcurrencyOptions" /> representing the various concurrency options when updating a row.</param>
        [ExcludeFromCodeCoverage]
        public Concert_datas(Concert_data.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_datas" /> class.
        /// </summary>
        public Concert_datas()
        {
            this._concurrency = DAO.Concert_data.ConcurrencyOptions.Ignore;
        }

        #endregion

        /// <summary>
        /// Populates instances of this collection from a set of database rows.
        /// </summary>
        /// <param name="dataRows">A collection of System.Data.DataRow objects representing database rows.</param>
        protected void Load(DataRowCollection dataRows)
        {
            // Each load replaces the contents rather than appending, so calling GetAll or
            // GetBySqlStatement twice does not leave duplicate records. An empty row set leaves
            // the collection empty.
            this.Clear();
            foreach (DataRow dr in dataRows)
            {
                // Builds each record from its row with this collection's concurrency option, so
                // records loaded with Strict keep Strict for their own updates.
                this.Add(new Concert_data(dr, _concurrency));
            }
        }

        /// <summary>
        /// Runs a caller-supplied query through the base layer and fills the collection from the
        /// rows it returns; sqlParams are passed on unchanged.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Concert_data.GetBySqlStatement(sql, sqlParams);

            // When the base layer returns null, Load is skipped and the collection keeps whatever
            // it held before, unlike an empty table, which clears it.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        /// <summary>
        /// Loads every row of the table through the base layer, replacing the current contents.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void GetAll()
        {
            DataTable dt = DAOData.Concert_data.GetAll();
            // A null table leaves the collection's earlier contents in place; only a non-null
            // table, even an empty one, replaces them.
            if (dt != null)
            {
                Load(dt.Rows);
            }

        }
    }
}
