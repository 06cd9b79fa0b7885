using System;
using System.Diagnostics;

namespace Logging
{
    /// <summary>
    /// Writes internal log messages to the trace output (<see cref="Trace"/>); they go nowhere unless a trace listener is added.
    /// </summary>
    public static class Logger
    {
        #region Public Methods ...
        /// <summary>
        /// Writes one line: time, category, source, method and message.
        /// </summary>
        /// <param name="category">Category of the message.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">Class that logs.</param>
        /// <param name="method">Method that logs.</param>
        public static void LogInternalMessage(InternalLogCategory category, string message, string source, string method)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}: {4}", DateTime.Now, category, source, method, message));
        }
        #endregion
    }
}
