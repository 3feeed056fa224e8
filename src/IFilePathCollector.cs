using System.Collections.Generic;
using System.Collections.Concurrent;

namespace BLCommon
{
    /// <summary>   Interface for files path collector. </summary>
    public interface IFilePathCollector
    {
        /// <summary>
        /// Paths are grouped by root; the concurrent bags let several threads add at once.
        /// </summary>
        void AddPath(string _root,
                     string _path);

        IReadOnlyDictionary<string, ConcurrentBag<string>> ParsedFiles { get; }
    }
}
