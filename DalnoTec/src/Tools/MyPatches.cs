using System;
using MySql.Data.MySqlClient;

namespace DalnoTec.Tools
{
    /// <summary>
    /// Checks for a database and brings the current one up to date.
    /// </summary>
    public static class MyPatches
    {
        public static bool DbExists(string dbName)
        {
            using (var connection = new MySqlConnection(MyConnection.ConString(false)))
            using (var command = new MySqlCommand(
                       "SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", connection))
            {
                command.Parameters.AddWithValue("@name", dbName);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Recreates the views and procedures of the current database (Data/Patches.sql); running it
        /// again changes nothing.
        /// </summary>
        public static void RunPatches()
        {
            MyConnection.ExecuteQuery(MyConnection.ConString(true), MyConnection.ReadSql("Data.Patches.sql"));
        }
    }
}
