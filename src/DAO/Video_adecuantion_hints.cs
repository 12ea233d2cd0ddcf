/*
 * List of hint entities that fills itself from DataTables returned by DAOData's static queries.
 * Each row becomes an entity using the concurrency mode fixed at construction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAO
{
	[Serializable]
	public class Video_adecuantion_hints : List<Video_adecuantion_hint>
	{
		private readonly Video_adecuantion_hint.ConcurrencyOptions _concurrency;
		public Video_adecuantion_hints(Video_adecuantion_hint.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}
		public Video_adecuantion_hints()
		{
			this._concurrency = Video_adecuantion_hint.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each query replace the contents instead of appending.
			this.Clear();

			foreach (DataRow dr in dataRows)
				this.Add(new Video_adecuantion_hint(dr, this._concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Video_adecuantion_hint.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the previous contents stay.
			if (null != dt)
				this.Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Video_adecuantion_hint.GetAll();
			if(null != dt)
				this.Load(dt.Rows);
		}
	}
}
