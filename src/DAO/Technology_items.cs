/*
 * Technology_items is a list of Technology_item that fills itself from a DataTable returned by the
 * base DAOData class. Each fetch clears the list and rebuilds it, giving every item the
 * concurrency option fixed when the list was constructed.
 */
namespace DAO
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	/// <summary>
	/// This class holds a List of Technology_item objects.
	/// </summary>
	[Serializable()]
	public class Technology_items : List<Technology_item>
	{
		readonly Technology_item.ConcurrencyOptions _concurrency;

		public Technology_items(Technology_item.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Technology_items()
		{
		   _concurrency = Technology_item.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means a repeated fetch replaces the items rather than appending to
			// them.
			Clear();
			foreach (DataRow dr in dataRows)
			{
				Add(new Technology_item(dr, _concurrency));
			}
		}
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Technology_item.GetBySqlStatement(sql, sqlParams);

			// When the base returns null, Load is skipped and the list keeps its earlier contents.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Technology_item.GetAll();

			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
	}
}
