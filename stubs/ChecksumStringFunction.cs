// The stand-in for SQL Server: the database function ufnChecksumString, as a SQLite function.
using System.Data.SQLite;
using BLCommon;

namespace SqlServerStandIn
{
    /// <summary>
    /// An int checksum of a string (FNV-1a over its UTF-16 code units), the same in every process;
    /// null for null.
    /// </summary>
    [SQLiteFunction(Name = DbCommon.DbFnCalculateChecksumString, Arguments = 1, FuncType = FunctionType.Scalar)]
    public class ChecksumStringFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (!(args[0] is string text))
            {
                return null;
            }
            uint hash = 2166136261;
            foreach (char c in text)
            {
                hash = unchecked((hash ^ c) * 16777619);
            }
            return unchecked((int)hash);
        }
    }
}
