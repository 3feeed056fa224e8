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
        }
    }
}
