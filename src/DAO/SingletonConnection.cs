/*
 * Keeps one shared SQLite connection, creating it on the first call and reopening it whenever it
 * is not open.
 */
using Mono.Data.Sqlite;
using System.Data;

namespace DAO
{
    public static class SingletonConnection
    {
        public static SqliteConnection connection = null;

        public static SqliteConnection getConnection(string connect_string)
        {
            // Only the first call's connection string is used, so later calls with a different
            // string get the same connection.
            if (connection == null)
            {
                connection = new SqliteConnection(connect_string);
                connection.Open();
            }

            if(connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            return connection;
        }
    }
}
