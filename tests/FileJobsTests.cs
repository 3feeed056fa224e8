/*
 * Tests browsing and its helpers on a temporary tree of three files. ListFactory collects what
 * DirectoryBrowsingBL reports and gives the relative paths in a form assertions can compare. Other
 * tests cover checksums, GeneratorID under parallel use and e-mail validation.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BLCommon;
using DM;
using Xunit;

namespace BLCommon.Tests
{
    /// <summary>
    /// The caller's part of browsing: collections that keep what DirectoryBrowsingBL finds.
    /// </summary>
    public class ListFactory : IConfigurationFactory, IDirectories, IFiles
    {
        public ConcurrentBag<FileProperties> Found { get; } = new ConcurrentBag<FileProperties>();

        public IDirectories CreateDirectories() => this;

        public IFiles CreateFiles(string _root, IEnumerable<FileProperties> _files)
        {
            foreach (FileProperties f in _files)
                Found.Add(f);
            return this;
        }

        public void Add(IFiles _files) { }

        /// <summary>
        /// Backslashes become slashes so the expected paths hold on Windows and elsewhere, and the
        /// paths are sorted because the bag keeps no order.
        /// </summary>
        public string[] RelativePaths() => Found.Select(f => f.Path.RelativePath.Replace('\\', '/')).OrderBy(p => p).ToArray();
    }

    public class FileJobsTests
    {
        /// <summary>
        /// Makes one file at each depth, a.txt, sub/b.txt and sub/deep/c.txt, under a random temp
        /// folder; a.txt holds abc for the checksum test.
        /// </summary>
        private static string MakeTree()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "sub", "deep"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "abc");
            File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "b");
            File.WriteAllText(Path.Combine(root, "sub", "deep", "c.txt"), "c");
            return root;
        }

        [Fact]
        public async Task BrowseDirectoriesAsync_ListsNestedFilesRelativeToRoot()
        {
            string root = MakeTree();
            var factory = new ListFactory();
            await new DirectoryBrowsingBL().BrowseDirectoriesAsync(new[] { root }, factory);
            Assert.Equal(new[] { "a.txt", "sub/b.txt", "sub/deep/c.txt" }, factory.RelativePaths());
            Assert.All(factory.Found, f => Assert.True(File.Exists(f.Path.FullPath())));
        }

        [Fact]
        public void BrowseDirectory_OfSubFolderKeepsPathsRelativeToItsRoot()
        {
            string root = MakeTree();
            var factory = new ListFactory();
            new DirectoryBrowsingBL().BrowseDirectory(new FilePath(root, "sub"), factory);
            Assert.Equal(new[] { "sub/b.txt", "sub/deep/c.txt" }, factory.RelativePaths());
        }

        [Fact]
        public void MissingFolder_GivesNoFiles()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var eager = new ListFactory();
            // A folder that does not exist gives no files and no exception, both in
            // BrowseDirectory and in EnumerateBrowseDirectory.
            new DirectoryBrowsingBL().BrowseDirectory(new FilePath(missing, ""), eager);
            var lazy = new ListFactory();
            new DirectoryBrowsingBL().EnumerateBrowseDirectory(new[] { missing }, lazy);
            Assert.Empty(eager.Found);
            Assert.Empty(lazy.Found);
        }

        [Fact]
        public void EnumerateBrowseDirectory_ListsNestedFiles()
        {
            string root = MakeTree();
            var factory = new ListFactory();
            new DirectoryBrowsingBL().EnumerateBrowseDirectory(new[] { root }, factory);
            Assert.Equal(new[] { "a.txt", "sub/b.txt", "sub/deep/c.txt" }, factory.RelativePaths());
        }

        [Fact]
        public void SetCheckSum_GivesMd5AsUpperHexAndNullForMissingFile()
        {
            string root = MakeTree();
            var file = new FileProperties(FileCommon.EndPathBySeparator(root), "a.txt");
            var missing = new FileProperties(root, "none.txt");
            FileCommon.SetCheckSum(file);
            FileCommon.SetCheckSum(missing);
            // The expected value is the MD5 of the three bytes of a.txt in upper-case hex; a file
            // that does not exist leaves CheckSum null.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", file.CheckSum);
            Assert.Null(missing.CheckSum);
        }

        [Fact]
        public void GeneratorID_ParallelValuesAreDistinctAndFollowTheBase()
        {
            // From base 100, 1000 parallel calls must give exactly 101 to 1100, each once, so
            // Generate hands out the next value atomically with no gaps.
            var generator = new GeneratorID(100);
            var ids = new ConcurrentBag<long>();
            Parallel.For(0, 1000, _ => ids.Add(generator.Generate()));
            Assert.Equal(Enumerable.Range(101, 1000).Select(i => (long)i), ids.OrderBy(i => i));
        }

        /// <summary>
        /// An address with a non-ASCII domain counts as valid, while consecutive dots in the local
        /// part or an empty string do not.
        /// </summary>
        [Theory]
        [InlineData("john.doe@example.com", true)]
        [InlineData("user@bücher.de", true)]
        [InlineData("john..doe@example.com", false)]
        [InlineData("", false)]
        public void IsValidEmail(string _address, bool _valid)
        {
            Assert.Equal(_valid, new StringValidator().IsValidEmail(_address));
        }
    }
}
