/*
 * Holds Radio_station_data records filled from a query. GetAll or GetBySqlStatement fetch a
 * DataTable through Radio_station_data's static methods. Load then clears the list and wraps each
 * row in a record that carries the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using DAO;
using DAOData;

namespace DAO
{
	[Serializable()]
	public class Radio_station_datas : List<Radio_station_data>
	{
		readonly Radio_station_data.ConcurrencyOptions _concurrency;
		public Radio_station_datas(Radio_station_data.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		/// <summary>
		/// Without an explicit option, records are built with Ignore, so none of them takes a
		/// concurrency snapshot.
		/// </summary>
		public Radio_station_datas() { _concurrency = Radio_station_data.ConcurrencyOptions.Ignore; }
		protected void Load(System.Data.DataRowCollection dataRows)
		{
			this.Clear();
			foreach (System.Data.DataRow dr in dataRows)
			{
				this.Add(new Radio_station_data(dr, _concurrency));
			}
		}
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			System.Data.DataTable dt = Radio_station_data.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the current contents of the list untouched.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
		public void GetAll()
		{
			System.Data.DataTable dt = Radio_station_data.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
