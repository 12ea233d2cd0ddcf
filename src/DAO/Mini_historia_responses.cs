/*
 * Fills this list from DataTables returned by DAOData.Mini_historia_response, turning each row
 * into an item that carries the collection's concurrency setting.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	#region Class
	[Serializable]
	public class Mini_historia_responses : List<Mini_historia_response>
	{
		#region Data Members
		/// <summary>
		/// Set once at construction and given to every item Load builds.
		/// </summary>
		private readonly Mini_historia_response.ConcurrencyOptions _concurrency;
		#endregion

		#region Public Constructors
		public Mini_historia_responses(Mini_historia_response.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
		/// <summary>
		/// Without an option, items use Ignore.
		/// </summary>
		public Mini_historia_responses() { _concurrency = Mini_historia_response.ConcurrencyOptions.Ignore; }
		#endregion

		#region Public Methods
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the current items rather than append to them.
			Clear();
			foreach (DataRow dr in dataRows)
				Add(new Mini_historia_response(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Mini_historia_response.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the existing items untouched.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Mini_historia_response.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
		#endregion
	}
	#endregion Class
}
