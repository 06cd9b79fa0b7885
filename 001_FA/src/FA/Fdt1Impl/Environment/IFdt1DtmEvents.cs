/*
 * Declares four events for download completion, upload completion and scan responses coming from
 * IDtm or IDtmScan. Next to them are four methods whose parameters match the handler signature of
 * each event.
 */
using System;
using Fdt;
using Fdt.Dtm;

namespace FA.Fdt1Impl.Environment
{
    #region IFdt1DtmEventsListener

    internal interface IFdt1DtmEvents
    {
        event DownloadFinishedEventHandler DownloadFinishedEvent;
        event UploadFinishedEventHandler UploadFinishedEvent;
        /// <summary>
        /// Both scan events share one delegate type, so a single handler can subscribe to either
        /// source.
        /// </summary>
        event ScanResponseReceivedEventHandler ScanResponseReceivedFromIDtmEvent;
        event ScanResponseReceivedEventHandler ScanResponseReceivedFromIDtmScanEvent;

        void UploadFinished(string invokeId, bool success);
        void DownloadFinished(string invokeId, bool success);
        void ScanResponseFromIDtmEventReceived(string invokeId, string response);
        void ScanResponseFromIDtmScanEventReceived(string invokeId, string response);
    }
    #endregion
}
