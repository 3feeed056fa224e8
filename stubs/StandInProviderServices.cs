// The stand-in for SQL Server: EF6 provider services on SQLite that also create, find and delete
// the database file.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// Hands manifests and SQL generation to SQLite's own provider services.
    /// </summary>
    public class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        private static readonly DbProviderServices SQLiteServices =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        /// <summary>
        /// A stored procedure call gets a command that runs the procedure itself.
        /// </summary>
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest _manifest, DbCommandTree _tree)
        {
            if (_tree is DbFunctionCommandTree procedure)
            {
                return CreateCommandDefinition(new ProcedureCommand(procedure));
            }
            return SQLiteServices.CreateCommandDefinition(_manifest, _tree);
        }

        protected override string GetDbProviderManifestToken(DbConnection _connection)
        {
            return SQLiteServices.GetProviderManifestToken(_connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string _manifest_token)
        {
            return SQLiteServices.GetProviderManifest(_manifest_token);
        }

        protected override bool DbDatabaseExists(DbConnection _connection, int? _timeout, StoreItemCollection _store)
        {
            return File.Exists(DatabaseFile(_connection));
        }

        protected override void DbDeleteDatabase(DbConnection _connection, int? _timeout, StoreItemCollection _store)
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(DatabaseFile(_connection));
        }

        /// <summary>
        /// Creates a table for every entity set of the store model; SQLite creates the file itself.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection _connection, int? _timeout, StoreItemCollection _store)
        {
            bool was_closed = _connection.State == System.Data.ConnectionState.Closed;
            if (was_closed)
            {
                _connection.Open();
            }
            try
            {
                foreach (EntitySet table in _store.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()))
                {
                    using (DbCommand command = _connection.CreateCommand())
                    {
                        command.CommandText = CreateTableSql(table);
                        command.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                if (was_closed)
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// A single int key becomes INTEGER PRIMARY KEY, the form in which SQLite generates ids.
        /// </summary>
        private static string CreateTableSql(EntitySet _table)
        {
            IList<EdmMember> key = _table.ElementType.KeyMembers;
            bool row_id = key.Count == 1 && ((EdmProperty)key[0]).TypeName.StartsWith("int");
            IEnumerable<string> columns = _table.ElementType.Properties.Select(p =>
                $"[{p.Name}] " + (row_id && p.Name == key[0].Name ? "INTEGER PRIMARY KEY" : p.TypeName + (p.Nullable ? "" : " NOT NULL")));
            if (!row_id)
            {
                columns = columns.Append($"PRIMARY KEY ({string.Join(", ", key.Select(k => $"[{k.Name}]"))})");
            }
            return $"CREATE TABLE [{_table.Table ?? _table.Name}] ({string.Join(", ", columns)})";
        }

        private static string DatabaseFile(DbConnection _connection)
        {
            return new SQLiteConnectionStringBuilder(_connection.ConnectionString).DataSource;
        }
    }
}
