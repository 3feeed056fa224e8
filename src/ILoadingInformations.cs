/*
 * Declares error intake tagged by ErrorSource, plus an event delivering ErorrWarning values.
 */
using System;
using Usuals.EventTools;

namespace BLCommon
{
    public interface ILoadingInformations
    {
        event EventHandler<ValueEventArgs<ErorrWarning>> WarningAdded;
        void ProcessError(object _error, ErrorSource _source);
    }
}
