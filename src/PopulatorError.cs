namespace BLCommon
{
    /// <summary>
    /// Outcome codes reported while filling the database.
    /// </summary>
    public enum PopulatorError
    {
        /// <summary>
        /// Default value, meaning the step finished without error.
        /// </summary>
        NO_ERROR,

        DATABASE_TIMEOUT_ERROR, //< this may happen when large transaction is going on
        UNSPECIFIED_DATABASE_ERROR,
        UNSPECIFIED_ERROR,
        PROCESS_DATA_SOURCE_ERROR,
        /// <summary>
        /// The source was read but contained no objects to store.
        /// </summary>
        NO_DATA_OBJECTS_ERROR,
    }
}
