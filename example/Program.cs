/*
 * Walks the library end to end on one folder and one e-mail address. Factory collects the file
 * lists DirectoryBrowsingBL reports, and Main prints each file with a sequential ID and its
 * checksum, then checks the address. It stores the files as one DbObject under a DbFolder, reads
 * them back in a new context and finds one again by ChecksumString inside a query. Last it adds a
 * CT slice holding CTSlice, runs the stored procedures that link it to a patient and series and
 * add its image row, and prints what they wrote and what the value procedures read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using BLCommon;
using DM;

namespace Example
{
    /// <summary>
    /// The caller's part of browsing: keeps every file list DirectoryBrowsingBL hands back.
    /// </summary>
    class Factory : IConfigurationFactory, IDirectories, IFiles
    {
        /// <summary>
        /// A ConcurrentBag accepts adds from several threads at once but keeps no order, so Main
        /// sorts the files by relative path before printing them.
        /// </summary>
        public ConcurrentBag<FileProperties> Files { get; } = new ConcurrentBag<FileProperties>();

        public IDirectories CreateDirectories() => this;

        public IFiles CreateFiles(string _root, IEnumerable<FileProperties> _files)
        {
            foreach (FileProperties f in _files)
                Files.Add(f);
            return this;
        }

        public void Add(IFiles _files) { }
    }

    class Program
    {
        /// <summary>
        /// A small CT slice in the DICOM Native Model XML that DbObject.Data holds.
        /// </summary>
        const string CTSlice = @"<NativeDicomModel>
<DicomAttribute tag=""00080012"" vr=""DA""><Value number=""1"">20240131</Value></DicomAttribute>
<DicomAttribute tag=""00100010"" vr=""PN""><PersonName number=""1""><Alphabetic><FamilyName>Doe</FamilyName><GivenName>John</GivenName></Alphabetic></PersonName></DicomAttribute>
<DicomAttribute tag=""00100020"" vr=""LO""><Value number=""1"">P-1</Value></DicomAttribute>
<DicomAttribute tag=""0020000E"" vr=""UI""><Value number=""1"">1.2.826.0.1.3680043.2.1</Value></DicomAttribute>
<DicomAttribute tag=""00200011"" vr=""IS""><Value number=""1"">7</Value></DicomAttribute>
<DicomAttribute tag=""00200052"" vr=""UI""><Value number=""1"">1.2.826.0.1.3680043.2.9</Value></DicomAttribute>
<DicomAttribute tag=""00200032"" vr=""DS""><Value number=""1"">-125.5</Value><Value number=""2"">-80</Value><Value number=""3"">12.5</Value></DicomAttribute>
<DicomAttribute tag=""00200037"" vr=""DS""><Value number=""1"">1</Value><Value number=""2"">0</Value><Value number=""3"">0</Value><Value number=""4"">0</Value><Value number=""5"">1</Value><Value number=""6"">0</Value></DicomAttribute>
<DicomAttribute tag=""00280030"" vr=""DS""><Value number=""1"">0.5</Value><Value number=""2"">0.7</Value></DicomAttribute>
<DicomAttribute tag=""00201041"" vr=""DS""><Value number=""1"">12.5</Value></DicomAttribute>
<DicomAttribute tag=""00180050"" vr=""DS""><Value number=""1"">2.5</Value></DicomAttribute>
<DicomAttribute tag=""00280010"" vr=""US""><Value number=""1"">512</Value></DicomAttribute>
<DicomAttribute tag=""00280011"" vr=""US""><Value number=""1"">512</Value></DicomAttribute>
</NativeDicomModel>";

        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example <folder> <e-mail address>");
                return;
            }
            var factory = new Factory();
            // Wait blocks until browsing has finished, so Files is complete before it is read; a
            // failure while browsing surfaces here as an AggregateException.
            new DirectoryBrowsingBL().BrowseDirectoriesAsync(new[] { args[0] }, factory).Wait();
            // Starting from 0, Generate gives 1, 2, 3 and so on, so the printed IDs number the
            // sorted files from 1.
            var generator = new GeneratorID(0);
            foreach (FileProperties file in factory.Files.OrderBy(f => f.Path.RelativePath))
            {
                // Sets the MD5 of the file's content as upper-case hex; a file that no longer
                // exists gets a null checksum, which prints as nothing.
                FileCommon.SetCheckSum(file);
                Console.WriteLine($"{generator.Generate()} {file.Path.RelativePath} {file.CheckSum}");
            }
            Console.WriteLine($"{args[1]} is {(new StringValidator().IsValidEmail(args[1]) ? "a valid" : "not a valid")} e-mail address");

            long object_id;
            GeneratorID object_ids;
            // The folder path gets a trailing separator before it serves as the DbFolder key, so
            // the lookup below and a newly created folder use the same string.
            string root = FileCommon.EndPathBySeparator(args[0]);
            using (var db = new rtmedes_dbEntities())
            {
                Console.WriteLine(db.Database.CreateIfNotExists() ? "database created" : "database found");
                // The cast to long? makes Max give null on an empty table instead of throwing, so
                // a new database starts from 0 and the first object gets ID 1; with objects up to
                // 41 stored, it gets 42.
                object_ids = new GeneratorID(db.DbObjects.Max(o => (long?)o.ID) ?? 0);
                object_id = object_ids.Generate();
                var data_object = new DbObject { ID = object_id, Modality = "OT" };
                // An existing folder row with this path is reused, so a second run on the same
                // folder adds its files to that row rather than to a new folder.
                DbFolder folder = db.DbFolders.FirstOrDefault(f => f.Path == root) ?? new DbFolder { Path = root };
                foreach (FileProperties file in factory.Files)
                {
                    // Adding to data_object.Files ties each file to the object and Folder ties it
                    // to the folder; only the relative path is stored, the root lives on the
                    // folder.
                    data_object.Files.Add(new DbFile { Path = file.Path.RelativePath, Checksum = file.CheckSum, Folder = folder });
                }
                db.DbObjects.Add(data_object);
                db.SaveChanges();
            }
            using (var db = new rtmedes_dbEntities())
            {
                DbObject data_object = db.DbObjects.Single(o => o.ID == object_id);
                Console.WriteLine($"object {object_id} files: {string.Join(", ", data_object.Files.Select(f => f.Path).OrderBy(p => p))}");
                Console.WriteLine($"folder {root} holds {db.DbFolders.Where(f => f.Path == root).Select(f => f.Files.Count).FirstOrDefault()} files");
                string path = data_object.Files.Select(f => f.Path).Min();
                // ChecksumString is applied inside the query to both the stored path and the
                // smallest path of this object, so the file is found by comparing checksums in the
                // database rather than the paths themselves.
                DbFile found = db.DbFiles.FirstOrDefault(f => f.ObjectId == object_id && rtmedes_dbEntities.ChecksumString(f.Path) == rtmedes_dbEntities.ChecksumString(path));
                Console.WriteLine($"found by checksum of its path: {found?.Path} {found?.Checksum}");
            }

            using (var db = new rtmedes_dbEntities())
            {
                // The same generator continues, so the slice gets the ID after the file object, 43
                // when that one was 42.
                long slice_id = object_ids.Generate();
                db.DbObjects.Add(new DbObject { ID = slice_id, Modality = "CT", Data = CTSlice });
                // The slice is saved first because the procedures below read its row and Data from
                // the database, not from this context.
                db.SaveChanges();
                db.uspObjectAddedPatientIssues(slice_id);
                db.uspObjectAddedSeriesIssues(slice_id);
                var is_image = new ObjectParameter("IsImage", typeof(bool));
                db.uspIsObjectImage(slice_id, is_image);
                if ((bool)is_image.Value)
                {
                    db.uspInsertImage(slice_id);
                }
                // AsNoTracking makes the query read the row again; otherwise EF would return the
                // entity added above, whose PatientID and SeriesID are still null because the
                // procedures wrote them only in the database.
                DbObject slice = db.DbObjects.AsNoTracking().Single(o => o.ID == slice_id);
                Console.WriteLine($"CT slice {slice_id}: patient {slice.PatientID}, series {slice.SeriesID}, image {is_image.Value}");
                foreach (DbImage image in db.DbImages.Where(i => i.ObjectID == slice_id))
                {
                    Console.WriteLine($"image row: {image.ImgRows}x{image.ImgColumns}, FOR {image.FORID}, position ({image.PositionX}, {image.PositionY}, {image.PositionZ}), " +
                        $"row ({image.RowX}, {image.RowY}, {image.RowZ}), column ({image.ColumnX}, {image.ColumnY}, {image.ColumnZ}), " +
                        $"spacing {image.PixelSpacingX}/{image.PixelSpacingY}, slice {image.SliceLocation} thickness {image.SliceThickness}, created {image.CreationDateTime:yyyy-MM-dd}");
                }
                var rows = new ObjectParameter("Value", typeof(int));
                var name = new ObjectParameter("Value", typeof(string));
                var position_y = new ObjectParameter("Value", typeof(double));
                var created = new ObjectParameter("Value", typeof(DateTime));
                db.uspGetIntDCMValue(slice_id, "00280010", rows, null);
                db.uspGetVarcharDCMValue(slice_id, "00100010", name, null);
                // The last argument selects a numbered Value of a multi-valued attribute: "2"
                // gives the second position value, -80, while null is passed for the single-valued
                // attributes.
                db.uspGetFloatDCMValue(slice_id, "00200032", position_y, "2");
                db.uspGetDateTime2DCMValue(slice_id, "00080012", created, null);
                Console.WriteLine($"values: rows {rows.Value}, patient name {name.Value}, position y {position_y.Value}, created {created.Value:yyyy-MM-dd}");
            }
        }
    }
}
