using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example <folder> <e-mail address>");
                return;
            }
            var factory = new Factory();
            new DirectoryBrowsingBL().BrowseDirectoriesAsync(new[] { args[0] }, factory).Wait();
            var generator = new GeneratorID(0);
            foreach (FileProperties file in factory.Files.OrderBy(f => f.Path.RelativePath))
            {
                FileCommon.SetCheckSum(file);
                Console.WriteLine($"{generator.Generate()} {file.Path.RelativePath} {file.CheckSum}");
            }
            Console.WriteLine($"{args[1]} is {(new StringValidator().IsValidEmail(args[1]) ? "a valid" : "not a valid")} e-mail address");

            long object_id;
            string root = FileCommon.EndPathBySeparator(args[0]);
            using (var db = new rtmedes_dbEntities())
            {
                Console.WriteLine(db.Database.CreateIfNotExists() ? "database created" : "database found");
                object_id = new GeneratorID(db.DbObjects.Max(o => (long?)o.ID) ?? 0).Generate();
                var data_object = new DbObject { ID = object_id, Modality = "OT" };
                DbFolder folder = db.DbFolders.FirstOrDefault(f => f.Path == root) ?? new DbFolder { Path = root };
                foreach (FileProperties file in factory.Files)
                {
                    data_object.Files.Add(new DbFile { Path = file.Path.RelativePath, Checksum = file.CheckSum, Folder = folder });
                }
                db.DbObjects.Add(data_object);
                db.SaveChanges();
            }
            using (var db = new rtmedes_dbEntities())
            {
                DbObject data_object = db.DbObjects.Single(o => o.ID == object_id);
                Console.WriteLine($"object {object_id} files: {string.Join(", ", data_object.Files.Select(f => f.Path).OrderBy(p => p))}");
                Console.WriteLine($"folder {root} holds {db.DbFolders.Single(f => f.Path == root).Files.Count} files");
                string path = data_object.Files.Select(f => f.Path).Min();
                DbFile found = db.DbFiles.FirstOrDefault(f => f.ObjectId == object_id && rtmedes_dbEntities.ChecksumString(f.Path) == rtmedes_dbEntities.ChecksumString(path));
                Console.WriteLine($"found by checksum of its path: {found?.Path} {found?.Checksum}");
            }
        }
    }
}
