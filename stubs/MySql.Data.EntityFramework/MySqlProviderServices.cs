// Stand-in for MySql.Data.EntityFramework's MySqlProviderServices (the EF6 provider for MySQL, not
// served): turns EF command trees into MySQL commands run by the served MySql.Data.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;

namespace MySql.Data.MySqlClient
{
    public sealed class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(CreateCommand(commandTree));
        }

        private static DbCommand CreateCommand(DbCommandTree commandTree)
        {
            var gen = new MySqlGenerator();
            var command = new MySqlCommand();
            command.CommandText = gen.Generate(commandTree, out var commandType);
            command.CommandType = commandType;

            // Parameters of the tree (LINQ variables, function arguments) come first; EF finds
            // them by the bare name to set their values.
            foreach (var p in commandTree.Parameters)
            {
                var parameter = new MySqlParameter(p.Key, DBNull.Value);
                SetType(parameter, p.Value);
                command.Parameters.Add(parameter);
            }
            // Then the values written by insert/update/delete trees.
            foreach (var p in gen.Parameters)
                command.Parameters.Add(p);
            return command;
        }

        internal static void SetType(MySqlParameter parameter, TypeUsage type)
        {
            if (!(type.EdmType is PrimitiveType pt)) return;
            switch (pt.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: parameter.DbType = DbType.Boolean; break;
                case PrimitiveTypeKind.Byte: parameter.DbType = DbType.Byte; break;
                case PrimitiveTypeKind.SByte: parameter.DbType = DbType.SByte; break;
                case PrimitiveTypeKind.Int16: parameter.DbType = DbType.Int16; break;
                case PrimitiveTypeKind.Int32: parameter.DbType = DbType.Int32; break;
                case PrimitiveTypeKind.Int64: parameter.DbType = DbType.Int64; break;
                case PrimitiveTypeKind.Single: parameter.DbType = DbType.Single; break;
                case PrimitiveTypeKind.Double: parameter.DbType = DbType.Double; break;
                case PrimitiveTypeKind.Decimal: parameter.DbType = DbType.Decimal; break;
                case PrimitiveTypeKind.DateTime: parameter.DbType = DbType.DateTime; break;
                case PrimitiveTypeKind.Time: parameter.DbType = DbType.Time; break;
                case PrimitiveTypeKind.Guid: parameter.DbType = DbType.Guid; break;
                case PrimitiveTypeKind.Binary: parameter.DbType = DbType.Binary; break;
                case PrimitiveTypeKind.String: parameter.DbType = DbType.String; break;
            }
        }

        /// <summary>
        /// This returns a fixed token without opening a connection, whereas the MySQL provider
        /// connects and derives the token from the server version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The manifest does not change with the server version; the token only names it.
            return "5.7";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest(manifestToken);
        }

        // The connection string names a database that may not exist yet: these open a connection
        // to the server without it.
        private static MySqlConnection ServerConnection(DbConnection connection, out string database)
        {
            var builder = new MySqlConnectionStringBuilder(connection.ConnectionString);
            database = builder.Database;
            builder.Database = "";
            return new MySqlConnection(builder.ConnectionString);
        }

        private static object Run(DbConnection connection, int? commandTimeout, string sql, bool scalar)
        {
            using (var c = ServerConnection(connection, out var database))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = string.Format(sql, "`" + database.Replace("`", "``") + "`");
                cmd.Parameters.AddWithValue("@db", database);
                if (commandTimeout.HasValue) cmd.CommandTimeout = commandTimeout.Value;
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var count = Run(connection, commandTimeout,
                "SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @db", true);
            return Convert.ToInt64(count) > 0;
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // storeItemCollection is ignored here, so only an empty database is created, whereas
            // the MySQL provider also runs the table DDL it generates from that collection.
            Run(connection, commandTimeout, "CREATE DATABASE {0}", false);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            Run(connection, commandTimeout, "DROP DATABASE IF EXISTS {0}", false);
        }
    }
}
