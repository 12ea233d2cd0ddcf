using System;
using System.Collections.Generic;
using System.Data;
namespace DAO
{
	/// <summary>
	/// This class represents a strongly typed collection of Mission objects.
	/// </summary>
	[Serializable]
	public class Missions : List<Mission>
	{
		private readonly Mission.ConcurrencyOptions _concurrency;
		
		public Missions(Mission.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		
		public Missions()
		{
			// The parameterless constructor defaults to Ignore for every loaded Mission.
			_concurrency = Mission.ConcurrencyOptions.Ignore;
		}
		
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means each load replaces the contents instead of appending.
			Clear();
			foreach(DataRow dr in dataRows)
			{
				Add(new Mission(dr, _concurrency));
			}
		}
		
		/// <summary>
		/// Gets a collection using a SQL statement.
		/// </summary>
		/// <param name="sql">The SQL statement.</param>
		/// <param name="sqlParams">The SQL parameters.</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = Mission.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list untouched, so earlier contents survive a failed query.
			if(dt != null)
			{
				Load(dt.Rows);
			}
		}

		/// <summary>
		/// Gets a collection of all records.
		/// </summary>
		public void GetAll()
		{
			DataTable dt = Mission.GetAll();
			if(dt != null)
			{
				Load(dt.Rows);
			}
		}

	} // End of Missions class
} // End of namespace
