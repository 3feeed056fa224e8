/*
 * Builds IDirectories of IFiles by recursively listing every file under given folders, passing the
 * paths to FileCommon for properties and to the factory for results. GetFiles and DirSearch build
 * full lists eagerly and log and skip folders they cannot read, while EnumerateFiles and
 * EnumerateDirSearch yield paths lazily and catch nothing. Roots are scanned in parallel, one
 * after another, or as a single subfolder of a root.
 */
namespace BLCommon
{
    using DM;
    using Log;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    public class DirectoryBrowsingBL : IDirectoryBrowsingBL
    {
        /// <summary>
        /// Fetched once per instance; the ?. calls below skip logging when it is null.
        /// </summary>
        private ILogger Logger { get; } = LogManager.GetLogger();

        public DirectoryBrowsingBL()
        {
        }

        public async Task<IDirectories> BrowseDirectoriesAsync(IEnumerable<string> _root_paths, IConfigurationFactory _data_factory)
        {
            IDirectories directories = _data_factory.CreateDirectories();
            // Each root runs in its own Task.Run and adds its IFiles to the shared directories, so
            // Add can run on several threads and entry order follows which scan finishes first.
            await Task.WhenAll(_root_paths.Select(root => Task.Run(() => directories.Add(GetFilesForDirectory(root, root, _data_factory)))).ToArray());
            return directories;
        }

        public IDirectories BrowseDirectory(FilePath _path, IConfigurationFactory _data_factory)
        {
            IDirectories res = _data_factory.CreateDirectories();
            // Lists only the FullPath subtree but hands Root to FileCommon and the factory as the
            // base path.
            res.Add(GetFilesForDirectory(_path.FullPath(), _path.Root, _data_factory));
            return res;
        }

        public IDirectories EnumerateBrowseDirectory(IEnumerable<string> _root_paths, IConfigurationFactory _data_factory)
        {
            IDirectories directories = _data_factory.CreateDirectories();
            // Roots are scanned in input order on the calling thread, using the lazy listing.
            foreach (string root in _root_paths)
            {
                directories.Add(EnumerateFilesForDirectory(root, root, _data_factory));
            }
            return directories;
        }

        private IFiles GetFilesForDirectory(string _full_directory_path, string _root_path, IConfigurationFactory _data_factory)
        {
            IEnumerable<string> file_paths = ListInputDirectory(_full_directory_path);
            string root_path = FileCommon.EndPathBySeparator(_root_path);
            IEnumerable<FileProperties> file_properties = FileCommon.GetFileProperties(root_path, file_paths);
            return _data_factory.CreateFiles(root_path, file_properties);
        }

        private IFiles EnumerateFilesForDirectory(string _full_directory_path, string _root_path, IConfigurationFactory _data_factory)
        {
            IEnumerable<string> file_paths = EnumerateInputDirectory(_full_directory_path);
            string root_path = FileCommon.EndPathBySeparator(_root_path);
            // Subfolder reads in file_paths happen only when it is iterated, so their exceptions
            // surface inside whatever consumes it.
            IEnumerable<FileProperties> file_properties = FileCommon.EnumerateFileProperties(root_path, file_paths);
            return _data_factory.CreateFiles(root_path, file_properties);
        }

        private IEnumerable<string> ListInputDirectory(string _directory)
        {
            return GetFiles(_directory, "*.*");
        }

        private IEnumerable<string> EnumerateInputDirectory(string _directory)
        {
            return EnumerateFiles(_directory, "*.*");
        }

        /// <summary>
        /// Collects the files directly in _directory first, then appends each subfolder's files
        /// depth-first via DirSearch, which calls back into this method; a root holding a.txt and
        /// sub/b.txt gives root/a.txt, then root/sub/b.txt.
        /// </summary>
        private IEnumerable<string> GetFiles(string _directory, string _search_pattern)
        {
            List<string> found_files = new List<string>();
            try
            {
                foreach (string f in Directory.GetFiles(_directory, _search_pattern))
                {
                    found_files.Add(f);
                }
            }
            catch (Exception e)
            {
                // A folder that cannot be listed or does not exist is logged and skipped;
                // DirSearch still runs, so a missing folder logs two warnings and yields an empty
                // list.
                Logger?.Warn(e);
            }
            DirSearch(_directory, _search_pattern, found_files);
            return found_files;
        }

        private IEnumerable<string> EnumerateFiles(string _directory, string _search_pattern)
        {
            // A missing folder yields no paths instead of an exception; for subfolders this check
            // runs only when EnumerateDirSearch reaches them.
            if (!Directory.Exists(_directory))
            {
                return new List<string>();
            }

            IEnumerable<string> regularFiles = Directory.EnumerateFiles(_directory, _search_pattern);
            IEnumerable<string> directoryFiles = EnumerateDirSearch(_directory, _search_pattern);
            return regularFiles.Concat(directoryFiles);
        }

        private void DirSearch(string sDir, string _search_pattern, List<string> _found_files)
        {
            try
            {
                foreach (string d in Directory.GetDirectories(sDir))
                {
                    foreach (string f in GetFiles(d, _search_pattern))
                    {
                        _found_files.Add(f);
                    }
                }
            }
            catch (Exception e)
            {
                // Only a GetDirectories failure for sDir reaches here, since each nested GetFiles
                // handles its own errors; such a failure drops every subfolder of sDir.
                Logger?.Warn(e);
            }
        }

        /// <summary>
        /// As an iterator it does no work until enumerated, then walks subfolders depth-first by
        /// recursing through EnumerateFiles.
        /// </summary>
        private IEnumerable<string> EnumerateDirSearch(string sDir, string _search_pattern)
        {
            foreach (string d in Directory.EnumerateDirectories(sDir))
            {
                foreach (string f in EnumerateFiles(d, _search_pattern))
                {
                    yield return f;
                }
            }
        }
    }
}
