/*
 * Holds talent tree records loaded through the data layer. Each query method fetches a DataTable
 * from DAOData.Talent_tree, and Load turns each row into a Talent_tree that carries the
 * collection's concurrency mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAOData;


namespace DAO
{
	[Serializable]
	public class Talent_trees : List<Talent_tree>
	{

		private readonly Talent_tree.ConcurrencyOptions _concurrency;

		public Talent_trees(Talent_tree.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}

		public Talent_trees() : base()
		{
			_concurrency = Talent_tree.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means a load replaces the contents rather than appending; when a
			// query returns a null table, Load is skipped and the old contents stay.
			Clear();
			foreach(DataRow dr in dataRows)
			{
				Add(new Talent_tree(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Talent_tree.GetBySqlStatement(sql, sqlParams);
			if(dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Talent_tree.GetAll();
			if(dt != null)
			{
				Load(dt.Rows);
			}
		}

	}
}
