/*
 * Gives FDT 1.2 DTMs the messaging interface without messaging. Sending, cancelling and ending a
 * message exchange each throw NotSupportedException, so no AsyncResult is produced, and only the
 * message types query does any work.
 */
using System;
using System.IO;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLMessagingService"/> for an FDT environment v1.2: FDT 1.2 DTMs
    /// take no messages, so only the BL manager's answer on their message types is given.
    /// </summary>
    internal class FdtBLMessagingServiceHandler : FdtServiceHandler, IFdtBLMessagingService
    {
        #region Ctor
        public FdtBLMessagingServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtBLMessagingService members
        public IAsyncResult BeginSendMessages(string BLKey, MemoryStream request, FAProgressCallback<MemoryStream> progress, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException("FDT 1.2 DTMs take no messages.");
        }

        public void CancelSendMessages(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 DTMs take no messages.");
        }

        public FADtmMessageTypes GetDtmMessageTypes(string BLKey)
        {
            // The message types come from the BL manager for the DTM's system tag, so this query
            // answers even though sending does not.
            return Environment.BLManager.GetDtmMessageTypes(GetDtmSystemTag(BLKey));
        }

        public MemoryStream EndSendMessages(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 DTMs take no messages.");
        }
        #endregion
    }
}
