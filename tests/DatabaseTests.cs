/*
 * Tests the entity model on a new SQLite file per test: schema creation, graphs read back through
 * navigation properties, a context on a caller's open connection and transaction, and
 * ChecksumString inside a query. StoredProcedureTests builds its contexts from NewContext and
 * NewDatabase.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using BLCommon;
using SqlServerStandIn;
using Xunit;

namespace BLCommon.Tests
{
    /// <summary>
    /// A new database on the SQLite stand-in, created through the context as its callers do.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// EF accepts SetConfiguration only before its configuration is first used in the process;
        /// a static constructor runs before NewContext or any test here, including calls from
        /// StoredProcedureTests.
        /// </summary>
        static DatabaseTests()
        {
            DbConfiguration.SetConfiguration(new SqlServerStandInConfiguration());
        }

        public static rtmedes_dbEntities NewContext(string _file)
        {
            return new rtmedes_dbEntities("metadata=res://*/rtmedes_dbModel.csdl|res://*/rtmedes_dbModel.ssdl|res://*/rtmedes_dbModel.msl;" +
                $"provider=System.Data.SQLite.EF6;provider connection string='data source={_file}'");
        }

        public static string NewDatabase()
        {
            // A random temp file name gives each test its own database; the assertion makes sure
            // the file is new before Create builds the schema in it.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sqlite");
            using (var db = NewContext(file))
            {
                Assert.False(db.Database.Exists());
                db.Database.Create();
            }
            return file;
        }

        [Fact]
        public void Model_StoresObjectWithFilesUnderFolderAndLinks_ReadBackThroughNavigation()
        {
            string file = NewDatabase();
            using (var db = NewContext(file))
            {
                var plan = new DbObject { ID = 1, Modality = "RTPLAN" };
                var dose = new DbObject { ID = 2, Modality = "RTDOSE" };
                var folder = new DbFolder { Path = "/data/" };
                // Only the folder is added to the context; the files and both objects reach it
                // through navigation properties and are inserted by the same SaveChanges.
                folder.Files.Add(new DbFile { Path = "a.dcm", Object = plan });
                folder.Files.Add(new DbFile { Path = "b.dcm", Object = plan });
                db.DbFolders.Add(folder);
                db.DbDosePlans.Add(new DbDosePlan { Object = dose, Object1 = plan });
                db.SaveChanges();
            }
            using (var db = NewContext(file))
            {
                DbObject plan = db.DbObjects.Single(o => o.ID == 1);
                Assert.Equal(new[] { "a.dcm", "b.dcm" }, plan.Files.Select(f => f.Path).OrderBy(p => p));
                Assert.Equal("/data/", plan.Files.First().Folder.Path);
                Assert.Equal(2, db.DbFolders.Single().Files.Count);
                // DbDosePlan's Object is the dose and Object1 the plan: the plan sees the row
                // through DosePlans1, the dose through DosePlans, whose PlanID is 1.
                Assert.Equal("RTDOSE", plan.DosePlans1.Single().Object.Modality);
                Assert.Equal(1, db.DbObjects.Single(o => o.ID == 2).DosePlans.Single().PlanID);
            }
        }

        [Fact]
        public void Context_OnCallersOpenConnection_WritesInCallersTransaction()
        {
            string file = NewDatabase();
            using (var connection = (DbConnection)((IObjectContextAdapter)NewContext(file)).ObjectContext.Connection)
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    using (var db = new rtmedes_dbEntities(connection))
                    {
                        db.DbObjects.Add(new DbObject { ID = 1 });
                        db.SaveChanges();
                    }
                    transaction.Rollback();
                }
                // Disposing the context leaves the caller's connection open, and the new context
                // below finding no object shows the insert belonged to the rolled-back
                // transaction.
                Assert.Equal(System.Data.ConnectionState.Open, connection.State);
            }
            using (var db = NewContext(file))
            {
                Assert.Empty(db.DbObjects);
            }
        }

        [Fact]
        public void ChecksumString_InQueryMatchesEqualStringsOnly()
        {
            string file = NewDatabase();
            using (var db = NewContext(file))
            {
                db.DbObjects.Add(new DbObject { ID = 1, SOPInstanceUID = "1.2.3" });
                db.DbObjects.Add(new DbObject { ID = 2, SOPInstanceUID = "1.2.4" });
                db.SaveChanges();
                string uid = "1.2.3";
                // The two SOPInstanceUIDs differ only in their last character, and only object 1
                // must come back, so checksums of equal strings match and these two differ.
                Assert.Equal(new long[] { 1 }, db.DbObjects.Where(o => rtmedes_dbEntities.ChecksumString(o.SOPInstanceUID) == rtmedes_dbEntities.ChecksumString(uid)).Select(o => o.ID).ToArray());
            }
        }
    }
}
