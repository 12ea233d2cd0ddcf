/*
 * Holds a list of Food_owned records built from a DataTable returned by static queries on
 * Food_owned. GetBySqlStatement and GetAll fetch a table; when it is not null, Load empties the
 * list and wraps each row in a Food_owned that carries this list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using DAOData;

// ReSharper disable RedundantNameQualifier
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
namespace DAO
{
    [Serializable()]
    [SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SuppressMessage("ReSharper", "RedundantCast")]
    // ReSharper disable once UnusedType.Global
    public class Food_owneds : List<Food_owned>
    {
        /// <summary>
        /// Fixed at construction and passed to every row object that Load creates.
        /// </summary>
        readonly Food_owned.ConcurrencyOptions _concurrency;

        public Food_owneds(Food_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }

        public Food_owneds()
        {
            // Without an explicit option, rows are built with Ignore.
            _concurrency = Food_owned.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes each fetch replace the contents instead of appending to them.
            Clear();

            foreach (DataRow dr in dataRows)
            {
                Add(new Food_owned(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dataTable = Food_owned.GetBySqlStatement(sql, sqlParams);

            // A null table skips Load, so the list keeps whatever it held before.
            if (dataTable != null)
            {
                Load(dataTable.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dataTable = Food_owned.GetAll();

            if (dataTable != null)
            {
                Load(dataTable.Rows);
            }
        }
    }
}
