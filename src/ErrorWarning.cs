/*
 * Two enumerations, one naming where a failure came from (database or file loading) and one naming
 * what kind of error or warning occurred.
 */
using System.Collections.Concurrent;

namespace BLCommon
{
    public enum ErrorSource
    {
        DATABASE_LOADING,
        FILE_LOADING,
    }


    public enum ErorrWarning
    {
        DATABASE_TIME_OUT,
        DATABASE_UNSPECIFIED_ERROR,
        LOADING_TIME_OUT,
        LOADING_UNSPECIFIED_ERROR,
        PROCESS_DATA_SOURCE_ERROR,
        NO_DATA_OBJECTS_ERROR,
        CLIENT_DATABASE_CONNECTION_ERROR,
        UNSPECIFIED_ERROR
    }
}
