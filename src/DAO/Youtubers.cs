using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DAO
{
	[System.Serializable]
	public class Youtubers : System.Collections.Generic.List<Youtuber>
	{
		private readonly Youtuber.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Every record this list loads gets the concurrency option given here.
		/// </summary>
		public Youtubers(Youtuber.ConcurrencyOptions concurrency) : base() {
			_concurrency = concurrency;
		}

		/// <summary>
		/// Without an option, loaded records use Ignore.
		/// </summary>
		public Youtubers() : base() {
			_concurrency = Youtuber.ConcurrencyOptions.Ignore;
		}		

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the contents rather than append to them.
			this.Clear();
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Youtuber(dr, _concurrency));
			}

		}

		/// <summary>
		/// Loads the rows from the Youtuber table returned by the given SQL statement and its parameters.
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Youtuber.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the current contents untouched, while an empty table empties the
			// list.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		/// <summary>
		/// Loads all rows from the Youtuber table.
		/// </summary>
		public void GetAll()
		{
			DataTable dt = DAOData.Youtuber.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
