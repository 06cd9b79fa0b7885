/*
 * Keeps at most one FdtContainer per DTM system tag. CreateFrameObject builds and caches a
 * container the first time a tag is requested and returns the cached one after that.
 * ReleaseFrameObject disposes the container and drops it from the cache. Initialize should run
 * first, because each new container captures the listener held when it is created.
 */
using System;
using System.Collections.Generic;

using Fdt;
using FA.FdtImpl.Environment.FrameObjectManagement;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    internal class FrameObjectManager : IFrameObjectManagement
    {
        #region Private Variables
        private Dictionary<Guid, FdtContainer> mFrameInstanceDictionary = new Dictionary<Guid, FdtContainer>();
        private FdtEventsListener mFdtEventsListener; 
        #endregion

        #region Implementation of IFrameObjectManagement

        /// <summary>
        /// Initialize the frame object manager
        /// </summary>
        /// <param name="fdtContainerEventsListener">FdtContainer events listener.</param>
        public void Initialize(FdtEventsListener fdtContainerEventsListener)
        {
            mFdtEventsListener = fdtContainerEventsListener;
        }

        /// <summary>
        /// Only the tag decides the result and the other arguments are not read, so a second call
        /// with different flags returns the existing container unchanged.
        /// </summary>
        public object CreateFrameObject(Guid dtmSystemTag, bool isEnableFrameUi, bool isEnableAuditTrail, bool isEnableTopology, bool isEnableTrace, bool isEnableProcessImageValidation, Version fdtVersion)
        {
            FdtContainer aFdtFrame = null;

            // Find if FDTFrame is alredy created for this dtmSystemTag.
            mFrameInstanceDictionary.TryGetValue(dtmSystemTag, out aFdtFrame);

            if (aFdtFrame == null)
            {
                aFdtFrame = new FdtContainer(dtmSystemTag, mFdtEventsListener);

                mFrameInstanceDictionary.Add(dtmSystemTag, aFdtFrame);
            }

            return aFdtFrame;
        }

        /// <summary>
        /// An unknown tag is a no-op: TryGetValue yields null, Dispose is skipped and Remove finds
        /// nothing.
        /// </summary>
        public void ReleaseFrameObject(Guid dtmSystemTag)
        {

            FdtContainer aFdtFrame = null;

            mFrameInstanceDictionary.TryGetValue(dtmSystemTag, out aFdtFrame);

            aFdtFrame?.Dispose();

            mFrameInstanceDictionary.Remove(dtmSystemTag);
        }

        public void UpdateFrameObject(Guid dtmSystemTag, bool isEnableFrameUi)
        {
        } 
        #endregion
    }
}
