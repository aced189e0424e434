using System;
using System.IO;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace DalnoTec.Tools
{
    /// <summary>
    /// The MySQL connection settings of the current year database and the runner for plain SQL.
    /// </summary>
    public static class MyConnection
    {
        /// <summary>
        /// The fixed root password; the start sets root's password to it (MyFunctions.UpdateUser).
        /// It goes inside '...' in the EF connection string, so it holds no quote.
        /// </summary>
        public static string Password { get; } = "DalnoTec_2020";

        /// <summary>
        /// The current year database, kept in the general settings so that it survives a restart.
        /// </summary>
        public static string DbName
        {
            get => MyInformation.SettingsGeneral.Database;
            set => MyInformation.SettingsGeneral.Database = value;
        }

        /// <summary>
        /// MySQL connection string for root on SettingsGeneral.Server; with withDatabase it opens
        /// dbName, or DbName when dbName is empty.
        /// </summary>
        public static string ConString(bool withDatabase, string dbName = "")
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = MyInformation.SettingsGeneral.Server,
                UserID = "root",
                Password = Password,
                PersistSecurityInfo = true,
                CharacterSet = "utf8mb4"
            };
            if (withDatabase) builder.Database = string.IsNullOrEmpty(dbName) ? DbName : dbName;
            return builder.ConnectionString;
        }

        public static void ExecuteQuery(string conString, string sql)
        {
            using (var connection = new MySqlConnection(conString))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a script in one transaction; on failure it rolls back and throws, naming the caller
        /// and its code.
        /// </summary>
        public static void RunTransaction(string conString, string sql, int code, string callerName)
        {
            using (var connection = new MySqlConnection(conString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        new MySqlCommand(sql, connection, transaction).ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        throw new Exception($"{callerName} ({code}): {ex.Message}", ex);
                    }
                }
            }
        }

        /// <summary>
        /// The SQL that creates the database DbName with its tables and seed rows (Data/Schema.sql);
        /// it can run on every start.
        /// </summary>
        public static string Query()
        {
            return $"CREATE DATABASE IF NOT EXISTS `{DbName}` CHARACTER SET utf8mb4;\nUSE `{DbName}`;\n" +
                   ReadSql("Data.Schema.sql");
        }

        internal static string ReadSql(string resourceName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
