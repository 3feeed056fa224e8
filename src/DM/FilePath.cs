namespace DM
{
    /// <summary>
    /// A path relative to a root folder; the full path is the two joined.
    /// </summary>
    public class FilePath
    {
        public FilePath(string _root, string _relative_path)
        {
            Root = _root;
            RelativePath = _relative_path;
        }

        public string Root { get; }
        public string RelativePath { get; }

        public string FullPath()
        {
            return System.IO.Path.Combine(Root, RelativePath);
        }
    }
}
