/*
 * Holds owned-action-card objects built from query results: each query asks the base data layer
 * for a DataTable and, when one is returned, rebuilds the list from its rows. The concurrency mode
 * fixed at construction is handed to every object created.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Action_card_owneds : List<DAO.Action_card_owned>
	{
		private readonly Action_card_owned.ConcurrencyOptions _concurrency;

		public Action_card_owneds(DAO.Action_card_owned.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}	

		public Action_card_owneds()
		{
			_concurrency = DAO.Action_card_owned.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means each load replaces the earlier contents instead of appending to
			// them.
			base.Clear();
			foreach(DataRow dr in dataRows)
			{
				base.Add(new DAO.Action_card_owned(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(String sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Action_card_owned.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before the call.
			if (dt != null)
				Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Action_card_owned.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}	
	}
}
