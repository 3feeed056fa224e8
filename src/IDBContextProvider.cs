/*
 * Contract that hands out fresh database contexts, one method for reading, one for writing.
 */
using System.Collections.Concurrent;

namespace BLCommon
{
    /// <summary>
    /// context
    /// </summary>
    public interface IDBContextProvider
    {
        rtmedes_dbEntities GetNewReaderDataContext();
        rtmedes_dbEntities GetNewWriteDataContext();
    }
}
