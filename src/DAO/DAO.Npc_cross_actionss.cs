/*
 * Fills a list of Npc_cross_actions from a DataTable that the base data class returns, either for
 * all rows or for a caller-supplied SQL statement, using one fixed concurrency mode for every
 * record.
 */
using System;
using System.Data;
using System.Collections.Generic; 

namespace DAO {
	/// <summary>
	/// This class represents a collection of Npc_cross_actions objects.
	/// </summary>
	[Serializable]
	public class Npc_cross_actionss : List<Npc_cross_actions> {
		readonly Npc_cross_actions.ConcurrencyOptions _concurrency;

		public Npc_cross_actionss(Npc_cross_actions.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
		}

		public Npc_cross_actionss() {
			_concurrency = Npc_cross_actions.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows) {
			// Each load replaces the earlier contents rather than appending to them.
			Clear();

			foreach (DataRow dr in dataRows)
				Add(new Npc_cross_actions(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = DAOData.Npc_cross_actions.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list unchanged.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Npc_cross_actions.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
