/*
 * Declares the handler signature for receiving one InternalLoggerInfo log entry.
 */
namespace FA.DtmContext
{
    public delegate void InternalLogReceivedEventHandler(InternalLoggerInfo internalLoggerInfo);
}
