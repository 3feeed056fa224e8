/*
 * Gives callers an ILogger whose warnings and information messages go to System.Diagnostics.Trace.
 */
using System.Diagnostics;

namespace Log
{
    public interface ILogger
    {
        void Warn(object _message);
        void Info(object _message);
    }

    /// <summary>
    /// Hands out loggers that write to System.Diagnostics.Trace.
    /// </summary>
    public static class LogManager
    {
        public static ILogger GetLogger()
        {
            return new TraceLogger();
        }

        private class TraceLogger : ILogger
        {
            public void Warn(object _message)
            {
                // The message is passed as the argument of "{0}", not as the format string, so
                // braces inside it are written as they are.
                Trace.TraceWarning("{0}", _message);
            }

            public void Info(object _message)
            {
                Trace.TraceInformation("{0}", _message);
            }
        }
    }
}
