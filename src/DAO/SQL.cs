using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System;

namespace DAO
{
    public static class SQL
    {
        public static string DBPATH = string.Empty;

        public static int ExecuteNonQuery(string sql, params object[] sqlParams)
        {
			int count = 0;
			int pcount = 1;
			Dictionary<string, object> dictParams = new Dictionary<string, object>();
			// Placeholders are numbered by position in sqlParams. Every value becomes a named
			// parameter.
			foreach (var o in sqlParams)
            {
				if (o is string)
				{
					// The quoted form is replaced first so '{0}' loses its quotes; otherwise it
					// would become '@val1', a literal string. For example, sql "name='{0}' AND
					// n={1}" with ("a", 5) becomes "name=@val1 AND n=@val2".
					sql = sql.Replace("'{" + count + "}'", "@val" + pcount);
					sql = sql.Replace("{" + count + "}", "@val" + pcount);
					dictParams.Add("@val" + pcount, (string)o);
					pcount++;
				}
				else
				{
					// Non-string values are bound as parameters, so their format does not depend
					// on the current culture. A null entry is bound as NULL.
					sql = sql.Replace("'{" + count + "}'", "@val" + pcount);
					sql = sql.Replace("{" + count + "}", "@val" + pcount);
					dictParams.Add("@val" + pcount, o ?? DBNull.Value);
					pcount++;
				}
				// count and pcount both follow every argument, so "@valN" is the placeholder
				// index plus one.
				count++;
            }

			int rows = 0;
			var conn = SingletonConnection.getConnection(DAOData.Universal.GetConnectionString());
			using (SqliteCommand SqlCommand = new SqliteCommand())
			{
				SqlCommand.Connection = conn;
				SqlCommand.CommandType = CommandType.Text;
				SqlCommand.CommandText = sql;
				foreach (var d in dictParams)
				{
					SqlCommand.Parameters.AddWithValue(d.Key, d.Value);
				}
				// The command is disposed but the shared connection stays open for later calls.
				rows = SqlCommand.ExecuteNonQuery();
			}

			return rows;
		}
    }
}
