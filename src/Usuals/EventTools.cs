using System;

namespace Usuals.EventTools
{
    /// <summary>
    /// Event data for an item of type T that was added.
    /// </summary>
    public class AddedEventArgs<T> : EventArgs
    {
    }

    /// <summary>
    /// Event data carrying a value of type T.
    /// </summary>
    public class ValueEventArgs<T> : EventArgs
    {
    }
}
