/*
 * Names the category of an internal log message; Logger.LogInternalMessage writes the member's
 * name, such as Trace, into each line.
 */
namespace Logging
{
    /// <summary>
    /// Category of an internal log message.
    /// </summary>
    public enum InternalLogCategory
    {
        Action,
        Debug,
        DebugInfo,
        Error,
        ErrorInf,
        ErrorMessage,
        Exception,
        FdtImplementation,
        FdtRuntimeError,
        FunctionStart,
        Info,
        Information,
        Init,
        Method,
        Notification,
        Protocol,
        Trace,
        Warning
    }
}
