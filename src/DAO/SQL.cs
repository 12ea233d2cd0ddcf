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
			Dictionary<string, string> dictParams = new Dictionary<string, string>();
			// Placeholders are numbered by position in sqlParams. Strings become named parameters;
			// other values are inlined as text.
			foreach (var o in sqlParams)
            {
				if (o is string)
				{
					// The quoted form is replaced first so '{0}' loses its quotes; otherwise it
					// would become '@val1', a literal string. For example, sql "name='{0}' AND
					// n={1}" with ("a", 5) becomes "name=@val1 AND n=5".
					sql = sql.Replace("'{" + count + "}'", "@val" + pcount);
					sql = sql.Replace("{" + count + "}", "@val" + pcount);
					dictParams.Add("@val" + pcount, (string)o);
					pcount++;
				}
				else
				{
					// Non-string values are written as their ToString() text, so their format
					// follows the current culture. A null entry throws here.
					sql = sql.Replace("{" + count + "}", o.ToString());
				}
				// count follows every argument, while pcount only follows strings, so "@valN"
				// numbers can differ from placeholder indexes.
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
