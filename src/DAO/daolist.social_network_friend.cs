using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO
{
	/// <summary>
	/// Use this class to get a list of social_network_friend objects. The GetAll and GetbySql
	/// functions return a list of all social_network_friends.
	/// </summary>
	[Serializable]
	public class Social_network_friends : List<Social_network_friend>
	{
		/// <summary>
		/// Use this enumerator to specify concurrency for all the objects in the list.
		/// Strict: Check that the database row is unchanged before applying updates.
		/// Ignore: Overwrite database row without checks.
		/// </summary>
		private readonly Social_network_friend.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Constructor with concurrency parameter.
		/// </summary>
		/// <param name="concurrency">Use concurrency enumerator.</param>
		public Social_network_friends( Social_network_friend.ConcurrencyOptions concurrency )
		{
			_concurrency = concurrency;			
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Social_network_friends()
		{
			// Without an explicit setting, items overwrite database rows without any concurrency
			// check.
			_concurrency = Social_network_friend.ConcurrencyOptions.Ignore;			
		}
		
		/// <summary>
		/// Helper that fills the list with data from a DataRowCollection.
		/// </summary>
		/// <param name="dataRows">The DataRowCollection to load the list from.</param>
		protected void Load(DataRowCollection dataRows)
		{
			// The list is cleared first, so repeated loads replace its contents rather than append
			// to them.
			Clear();

			foreach (DataRow x in dataRows)
			{
			    // Every item gets the list's concurrency setting. With Strict, each item also
			    // takes its own snapshot when it is filled.
			    Add(new Social_network_friend(x,_concurrency));
			}
		}
		
		/// <summary>
		/// Load the list with an given SQL statement. The SQL statement must use the column
		/// names from the table (star selects are not supported). The SQL is prepared using 
		/// SQL parameters in order to prevent SQL injection.
		/// </summary>
		/// <param name="sql">The SQL to get the data the list is loaded with. 
		/// May contain parameters representing variables.</param>
		/// <param name="sqlParams">An array of parameters which describe the SQL. 
		/// Use quotes ({'{0}'}) to make it substituted in the text as a string.
		/// Skip quotes ({0}) to make the variable substituted as a non-string, e.g int.</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{						
			DataTable dt = DAOData.Social_network_friend.GetBySqlStatement(sql,sqlParams);			
			// A null table means the query produced no result set. The list is then left
			// unchanged, not cleared.
			if (dt != null)
			{
				Load(dt.Rows);						
			}
		}
         
        /// <summary>
        /// Get all objects to the list.
		/// </summary>
        public void GetAll()
        {
			DataTable dt = DAOData.Social_network_friend.GetAll();					
			if (dt != null)
			{
				Load(dt.Rows);						
			}
        }
	}
}
