/*
 * Builds the SQLite connection string from the database path held in SQL.DBPATH.
 */
using System;
using Mono.Data.Sqlite;

namespace DAOData
{
	public static class Universal
	{
        public static string GetConnectionString() {
            return "data source=\"" + DAO.SQL.DBPATH + "\";journal mode=Memory";
        }
	}
}
