/*
 * Bundles the audit-trail, topology, trace and frame-UI listeners behind one IFrameObjectEvents
 * object. The constructor creates the four concrete listeners. Initialize then hands each one the
 * environment and the matching listener taken from the given frame events. Uninitialize drops all
 * references. Process-image validation has no listener here.
 */
using System;

using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.FrameObjectManagement;
using FA.FdtImpl.Events;

namespace FA.Fdt1Impl.Environment
{
    public class FdtFrameEventsListener  : IFrameObjectEvents
    {
        #region Private Variables
        IFdtEnvironment mEnv;
        IFdtFrameAuditTrailEvents mAuditTrailListener;
        IFdtFrameTopologyEvents mTopologyListener;
        IFdtFrameTraceEvents mTraceListener;
        IFdtFrameUiEvents mFrameUiListener; 
        #endregion

        #region Constructor
        public FdtFrameEventsListener()
        {
            mAuditTrailListener = new FdtFrameAuditTrailEventsListener();
            mTopologyListener = new FdtFrameTopologyEventsListener();
            mTraceListener = new FdtFrameTraceEventsListener();
            mFrameUiListener = new FdtFrameUiEventsListener();
        }
        #endregion

        #region IFrameObjectEvents Implementation
        /// <summary>
        /// frameEvents must not be null, since each of its four listener properties is read. Each
        /// field is cast back to its concrete listener type so its own Initialize can be called.
        /// </summary>
        public void Initialize(IFdtEnvironment env, IFdtSPFrameEvents frameEvents)
        {
            mEnv = env;
            (mAuditTrailListener as FdtFrameAuditTrailEventsListener).Initialize(env, frameEvents.AuditTrailEventsListener);
            (mTopologyListener as FdtFrameTopologyEventsListener).Initialize(env, frameEvents.TopologyEventsListener);
            (mTraceListener as FdtFrameTraceEventsListener).Initialize(env, frameEvents.TraceEventsListener);
            (mFrameUiListener as FdtFrameUiEventsListener).Initialize(env, frameEvents.FrameUiEventsListener);
        }

        /// <summary>
        /// Only the references are cleared; the listeners themselves get no shutdown call.
        /// Afterwards the getters return null, and calling Initialize again throws
        /// NullReferenceException because the as-casts yield null.
        /// </summary>
        public void Uninitialize()
        {
            mAuditTrailListener = null;
            mTopologyListener = null;
            mTraceListener = null;
            mFrameUiListener = null;
            mEnv = null;
        }
        #endregion

        #region IFrameObjectEvents members
        public IFdtFrameAuditTrailEvents AuditTrailEventsListener
        {
            get { return mAuditTrailListener; }
        }


        public IFdtFrameUiEvents FrameUiEventsListener
        {
            get { return mFrameUiListener; }
        }


        /// <summary>
        /// Always null, so callers must handle a missing validation listener.
        /// </summary>
        public IFdtFrameProcessImageValidationEvents ProcessImageValidationEventsListener
        {
            get { return null; }
        }

        public IFdtFrameTopologyEvents TopologyEventsListener
        {
            get { return mTopologyListener; }
        }

        public IFdtFrameTraceEvents TraceEventsListener
        {
            get { return mTraceListener; }
        }
        #endregion
    }
}
