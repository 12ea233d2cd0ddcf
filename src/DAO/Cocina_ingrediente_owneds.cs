/*
 * Holds a list of owned-ingredient entities built from the DataTables that static DAOData queries
 * return, with one concurrency mode fixed at construction.
 */
using System.Collections.Generic;

namespace DAO
{
	[System.Serializable()]
    public class Cocina_ingrediente_owneds : List<Cocina_ingrediente_owned>
	{
		private readonly Cocina_ingrediente_owned.ConcurrencyOptions _concurrency;

		public Cocina_ingrediente_owneds(Cocina_ingrediente_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Cocina_ingrediente_owneds()
		{
			_concurrency = Cocina_ingrediente_owned.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Clearing first means each query replaces the list's contents rather than appending to
		/// them.
		/// </summary>
		protected void Load(System.Data.DataRowCollection dataRows)
		{
			this.Clear();
			foreach (System.Data.DataRow dr in dataRows)
				this.Add(new Cocina_ingrediente_owned(dr, _concurrency));
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			System.Data.DataTable dt = DAOData.Cocina_ingrediente_owned.GetBySqlStatement(sql, sqlParams);	
			// When the query returns null, Load is skipped and the list keeps its previous
			// contents.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll()
		{
			System.Data.DataTable dt = DAOData.Cocina_ingrediente_owned.GetAll();	
			if (dt != null) Load(dt.Rows);
		}
	}
}
