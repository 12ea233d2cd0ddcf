/*
 * Runs SQL against an SQLite database and returns the first result table as a DataTable. GetAll
 * passes a fixed SELECT on the video table to GetBySqlStatement. That method rewrites {n}
 * placeholders: string arguments become named parameters, and other values are formatted straight
 * into the SQL text. Query errors are rethrown with the SQL text attached.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace DAOData 
{
    public abstract partial class Video
    {

        /// <summary>
        ///  Get All
        /// </summary>
         internal static DataTable GetAll()
         {

             return GetBySqlStatement("SELECT * FROM [video]");
         }
         internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
         {
 
             // convert all {0},{1}, etc to variables, remove quotes from string parameters
             int idx = 0;
             int variable = 1;
             Dictionary<string, string> pn = new Dictionary<string, string>();
             foreach (object param in sqlParams)
             {
                 if (param is string)
                 {
                     // The quoted form is replaced first so the quotes are dropped; for example,
                     // name='{0}' with "x" becomes name=@val1, not the literal '@val1'.
                     sql = sql.Replace("'{" + idx + "}'", "@val" + variable);
                     sql = sql.Replace("{" + idx + "}", "@val" + variable);

                     pn.Add("@val" + variable, (string)param);
                     // Only string arguments advance this counter, so for arguments (5, "a")
                     // placeholder {1} maps to @val1.
                     ++variable;
                 }
                 else
                 {
                     // Invariant culture keeps a dot as the decimal separator, so 1.5 stays 1.5
                     // under any locale.
                     sql = sql.Replace("{" + idx + "}", param is IFormattable ? ((IFormattable)param).ToString(null, CultureInfo.InvariantCulture) : param.ToString());
                 }
                 ++idx;
             }
 
 
             // The connection is not disposed here; only the command, adapter and DataSet are.
             SqliteConnection dbconnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
             using (SqliteCommand cmd = new SqliteCommand())
             {
                 cmd.Connection = dbconnection;
                 cmd.CommandType = CommandType.Text;
                 cmd.CommandText = sql;

                 foreach (var par in pn)
                 {
                     cmd.Parameters.AddWithValue(par.Key, par.Value);
                 }

                 try
                 {
                     using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                     {
                         using (DataSet ds = new DataSet())
                         {
                             adapter.SelectCommand = cmd;
                             adapter.Fill(ds);
                             if (ds.Tables.Count > 0)
                             {
                                 return ds.Tables[0];
                             }
                         }
                     }
                 }
                 catch (Exception ex)
                 {

                     throw new Exception("SQL: " + cmd.CommandText, ex);
                 }

             }
             // Reached only when Fill added no table to the DataSet.
             return null;
         }
    }
}
