using System.Collections.Generic;

namespace DM
{
    /// <summary>
    /// Supplied by the caller, so browsing results land in the caller's own collections.
    /// </summary>
    public interface IConfigurationFactory
    {
        IDirectories CreateDirectories();
        IFiles CreateFiles(string _root, IEnumerable<FileProperties> _files);
    }

    /// <summary>
    /// The files of all browsed roots; Add may be called from several threads at once.
    /// </summary>
    public interface IDirectories
    {
        void Add(IFiles _files);
    }

    /// <summary>
    /// The files found under one root.
    /// </summary>
    public interface IFiles
    {
    }

    /// <summary>
    /// A loaded data object that can be stored as a database record.
    /// </summary>
    public interface IDataCommon
    {
    }
}
