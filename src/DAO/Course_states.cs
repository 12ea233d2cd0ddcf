/*
 * Holds a list of Course_state objects built from DataTables that DAOData.Course_state returns.
 * Every item gets the concurrency option fixed when the list was constructed.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Course_states : List<Course_state>
	{
		private readonly Course_state.ConcurrencyOptions _concurrency;
		
		public Course_states(Course_state.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}
		public Course_states() : base()
		{
			_concurrency = Course_state.ConcurrencyOptions.Ignore;
		}
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes a repeated load replace the contents rather than append to
			// them.
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Course_state(dr, this._concurrency));
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dataTable = DAOData.Course_state.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before.
			if (dataTable != null)
			{
				this.Load(dataTable.Rows);
			}
		}
		
		public void GetAll()
		{
			DataTable dataTable = DAOData.Course_state.GetAll();
			if (dataTable != null)
			{
				this.Load(dataTable.Rows);
			}
		}
	}
}
