/*
 * Holds a list of Savegame objects filled from the DataTables returned by the static query methods
 * of DAOData.Savegame. Each row becomes one Savegame built with the list's concurrency option.
 */
using System.Data;
namespace DAO
{
	[System.Serializable]
	public class Savegames : System.Collections.Generic.List<Savegame>
	{
		private readonly Savegame.ConcurrencyOptions _concurrency;
		public Savegames(Savegame.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		/// <summary>
		/// Without an argument, items are built with Ignore.
		/// </summary>
		public Savegames()
		{
			_concurrency = Savegame.ConcurrencyOptions.Ignore;
		}
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each query replace the list's contents rather than append to
			// them.
			Clear();
			foreach (DataRow dr in dataRows)
			{
				Add(new Savegame(dr, _concurrency));
			}
		}
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var dt = DAOData.Savegame.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list as it was, keeping any earlier results.
			if (dt != null)
				Load(dt.Rows);
		}
		public void GetAll()
		{
			var dt = DAOData.Savegame.GetAll();
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
