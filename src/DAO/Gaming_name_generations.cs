/*
 * Holds Gaming_name_generation objects built from the DataTable returned by the base class's
 * static query methods, applying the collection's own concurrency option to each row.
 */
using System;

namespace DAO {
	[Serializable]
	public class Gaming_name_generations : System.Collections.Generic.List<Gaming_name_generation> {
		private readonly Gaming_name_generation.ConcurrencyOptions _concurrency;

		public Gaming_name_generations(Gaming_name_generation.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
		}

		/// <summary>
		/// Without an explicit option, loaded items use Ignore.
		/// </summary>
		public Gaming_name_generations() {
			_concurrency = Gaming_name_generation.ConcurrencyOptions.Ignore;
		}

		protected void Load(System.Data.DataRowCollection dataRows) {
			// Clearing first makes each load replace earlier contents.
			this.Clear();
			foreach (System.Data.DataRow dr in dataRows) this.Add(new Gaming_name_generation(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			System.Data.DataTable dt = DAOData.Gaming_name_generation.GetBySqlStatement(sql, sqlParams);
			// On a null table, Load is skipped and existing items stay.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll() {
			System.Data.DataTable dt = DAOData.Gaming_name_generation.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
