/*
 * Entity list filled from query results: the concurrency mode fixed at construction goes to every
 * entity built from a row, and both fetch methods get a DataTable from the entity class, then
 * replace the contents through Load.
 */
using System.Collections.Generic;

namespace DAO
{
	[System.Serializable]
	public class Cocina_utensilio_gastronomia_adecuacions : List<Cocina_utensilio_gastronomia_adecuacion>
	{
		private readonly Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions _concurrency;

		public Cocina_utensilio_gastronomia_adecuacions(Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Cocina_utensilio_gastronomia_adecuacions()
		{
			_concurrency = Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
		}

		protected void Load(System.Data.DataRowCollection dataRows)
		{
			// Clearing first makes a repeated fetch replace rows rather than append them.
			Clear();
			foreach (System.Data.DataRow dr in dataRows)
			{
				Add(new Cocina_utensilio_gastronomia_adecuacion(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var dt = Cocina_utensilio_gastronomia_adecuacion.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so existing items stay in place.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			var dt = Cocina_utensilio_gastronomia_adecuacion.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
