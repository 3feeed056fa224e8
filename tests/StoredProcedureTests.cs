/*
 * Calls each stored procedure through the context's function imports on a new database per test
 * and checks what it returned or wrote. Slice is the XML these procedures read; the tests cover
 * patient lookup, reading single values from an object's Data, linking an object to its patient
 * and series, and adding the image and frame-of-reference rows of a CT slice.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using BLCommon;
using Xunit;

namespace BLCommon.Tests
{
    /// <summary>
    /// The stored procedures, called through the context as its callers call them.
    /// </summary>
    public class StoredProcedureTests
    {
        /// <summary>
        /// Builds one DicomAttribute with its values numbered from 1 and no vr attribute;
        /// Attribute("00280030", "0.5", "0.7") gives Value number 1 holding 0.5 and number 2
        /// holding 0.7.
        /// </summary>
        private static string Attribute(string _tag, params string[] _values) =>
            $"<DicomAttribute tag=\"{_tag}\">" + string.Concat(_values.Select((v, i) => $"<Value number=\"{i + 1}\">{v}</Value>")) + "</DicomAttribute>";

        /// <summary>
        /// Rows and columns differ, 512 and 256, so the image test can tell which field each lands
        /// in.
        /// </summary>
        private static readonly string Slice = "<NativeDicomModel>" +
            "<DicomAttribute tag=\"00100010\" vr=\"PN\"><PersonName number=\"1\"><Alphabetic><FamilyName>Doe</FamilyName><GivenName>John</GivenName></Alphabetic></PersonName></DicomAttribute>" +
            Attribute("00100020", "P-1") + Attribute("0020000E", "1.2.3") + Attribute("00200011", "7") + Attribute("00200052", "1.2.9") +
            Attribute("00080012", "20240131") + Attribute("00280010", "512") + Attribute("00280011", "256") +
            Attribute("00200032", "-125.5", "-80", "12.5") + Attribute("00200037", "1", "0", "0", "0", "1", "0") +
            Attribute("00280030", "0.5", "0.7") + Attribute("00201041", "12.5") + Attribute("00180050", "2.5") + "</NativeDicomModel>";

        /// <summary>
        /// Saves the given objects in a new database and hands back the still-open context, which
        /// the test disposes.
        /// </summary>
        private static rtmedes_dbEntities ContextWith(params DbObject[] _objects)
        {
            rtmedes_dbEntities db = DatabaseTests.NewContext(DatabaseTests.NewDatabase());
            db.DbObjects.AddRange(_objects);
            db.SaveChanges();
            return db;
        }

        [Fact]
        public void GetPatientID_SamePersonGivesSameIdAnotherANewOne()
        {
            using (var db = ContextWith())
            {
                // Returns the ID output of uspGetPatientID: the same name and person ID give the
                // same patient, another person ID creates a second patient row.
                long Id(string _name, string _person)
                {
                    var id = new ObjectParameter("ID", typeof(long));
                    db.uspGetPatientID(_name, _person, id);
                    return (long)id.Value;
                }
                long first = Id("Doe^John", "P-1");
                Assert.Equal(first, Id("Doe^John", "P-1"));
                Assert.NotEqual(first, Id("Doe^John", "P-2"));
                Assert.Equal(2, db.DbPatients.Count());
            }
        }

        [Fact]
        public void GetDCMValues_ReadValueNumberPersonNameDateAndNullForMissing()
        {
            using (var db = ContextWith(new DbObject { ID = 5, Modality = "CT", Data = Slice }))
            {
                var position_y = new ObjectParameter("Value", typeof(double));
                var name = new ObjectParameter("Value", typeof(string));
                var date = new ObjectParameter("Value", typeof(DateTime));
                var missing = new ObjectParameter("Value", typeof(int));
                // The last argument selects a Value number, so "2" reads -80 from the three
                // position values; the person name comes back as family and given names joined by
                // ^.
                db.uspGetFloatDCMValue(5, "00200032", position_y, "2");
                db.uspGetVarcharDCMValue(5, "00100010", name, null);
                db.uspGetDateTime2DCMValue(5, "00080012", date, null);
                db.uspGetIntDCMValue(5, "00281050", missing, null);
                Assert.Equal(-80.0, position_y.Value);
                Assert.Equal("Doe^John", name.Value);
                Assert.Equal(new DateTime(2024, 1, 31), date.Value);
                // A tag the object lacks sets the output to DBNull.Value rather than null.
                Assert.Equal(DBNull.Value, missing.Value);
            }
        }

        [Fact]
        public void ObjectAddedIssues_LinkObjectToItsPatientAndSeries()
        {
            // Object 6 has an empty model and no modality, so both procedures leave its PatientID
            // and SeriesID null.
            using (var db = ContextWith(new DbObject { ID = 5, Modality = "CT", Data = Slice }, new DbObject { ID = 6, Data = "<NativeDicomModel />" }))
            {
                foreach (long id in new long[] { 5, 6 })
                {
                    db.uspObjectAddedPatientIssues(id);
                    db.uspObjectAddedSeriesIssues(id);
                }
                // AsNoTracking reads the rows again; without it the query would return the
                // entities tracked since ContextWith, which still hold the values from before the
                // procedures ran.
                DbObject slice = db.DbObjects.AsNoTracking().Single(o => o.ID == 5);
                DbObject other = db.DbObjects.AsNoTracking().Single(o => o.ID == 6);
                Assert.Equal("Doe^John P-1", db.DbPatients.Where(p => p.ID == slice.PatientID).Select(p => p.PatientFullName + " " + p.PersonID).Single());
                Assert.Equal(7, db.DbSeries.Single(s => s.ID == slice.SeriesID && s.SeriesInstanceUID == "1.2.3").SeriesNumber);
                Assert.Null(other.PatientID);
                Assert.Null(other.SeriesID);
            }
        }

        [Fact]
        public void InsertImage_AddsImageRowOfCtSlice_AndRtPlanIsNoImage()
        {
            using (var db = ContextWith(new DbObject { ID = 5, Modality = "CT", Data = Slice }, new DbObject { ID = 6, Modality = "RTPLAN" }))
            {
                var is_image = new ObjectParameter("IsImage", typeof(bool));
                var plan_is_image = new ObjectParameter("IsImage", typeof(bool));
                db.uspIsObjectImage(5, is_image);
                db.uspIsObjectImage(6, plan_is_image);
                Assert.Equal(true, is_image.Value);
                Assert.Equal(false, plan_is_image.Value);

                Assert.Equal(2, db.uspInsertImage(5)); // the FORs row and the Images row
                DbImage image = db.DbImages.Single(i => i.ObjectID == 5);
                Assert.Equal(new object[] { 512, 256, 12.5, 2.5, new DateTime(2024, 1, 31) },
                    new object[] { image.ImgRows, image.ImgColumns, image.SliceLocation, image.SliceThickness, image.CreationDateTime });
                // Pixel spacing goes in reverse order: the attribute's first value, 0.5, lands in
                // PixelSpacingY and its second, 0.7, in PixelSpacingX.
                Assert.Equal(new double?[] { -125.5, -80, 12.5, 1, 0, 0, 0, 1, 0, 0.5, 0.7 },
                    new[] { image.PositionX, image.PositionY, image.PositionZ, image.RowX, image.RowY, image.RowZ,
                            image.ColumnX, image.ColumnY, image.ColumnZ, image.PixelSpacingY, image.PixelSpacingX });
                // The frame-of-reference row holds the UID from the slice's tag 00200052, and the
                // image row points to it.
                Assert.Equal("1.2.9", db.DbFORs.Single(f => f.ID == image.FORID).FrameOfReferenceUID);
            }
        }
    }
}
