// The stand-in for SQL Server: registers SQLite as the provider that rtmedes_dbEntities runs on.
using System.Data.Entity;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace SqlServerStandIn
{
    /// <summary>
    /// Named by the entityFramework section's codeConfigurationType, or set with
    /// DbConfiguration.SetConfiguration.
    /// </summary>
    public class SqlServerStandInConfiguration : DbConfiguration
    {
        public SqlServerStandInConfiguration()
        {
            SQLiteFunction.RegisterFunction(typeof(ChecksumStringFunction));
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", StandInProviderServices.Instance);
            SetProviderServices("System.Data.SQLite.EF6", StandInProviderServices.Instance);
        }
    }
}
