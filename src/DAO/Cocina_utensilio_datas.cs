/*
 * Holds a list of Cocina_utensilio_data records built from a DataTable that the base class's
 * static queries return. Every loaded record receives the concurrency option fixed when the list
 * was constructed.
 */
namespace DAO
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	
	[Serializable()]
	public class Cocina_utensilio_datas : System.Collections.Generic.List<Cocina_utensilio_data>
	{
		private readonly Cocina_utensilio_data.ConcurrencyOptions _concurrency;
		
		public Cocina_utensilio_datas(Cocina_utensilio_data.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}
		
		public Cocina_utensilio_datas()
		{
			this._concurrency = Cocina_utensilio_data.ConcurrencyOptions.Ignore;
		}
		
		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the contents instead of appending to them.
			base.Clear();
			foreach (DataRow aRow in dataRows)
			{
				base.Add (new Cocina_utensilio_data(aRow, this._concurrency));
			}
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_utensilio_data.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the current contents unchanged, not emptied.
			if (dt != null){
				Load(dt.Rows);
			}
		}
		
		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_utensilio_data.GetAll();
			if (dt != null){
				Load(dt.Rows);
			}
		}
		
	}
}
