/*
 * Holds a list of Cocina_utensilio_skill objects built from DataTables that the DAOData class
 * returns. Each query method replaces the current contents through Load. Every item gets the
 * concurrency option fixed when the list was constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Cocina_utensilio_skills : List<Cocina_utensilio_skill>
	{
		private readonly Cocina_utensilio_skill.ConcurrencyOptions _concurrency;
		
		public Cocina_utensilio_skills(Cocina_utensilio_skill.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}
		public Cocina_utensilio_skills() : base()
		{
			_concurrency = Cocina_utensilio_skill.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			base.Clear();
			foreach (DataRow dr in dataRows)
			{
				base.Add(new Cocina_utensilio_skill(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_utensilio_skill.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the earlier contents stay rather than being cleared.
			if (dt != null) Load(dt.Rows);
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_utensilio_skill.GetAll();
			if (dt != null) Load(dt.Rows);
		}

	}
}
