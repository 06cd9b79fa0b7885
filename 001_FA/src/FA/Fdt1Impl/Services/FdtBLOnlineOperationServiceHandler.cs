/*
 * Uploads to and downloads from the device for FDT 1.2 DTMs. Both directions go through
 * BeginTransfer, which fills one UploadDownloadFdtSequence with the BLKey, the direction and the
 * progress callback and starts it through the sequence manager. The cancel and end members then
 * find the same sequence by the Id in the returned AsyncResult. Supported transfers come from the
 * BL manager, and the device status query is not supported.
 */
using System;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt.Dtm;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLOnlineOperationService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtBLOnlineOperationServiceHandler : FdtServiceHandler, IFdtBLOnlineOperationService
    {
        #region Ctor
        public FdtBLOnlineOperationServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtBLOnlineOperationService members
        public IAsyncResult BeginDownload(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // Upload and download differ only in the UploadDownloadType handed to the sequence.
            return BeginTransfer(BLKey, UploadDownloadType.Download, progress, callback, asyncState);
        }

        public IAsyncResult BeginUpload(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            return BeginTransfer(BLKey, UploadDownloadType.Upload, progress, callback, asyncState);
        }

        public void CancelDownload(IAsyncResult asyncResult)
        {
            // Cancelling works the same way for either direction, since the sequence is found by
            // the AsyncResult's Id alone.
            SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
        }

        public void CancelUpload(IAsyncResult asyncResult)
        {
            SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
        }

        public void EndDownload(IAsyncResult asyncResult)
        {
            // The sequence's result is dropped; the call is made to end the sequence named by the
            // AsyncResult's Id.
            SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id);
        }

        public void EndUpload(IAsyncResult asyncResult)
        {
            SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id);
        }

        /// <summary>
        /// FDT 1.2 DTMs report no device status to the frame.
        /// </summary>
        public DeviceStatus GetDeviceStatus(string BLKey, FAProgressCallback progress)
        {
            throw new NotSupportedException("FDT 1.2 DTMs report no device status.");
        }

        public SupportedTransfer GetSupportedTransfer(string BLKey)
        {
            // The BL manager gives the DTM's supported transfers for its system tag.
            return Environment.BLManager.GetSupportedTransfer(GetDtmSystemTag(BLKey));
        }
        #endregion

        private IAsyncResult BeginTransfer(string BLKey, UploadDownloadType type, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            UploadDownloadFdtSequence sequence = SequenceManager.CreateSequence(typeof(UploadDownloadFdtSequence)) as UploadDownloadFdtSequence;
            sequence.BLKey = BLKey;
            sequence.Type = type;
            sequence.Progress = progress;
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }
    }
}
