/*
 * Fills a list of avatar pieces from the DataTables that the record class returns, and wraps each
 * row with the concurrency mode chosen at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	[Serializable]
	public class Avatar_pieces : List<Avatar_piece>
  {
      private readonly Avatar_piece.ConcurrencyOptions _concurrency;

      public Avatar_pieces(Avatar_piece.ConcurrencyOptions concurrency) {
         _concurrency = concurrency;
      }

		public Avatar_pieces()
		{
         _concurrency = Avatar_piece.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows) {
			Clear();
			foreach (DataRow dr in dataRows)
				Add(new Avatar_piece(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = Avatar_piece.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps its current contents instead of being
			// cleared.
			if (dt != null)
				Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = Avatar_piece.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
  }
}
