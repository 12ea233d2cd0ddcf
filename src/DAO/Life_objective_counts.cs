/*
 * Holds a list of records filled from DataTables returned by the base type's static queries. Each
 * load clears the list first, then builds one record per row using the concurrency option fixed at
 * construction. A null table leaves the current contents untouched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Life_objective_counts : List<Life_objective_count>
	{
		private readonly Life_objective_count.ConcurrencyOptions _concurrency;

		public Life_objective_counts(Life_objective_count.ConcurrencyOptions concurrency)
			: base()
		{
			_concurrency = concurrency;
		}

		public Life_objective_counts()
			: base()
		{
			_concurrency = Life_objective_count.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			Clear();
			foreach (DataRow o in dataRows)
			{
				Add(new Life_objective_count(o, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable table = DAOData.Life_objective_count.GetBySqlStatement(sql, sqlParams);
			if (table != null)
			{
				Load(table.Rows);
			}
		}

		public void GetAll()
		{
			DataTable allTable = DAOData.Life_objective_count.GetAll();
			if (allTable != null)
			{
				Load(allTable.Rows);
			}
		}
	}
}
