using System;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Environment.FrameObjectManagement;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Hub of the FDT 1.2 frame objects' events: gives the DTM's notifications to the BL and frame listeners
    /// and raises the completion events the sequences wait for.
    /// </summary>
    public class FdtEventsListener : IFdt1DtmEvents
    {
        #region Constructor
        public FdtEventsListener(IBLEvents blEvents, IFrameObjectEvents frameEvents)
        {
            BLEvents = blEvents;
            FrameEvents = frameEvents;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Listener of the DTM's BL events (parameters, data set state, functions, online state).
        /// </summary>
        public IBLEvents BLEvents { get; private set; }

        /// <summary>
        /// Listeners of the frame services a DTM asks for (UI, audit trail, topology, trace).
        /// </summary>
        public IFrameObjectEvents FrameEvents { get; private set; }
        #endregion

        #region IFdt1DtmEvents Members
        public event DownloadFinishedEventHandler DownloadFinishedEvent;
        public event UploadFinishedEventHandler UploadFinishedEvent;
        public event ScanResponseReceivedEventHandler ScanResponseReceivedFromIDtmEvent;
        public event ScanResponseReceivedEventHandler ScanResponseReceivedFromIDtmScanEvent;
        public event InvokedFunctionFinishedEventHandler InvokedFunctionFinishedEvent;

        public void UploadFinished(string invokeId, bool success)
        {
            UploadFinishedEvent?.Invoke(invokeId, success);
        }

        public void DownloadFinished(string invokeId, bool success)
        {
            DownloadFinishedEvent?.Invoke(invokeId, success);
        }

        public void ScanResponseFromIDtmEventReceived(string invokeId, string response)
        {
            ScanResponseReceivedFromIDtmEvent?.Invoke(invokeId, response);
        }

        public void ScanResponseFromIDtmScanEventReceived(string invokeId, string response)
        {
            ScanResponseReceivedFromIDtmScanEvent?.Invoke(invokeId, response);
        }

        public void InvokedFunctionFinished(string invokeId, bool success)
        {
            InvokedFunctionFinishedEvent?.Invoke(invokeId, success);
        }
        #endregion
    }
}
