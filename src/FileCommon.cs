using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using DM;

namespace BLCommon
{
    /// <summary>
    /// functions for data object manipulation
    /// </summary>
    public static class FileCommon
    {
        /// <summary>
        /// return  file name portion of the full name of the file
        /// </summary>
        /// <param name="_root_path">root path</param>
        /// <param name="_full_path">full path</param>
        /// <returns>relative path</returns>
        public static string GetRelativePath(string _root_path, string _full_path)
        {
            // The match is an ordinal, case-sensitive prefix match; if _full_path does not start
            // with the root, it is returned unchanged. Example: root "C:\a\" and "C:\a\b.dcm" give
            // "b.dcm".
            return _full_path.StartsWith(_root_path) ?
                _full_path.Remove(0, _root_path.Length) : _full_path;
        }

        /// <summary>
        /// end path by back or forward slash
        /// </summary>
        /// <param name="_path">path to the directory</param>
        /// <returns>path</returns>
        public static string EndPathBySeparator(string _path)
        {
            // A null path throws at EndsWith.
            var path = _path;
            string sBack = Path.DirectorySeparatorChar.ToString();
            string sForward = Path.AltDirectorySeparatorChar.ToString();

            // Either separator already at the end counts, so "C:/x/" is left as is.
            if (!path.EndsWith(sBack) && !path.EndsWith(sForward))
            {
                path += sBack;
            }
            return path;
        }

        /// <summary>
        /// compute MD5 checksum for a file
        /// </summary>
        /// <param name="_path">file path</param>
        /// <returns>checksum</returns>
        static private string GetCheckSum(FilePath _path)
        {
            string path = _path.FullPath();
            if (!File.Exists(path))
            {
                // A missing file yields a null checksum, not an exception.
                return default(string);
            }
            var checksum = new byte[] {0};
            using (var md5Check = MD5.Create())
            {
                using (var stream = File.OpenRead(path))
                {
                    checksum = md5Check.ComputeHash(stream);
                }
            }
            // Example: the 16 MD5 bytes become 32 uppercase hex characters with the dashes
            // removed.
            return BitConverter.ToString(checksum).Replace("-", string.Empty); // hexadecimal format
        }

        /// <summary>
        /// sets file checksum
        /// </summary>
        /// <param name="_file_properties">properties of a file</param>
        public static void SetCheckSum(FileProperties _file_properties)
        {
            _file_properties.CheckSum = GetCheckSum(_file_properties.Path);
        }

        /// <summary>
        /// Gets extended file information in parallel mode.
        /// </summary>
        /// <param name="_root_source">root folder of the source</param>
        /// <param name="_files">files</param>
        /// <returns>all file properties</returns>
        public static IEnumerable<FileProperties> GetFileProperties(string _root_source, IEnumerable<string> _files)
        {
            // The root must end with a separator so that relative paths do not start with one.
            string root_source = EndPathBySeparator(_root_source);
            var tmp_col = new ConcurrentBag<FileProperties>();
            // Duplicate paths are removed first; results come in no fixed order, because the
            // threads add to the bag concurrently.
            Parallel.ForEach(_files.Distinct(), (file) =>
            {
                string path = FileCommon.GetRelativePath(root_source, file);
                tmp_col.Add(new FileProperties(root_source, path));
            });
            // The bag is filled completely before it is returned, unlike EnumerateFileProperties.
            return tmp_col;
        }

        /// <summary>
        /// Gets extended file properties using enumerator.
        /// </summary>
        /// <param name="_root_source">root folder of the source</param>
        /// <param name="_files">files</param>
        /// <returns>enumerated file properties</returns>
        public static IEnumerable<FileProperties> EnumerateFileProperties(string _root_source, IEnumerable<string> _files)
        {
            string root_source = EndPathBySeparator(_root_source);
            // Evaluation is deferred, so the work runs again on every enumeration and _files is
            // read lazily.
            return _files.Distinct().Select(i =>
            {
                string path = GetRelativePath(root_source, i);
                return new FileProperties(root_source, path);
            });
        }
    }  // end of FileCommon
}  // end of namespace BLCommon
