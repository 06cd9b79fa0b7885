namespace FA.ServiceClients
{
    /// <summary>
    /// Interface which encapsulates the Frame Logging activity.
    /// </summary>
    public interface IFrameLogger
    {
        /// <summary>
        /// BLTraceLogReceivedHandlerEvent
        /// </summary>
        event BLTraceLogReceivedHandler BLTraceLogReceivedHandlerEvent;

        /// <summary>
        /// BLAuditLogReceivedHandlerEvent
        /// </summary>
        event BLAuditLogReceivedHandler BLAuditLogReceivedHandlerEvent;

        /// <summary>
        /// Method to write UI logs to database.
        /// </summary>
        /// <param name="DBKey">Datbase key of instance.</param>
        /// <param name="auditTrailLoggerInfo">AuditTrailLoggerInfo.</param>
        void WriteUiAuditLog(string DBKey, AuditTrailLoggerInfo auditTrailLoggerInfo);

        /// <summary>
        /// Method to write trace logs.
        /// </summary>
        /// <param name="traceLoggerInfo">TraceLoggerInfo.</param>
        void WriteUiTraceLog(TraceLoggerInfo traceLoggerInfo);

        /// <summary>
        /// Method to write internal logs to database.
        /// </summary>
        /// <param name="internalLoggerInfo">InternalLoggerInfo.</param>
        void WriteUiInternalLog(InternalLoggerInfo internalLoggerInfo);
    }
}
