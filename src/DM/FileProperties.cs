namespace DM
{
    /// <summary>
    /// A file found under a root folder, with its checksum once FileCommon.SetCheckSum has run.
    /// </summary>
    public class FileProperties
    {
        public FileProperties(string _root, string _relative_path)
        {
            Path = new FilePath(_root, _relative_path);
        }

        public FilePath Path { get; }
        public string CheckSum { get; set; }
    }
}
