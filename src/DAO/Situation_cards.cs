/*
 * Collection of Situation_card items filled from DataTables returned by the base class's static
 * queries. Each row becomes a card carrying the collection's concurrency option, which defaults to
 * Ignore.
 */
namespace DAO {
	
	using System;
	using System.Data;
	using System.Collections.Generic;

	[Serializable]
	public class Situation_cards : List<Situation_card> {
		
		private readonly Situation_card.ConcurrencyOptions _concurrency;

		public Situation_cards(Situation_card.ConcurrencyOptions concurrency) :base () {
			_concurrency = concurrency;
		}

		public Situation_cards() :base() {
			_concurrency = Situation_card.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows) {
			// Clearing first makes a reload replace the items rather than append. A null table
			// skips Load and keeps the old items.
			this.Clear();
			foreach (DataRow dr in dataRows) {
				this.Add(new Situation_card(dr, _concurrency));
			}
		}
    
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = DAOData.Situation_card.GetBySqlStatement(sql, sqlParams);
			if (dt != null) {
				this.Load(dt.Rows);
			}
		}
		
		public void GetAll() {
			DataTable dataTable = DAOData.Situation_card.GetAll();
			if (dataTable != null) {
				this.Load(dataTable.Rows);
			}
		}
	}
}
