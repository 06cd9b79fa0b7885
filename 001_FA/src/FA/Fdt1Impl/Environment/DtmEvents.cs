using System;
using FA.FdtImpl.Environment;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Represents a delegate that is used to handle the IDtm.Download
    /// and IDtm.BeginDownload completion.
    /// </summary>
    /// <remariks>
    /// The 'invokeId' parameter is the instanceID specifies in the startInfo of the Download.
    /// </remariks>
    public delegate void DownloadFinishedEventHandler(string invokeId, bool success);

    /// <summary>
    /// Represents a delegate that is used to handle the IDtm.Upload and
    /// IDtm.BeginUpload completion.
    /// </summary>
    /// <remariks>
    /// The 'invokeId' parameter is the instanceID specifies in the startInfo of the Upload.
    /// </remariks>
    public delegate void UploadFinishedEventHandler(string invokeId, bool success);

    /// <summary>
    /// Represents a delegate that is used to handle the IDtm.ProgressEvent event.
    /// </summary>
    /// <remariks>
    /// Please refer the description of ProgressEvent in the interface specification.
    /// </remariks>
    public delegate void ProgressEventHandler(string systemTag, string title, short percent, bool show);

    /// <summary>
    /// Represents a delegate that is used to handle the IDtm.ScanEvent event and
    /// IDtmScan.ResponseEvent event.
    /// </summary>
    /// <remariks>
    /// The 'invokeId' parameter is the instanceID specifies in the startInfo of the Scan.
    /// </remariks>
    public delegate void ScanResponseReceivedEventHandler(string invokeId, string response);


    /// <summary>
    /// Represents a delegate that is used to handle the IDtmOperation.ExecuteMethod
    /// and IDtmOperation.BeginExecuteMethod completion.
    /// </summary>
    /// <remariks>
    /// The 'invokeId' parameter is the instanceID specifies in the startInfo of the ExecuteMethod.
    /// </remariks>
    public delegate void InvokedFunctionFinishedEventHandler(string invokeId, bool success);

    #region IFdt1ProgressEventsListener

    internal interface IFdt1ProgressEvents
    {
        event ProgressEventHandler ProgressEvent;
    }
    #endregion
}
