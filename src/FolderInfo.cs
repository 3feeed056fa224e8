/*
 * Value type holding a folder's name, path and lock state, with lock fields defaulting to zero and
 * an empty DateTime.
 */
using System;

namespace BLCommon
{
    public struct FolderInfo
    {
        public FolderInfo(
            string _name, string _path, int _locked_state = 0, DateTime _locked_since = new DateTime())
        {
            // Built through this constructor, LockedSince always holds a value and is never null.
            LockedSince = _locked_since;
            LockedState = _locked_state;
            Name = _name;
            Path = _path;
        }

        public DateTime? LockedSince;
        public int LockedState;
        public string Name;
        public string Path;
    }
}
