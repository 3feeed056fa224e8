/*
 * Declares directory browsing that builds IDirectories results through an IConfigurationFactory,
 * from several root paths either synchronously or as a Task, or from one FilePath.
 */
using DM;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace BLCommon
{
    public interface IDirectoryBrowsingBL
    {
        IDirectories EnumerateBrowseDirectory(IEnumerable<string> _root_paths,
                                              IConfigurationFactory _data_factory);

        /// <summary>
        /// Task-based counterpart taking the same root paths and factory.
        /// </summary>
        Task<IDirectories> BrowseDirectoriesAsync(IEnumerable<string> _root_paths,
                                                  IConfigurationFactory _data_factory);
        IDirectories BrowseDirectory(FilePath _path,
                                     IConfigurationFactory _data_factory);
    }
}
