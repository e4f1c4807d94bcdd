/*
 * Every call opens its own SQLite connection, runs one command and disposes both, so no connection
 * is held between calls. The first open for a given connection string checks for tables and runs
 * schema.sql when there are none. Values are bound by position as @p0, @p1 and so on.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Torvoza.Core
{
    /// <summary>
    /// The program's one way to the database: opens the connection named "wms" in App.config,
    /// creates the tables from schema.sql in a database that has none, and runs SQL whose values
    /// are passed as parameters @p0, @p1, ...
    /// </summary>
    public static class DataAccess
    {
        private static string connectionString;
        private static string checkedDatabase;

        public static string ConnectionString
        {
            get
            {
                // Read lazily: App.config's "wms" string, or else a file named wms.db; setting
                // another string makes the next open check that database's schema again.
                return connectionString ?? (connectionString =
                    ConfigurationManager.ConnectionStrings["wms"]?.ConnectionString ?? "Data Source=wms.db");
            }
            set { connectionString = value; }
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
            using (var adapter = new SqliteDataAdapter(command))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static int Execute(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
                return command.ExecuteScalar();
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            // The forms' output columns are T-SQL; SQLite reads them as written but for ISNULL.
            var command = new SqliteCommand(sql.Replace("ISNULL(", "IFNULL("), connection);
            // For example, Scalar(sql, "u1", "Export") binds @p0 to "u1" and @p1 to "Export"; a
            // null value is sent as DBNull, so it binds as SQL NULL.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        private static SqliteConnection Open()
        {
            var connection = new SqliteConnection(ConnectionString);
            connection.Open();
            // checkedDatabase remembers the last string checked, so the table count runs once per
            // string rather than on every call.
            if (checkedDatabase == ConnectionString)
                return connection;
            checkedDatabase = ConnectionString;
            using (var count = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", connection))
            {
                // The schema runs only on a database with no tables at all; a database that has
                // any table is left as it is.
                if (Convert.ToInt64(count.ExecuteScalar()) == 0)
                {
                    string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                    using (var create = new SqliteCommand(schema, connection))
                        create.ExecuteNonQuery();
                }
            }
            return connection;
        }
    }
}
