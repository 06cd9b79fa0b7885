using System;
using System.Runtime.Serialization;
using Fdt.Frame;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.FrameObjectManagement;
using Fdt.Dtm.Functions;
using System.Windows;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Environment.FrameObjectManagement.IFdtFrameTraceEvents"/> to handle calls from the
    /// DTM so they can be passed up to SPM sysmlog framework.
    /// </summary>
    /// <remarks>
    /// This class looks at the <see cref="FA.FdtImpl.Environment.FrameObjectManagement.DtmSystemTagMap"/> in order to
    /// send the appropriate DTM object when sending an event on.
    /// </remarks>
    public class FdtFrameTraceEventsListener : IFdtFrameTraceEvents
    {
        private IFdtEnvironment mEnv;
        private FA.FdtImpl.Events.IFdtSPTraceEvents mTraceEventsListener;

        public FdtFrameTraceEventsListener()
        {
        }

        /// <summary>
        /// Must run before any TraceEvent call. Until then both fields are null and forwarding
        /// throws NullReferenceException.
        /// </summary>
        public void Initialize(IFdtEnvironment env, FA.FdtImpl.Events.IFdtSPTraceEvents traceEventsListener)
        {
            mEnv = env;
            mTraceEventsListener = traceEventsListener;
        }

        public void TraceEvent(Guid dtmSystemTag, TraceEventType eventType, string classification, string message, params ISerializable[] data)
        {
            mTraceEventsListener.TraceEvent(GetBLKeyFromDtmSystemTag(dtmSystemTag), eventType, classification, message, data);
        }

        /// <summary>
        /// A call with exactly four arguments binds here rather than to the params overload with an
        /// empty data array.
        /// </summary>
        public void TraceEvent(Guid dtmSystemTag, TraceEventType eventType, string classification, string message)
        {
            mTraceEventsListener.TraceEvent(GetBLKeyFromDtmSystemTag(dtmSystemTag), eventType, classification, message);
        }

        private string GetBLKeyFromDtmSystemTag(Guid dtmSystemTag)
        {
            // The environment passed to Initialize must be an Fdt1ServiceProvider. Any other type
            // makes the as-cast null, and reading DtmSystemTagMap then throws
            // NullReferenceException. The map is read on every call, so tags mapped after
            // Initialize still resolve.
            IDtmSystemTagMapping map = (mEnv as Fdt1ServiceProvider).DtmSystemTagMap;
            return map.GetBLKeyFromDtmSystemTag(dtmSystemTag);
        }
    }

}
