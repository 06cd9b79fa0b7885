/*
 * Receives DTM event callbacks for one FdtContainer and passes each on to the container's
 * FdtEventsListener, to that listener's BLEvents object, or to the container's own Fire methods.
 * Every handler logs on entry. Most handlers return with an error log when FdtEventsListener is
 * null. The handlers that take a system tag and forward to the listener first require that tag to
 * match the container's DtmSystemTag, ignoring case. State-change XML is reduced to online or
 * offline and sent through the online-state handler. Progress events create, update and dispose a
 * progress window held on the container. A private helper writes report XML into a per-key folder
 * beside copies of its schema, stylesheet and logo files, then opens it.
 */
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Frame;
using Logging;
using System;
using FA.CommonUtil.Utility;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    /// <summary>
    /// Keeps no event state of its own; each handler reads DtmSystemTag, FdtEventsListener and
    /// ProgressUi from the container when the event arrives. A listener or tag set on the container
    /// later therefore applies to the next event without rebuilding this object.
    /// </summary>
    class Fdt1DtmEventsListener
    {
        #region Properities
        /// <summary>
        /// The container whose tag, listener and progress window the handlers read and write. It is
        /// set once in the constructor and dereferenced by every handler except the two that only
        /// log.
        /// </summary>
        FdtContainer RefToFdtContainer { get; set; }
        /// <summary>
        /// Holds the runtime type name from GetType().Name, so a subclass logs under its own name;
        /// it is passed as the class label of every log entry in the public handlers.
        /// </summary>
        string LocalClassName { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the container as given without checking it; a null container only fails when an
        /// event that uses it arrives.
        /// </summary>
        public Fdt1DtmEventsListener(FdtContainer fdtContainer)
        {
            LocalClassName = GetType().Name;
            RefToFdtContainer = fdtContainer;
        }
        #endregion

    #region Methods
        /// <summary>
        /// Only logs the invoke id and a marker that nothing is done; no listener or container
        /// member is touched.
        /// </summary>
        public void DerivedOnApplicationClosed(string invokeId)
        {
            string methodName = "DerivedOnApplicationClosed";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}", invokeId),
                                      LocalClassName, methodName);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "EMPTY Implementation!!!",
                                      LocalClassName, methodName);
        }

        /// <summary>
        /// Drops channelPath and treats the change as a function change of the whole DTM. The tag
        /// check and listener check of DerivedOnFunctionChanged therefore decide whether anything
        /// is forwarded, and both start and end are logged under both method names.
        /// </summary>
        public void DerivedOnChannelFunctionChanged(string systemTag, string channelPath)
        {
            string methodName = "DerivedOnChannelFunctionChanged";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, ChannelPath = {1}", systemTag, channelPath),
                                      LocalClassName, methodName);
            DerivedOnFunctionChanged(systemTag);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// On success, marks the DTM as modified and then reports completion with the same invoke
        /// id. On failure, only DownloadFinished is called, with success false. No tag check is
        /// made, because only the invoke id arrives. A null listener drops both calls.
        /// </summary>
        public void DerivedOnDownloadFinished(string invokeId, bool success)
        {
            string methodName = "DerivedOnDownloadFinished";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}, Success = {1}",
                                      invokeId, (success ? "True" : "False")),
                                                                                LocalClassName, methodName);
            // Both the modified flag and the completion report go through this listener, so one
            // null check guards both of them.
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }

            if (success)
            {
                // Runs before DownloadFinished, so the modified flag is already raised when
                // completion is reported. The call assumes BLEvents is a BLEventsListener, because
                // the as-cast yields null for any other type.
                Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnModifiedInDtmChanged()....",
                                      LocalClassName, methodName);
                (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnModifiedInDtmChanged(RefToFdtContainer.DtmSystemTag, true);
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.DownloadFinished()....",
                                      LocalClassName, methodName);
            RefToFdtContainer.FdtEventsListener.DownloadFinished(invokeId, success);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Logs the message twice at debug level, then forwards it as an Error trace event named
        /// OnErrorMessage. Unlike the tag-based handlers it does not compare systemTag with the
        /// container's tag; the trace is attributed to the container's DtmSystemTag whatever tag
        /// arrived.
        /// </summary>
        public void DerivedOnErrorMessage(string systemTag, string errorMessage)
        {
            string methodName = "DerivedOnErrorMessage";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, ErrorMessage = {1}",
                                      systemTag, errorMessage), LocalClassName, methodName);
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("**** OnErrorMessage received with SystemTag : {0}, ErrorMessage = {1}",
                                      systemTag, errorMessage),
                                      LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            // Reaches the trace sink through FrameEvents.TraceEventsListener, so both must be set
            // on a non-null listener for the error to be recorded.
            RefToFdtContainer.FdtEventsListener.FrameEvents.TraceEventsListener.TraceEvent(RefToFdtContainer.DtmSystemTag,
                                                                                            TraceEventType.Error,
                                                                                            "OnErrorMessage",
                                                                                            errorMessage);
        }     
        
        /// <summary>
        /// Forwards only events for this container's DTM. The tag comparison runs first and the
        /// listener check second, so a wrong tag is reported even when no listener exists.
        /// </summary>
        public void DerivedOnFunctionChanged(string systemTag)
        {
            string methodName = "DerivedOnFunctionChanged";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}", systemTag),
                                      LocalClassName, methodName);
            // Compares DtmSystemTag.ToString() with the given tag ignoring case. For example,
            // 'Dev_1' matches 'DEV_1', while 'Dev_2' logs an error and returns without notifying.
            if (!StringUtility.IsEqualStringNoCase(RefToFdtContainer.DtmSystemTag.ToString(),systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           string.Format("Given SystemTag is does not match with DtmSystemTag({0})", RefToFdtContainer.DtmSystemTag.ToString()),
                                                                                                      LocalClassName, methodName);
                return;
            }

            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                 return;
            }

             Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnFunctionsChanged()....", 
                                       LocalClassName, methodName);
             // Passes the container's own tag object, not the incoming string, and null as the
             // second argument, so no particular function is named in the notification.
             RefToFdtContainer.FdtEventsListener.BLEvents.OnFunctionsChanged(RefToFdtContainer.DtmSystemTag, null);
             Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
             
         }
           

        /// <summary>
        /// Reports completion of an invoked function by invoke id and result only; no tag check is
        /// possible here, and nothing is marked as modified, unlike the download and upload
        /// handlers.
        /// </summary>
        public void DerivedOnInvokedFunctionFinished(string invokeId, bool success)
        {
            string methodName = "DerivedOnInvokedFunctionFinished";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}, Success = {1}",
                                      invokeId, (success ? "True" : "False")),
                                                                                LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.InvokedFunctionFinished()....",
                                      LocalClassName, methodName);
            RefToFdtContainer.FdtEventsListener.InvokedFunctionFinished(invokeId, success);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Only logs the tag and a marker that nothing is done; navigation requests have no effect
        /// on the container or listener.
        /// </summary>
        public void DerivedOnNavigation(string systemTag)
        {
            string methodName = "DerivedOnNavigation";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}", systemTag),
                                      LocalClassName, methodName);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "EMPTY Implementation!!!",
                                      LocalClassName, methodName);
        }

        /// <summary>
        /// Maps the boolean to OnlineState.Online or OnlineState.Offline for
        /// OnPresentationOnlineStateChanged, after the same tag and listener checks as the other
        /// tag handlers. DerivedOnStateChanged also ends up here once it has reduced a state XML to
        /// online or offline.
        /// </summary>
        public void DerivedOnOnlineStateChanged(string systemTag, bool onlineState)
        {
            string methodName = "DerivedOnOnlineStateChanged";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, OnlineState = {1}",
                                      systemTag, (onlineState ? "True" : "False")), LocalClassName, methodName);
            if (!StringUtility.IsEqualStringNoCase(RefToFdtContainer.DtmSystemTag.ToString(), systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           string.Format("Given SystemTag is does not match with DtmSystemTag({0})", RefToFdtContainer.DtmSystemTag.ToString()),
                                                                                                      LocalClassName, methodName);
                return;
            }
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnPresentationOnlineStateChanged()....",
                                 LocalClassName, methodName);
            (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnPresentationOnlineStateChanged(RefToFdtContainer.DtmSystemTag,
                                                                                                                onlineState ? OnlineState.Online : OnlineState.Offline);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// A parameter change that passes both checks raises two notifications in fixed order.
        /// First comes OnParametersChanged with the tag as a string and the parameter text. Then
        /// OnAddressInfoChanged is sent with the tag object, Guid.Empty and null.
        /// </summary>
        public void DerivedOnParameterChanged(string systemTag, string parameter)
        {
            string methodName = "DerivedOnParameterChanged";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, Parameter : {1}",
                                      systemTag, parameter), LocalClassName, methodName);
            if (!StringUtility.IsEqualStringNoCase(RefToFdtContainer.DtmSystemTag.ToString(),systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           string.Format("Given SystemTag is does not match with DtmSystemTag({0})", RefToFdtContainer.DtmSystemTag.ToString()),
                                                                                                      LocalClassName, methodName);
                return;
            }

            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnParametersChanged()....",
                                      LocalClassName, methodName);
            (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnParametersChanged(RefToFdtContainer.DtmSystemTag.ToString(),
                                                                                                    parameter);
            // This follows every forwarded parameter change, whatever the parameter text is, and
            // it carries no value taken from the event.
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnAddressInfoChanged()....",
                                      LocalClassName, methodName);
            (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnAddressInfoChanged(RefToFdtContainer.DtmSystemTag, 
                                                                                                    Guid.Empty, null);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Raises the modified flag with true. Every call to OnModifiedInDtmChanged in this class
        /// passes true, so this class never clears the flag.
        /// </summary>
        public void DerivedOnModifiedInDtm(string systemTag)
        {
            string methodName = "DerivedOnModifiedInDtm";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}",
                                      systemTag), LocalClassName, methodName);
            if (!StringUtility.IsEqualStringNoCase(RefToFdtContainer.DtmSystemTag.ToString(),systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           string.Format("Given SystemTag is does not match with DtmSystemTag({0})", RefToFdtContainer.DtmSystemTag.ToString()),
                                                                                                      LocalClassName, methodName);
                return;
            }

            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnModifiedInDtmChanged()....",
                                      LocalClassName, methodName);
            (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnModifiedInDtmChanged(RefToFdtContainer.DtmSystemTag, 
                                                                                                       true);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Delegates straight to the container's own event with the raw tag. There is no tag or
        /// listener check, so the event is raised even when FdtEventsListener is null.
        /// </summary>
        public void DerivedOnPreparedToRelease(string systemTag)
        {
            string methodName = "DerivedOnPreparedToRelease";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}",
                                      systemTag), LocalClassName, methodName);
            RefToFdtContainer.FireOnPrepareToReleaseEvent(systemTag);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Same pattern as DerivedOnPreparedToRelease, for release of communication: no checks,
        /// forwarded to the container with the tag as received.
        /// </summary>
        public void DerivedOnPreparedToReleaseCommunication(string systemTag)
        {
            string methodName = "DerivedOnPreparedToReleaseCommunication";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}",
                                      systemTag), LocalClassName, methodName);
            RefToFdtContainer.FireOnPrepareToReleaseCommunicationEvent(systemTag);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Forwards the raw systemTag and the function call text to OnPrintChanged without
        /// comparing the tag to the container's own. Only a null listener stops it.
        /// </summary>
        public void DerivedOnPrint(string systemTag, string functionCall)
        {
            string methodName = "DerivedOnPrint";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, functionCall : {1}",
                                      systemTag, functionCall), LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                           "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnPrintChanged(systemTag, functionCall);
        }

        /// <summary>
        /// Drives one progress window stored on the container. With show true, the window is
        /// created and opened with the title on first use, and then updated with percent and title.
        /// With show false, it is disposed and the field is cleared. Example: (true, 10), (true,
        /// 50), (false, 0) create once, update to 10 and 50, then dispose.
        /// </summary>
        public void DerivedOnProgress(string systemTag, string title, short percent, bool show)
        {
            string methodName = "DerivedOnProgress";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with SystemTag : {0}, Title : {1}, Percent : {2}, Show = {3}",
                                      systemTag, title, percent.ToString(), (show ? "True" : "False")), LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                          "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            if (show)
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, "Entered inside the Show progress block",
                                     LocalClassName, methodName);
                // Created lazily, so later show events skip construction and ShowProgress and only
                // update. The window is bound to the container's tag and to the listener's
                // FrameEvents at creation time.
                if (RefToFdtContainer.ProgressUi == null)
                {
                    RefToFdtContainer.ProgressUi = new ProgressUi(RefToFdtContainer.DtmSystemTag, RefToFdtContainer.FdtEventsListener.FrameEvents);
                    RefToFdtContainer.ProgressUi.ShowProgress(title);
                }
                RefToFdtContainer.ProgressUi.UpdateProgress(percent, title);
            }
            else
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, "Entered inside the DONOT Show progress block",
                                        LocalClassName, methodName);
                // A hide event with no open window returns at once, without the end log.
                if(RefToFdtContainer.ProgressUi == null)
                {
                    return;
                }
                RefToFdtContainer.ProgressUi.Dispose();
                // Cleared after Dispose so that the next show event builds a new window instead of
                // updating the disposed one.
                RefToFdtContainer.ProgressUi = null;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED",
                                        LocalClassName, methodName);

        }
        
        /// <summary>
        /// Passes the scan response to ScanResponseFromIDtmEventReceived keyed by invoke id.
        /// DerivedFdt121OnScanResponse differs only in the listener method it calls. Neither
        /// variant checks a system tag.
        /// </summary>
        public void DerivedFdt12OnScanResponse(string invokeId, string response)
        {
            string methodName = "DerivedFdt12OnScanResponse";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}, Response : {1}",
                                      invokeId, response), LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                          "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.ScanResponseReceived()....", 
                                      LocalClassName, methodName);
            RefToFdtContainer.FdtEventsListener.ScanResponseFromIDtmEventReceived(invokeId, response);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }
        /// <summary>
        /// Same checks and logging as DerivedFdt12OnScanResponse, but routes the response to
        /// ScanResponseFromIDtmScanEventReceived instead.
        /// </summary>
        public void DerivedFdt121OnScanResponse(string invokeId, string response)
        {
            string methodName = "DerivedFdt121OnScanResponse";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}, Response : {1}",
                                      invokeId, response), LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.ScanResponseReceived()....",
                                      LocalClassName, methodName);
            RefToFdtContainer.FdtEventsListener.ScanResponseFromIDtmScanEventReceived(invokeId, response);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Mirrors DerivedOnDownloadFinished. On success the modified flag is raised first, then
        /// UploadFinished is reported with the same invoke id and result. On failure only
        /// UploadFinished is called.
        /// </summary>
        public void DerivedOnUploadFinished(string invokeId, bool success)
        {
            string methodName = "DerivedOnUploadFinished";
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function STARTED with InvokeId : {0}, Success : {1}",
                                      invokeId, (success ? "True" : "False")), LocalClassName, methodName);
            if (RefToFdtContainer.FdtEventsListener == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                        "FdtEventsListener is NULL", LocalClassName, methodName);
                return;
            }
            if (success)
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.OnModifiedInDtmChanged()....",
                                      LocalClassName, methodName);
                (RefToFdtContainer.FdtEventsListener.BLEvents as BLEventsListener).OnModifiedInDtmChanged(RefToFdtContainer.DtmSystemTag, 
                                                                                                            true);
            }
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Calling FdtEventsListener.UploadFinished()....",
                                     LocalClassName, methodName);
            RefToFdtContainer.FdtEventsListener.UploadFinished(invokeId, success);
            Logger.LogInternalMessage(InternalLogCategory.Debug, "Function ENDED", LocalClassName, methodName);
        }

        /// <summary>
        /// Parses the XML into DTMStateSchema.FDT and acts only when the current state is
        /// StateOnline or StateOffline, passing that on as a boolean. Any other state returns early
        /// without the end log. Any exception from parsing or from the forwarded handler is caught
        /// and logged, never rethrown.
        /// </summary>
        public void DerivedOnStateChanged(string systemTag, string xmldoc)
        {
            Logger.LogInternalMessage(Logging.InternalLogCategory.Debug, string.Format("Function STARTED with XML : {0}", xmldoc),
                                                                                       LocalClassName, "DerivedOnStateChanged");
            // Starts as offline; it is only read after one of the two recognised states has set
            // it.
            bool isOnline = false;
            try
            {
                DTMStateSchema.FDT response = FDT.Fdt1DataTypeUtility.DeserializeFromXml<DTMStateSchema.FDT>(xmldoc);
                // A null result, or a missing transition or current state, skips the notification;
                // only the end message is logged.
                if (response != null && response.DtmStateTransition != null &&
                     response.DtmStateTransition.CurrentState != null)
                {
                    if(response.DtmStateTransition.CurrentState.dtmStateMachine == FDTDataTypesSchema.DtmStateMachine.StateOnline)
                    {
                         isOnline = true;
                    }
                    else if(response.DtmStateTransition.CurrentState.dtmStateMachine == FDTDataTypesSchema.DtmStateMachine.StateOffline)
                    {
                        isOnline = false;
                    }
                    else
                    {
                        //Method is called for all State changed. But will process(Ofline/Online) only if the State is changed
                        //to Online/Offline state and nothing for the other states.
                        return;
                    }
                   // Called inside the try, so an exception thrown while forwarding the online
                   // state is caught and logged by the handler below.
                   DerivedOnOnlineStateChanged(systemTag, isOnline);
                }
            }
            catch(Exception exception)
            {
                Logger.LogInternalMessage(Logging.InternalLogCategory.Error, string.Format("Exception received while processing DerivedOnStateChanged method. Exception = {0}", exception),
                                                                                               LocalClassName, "DerivedOnStateChanged");
            }
            Logger.LogInternalMessage(Logging.InternalLogCategory.Debug, "Function ENDED",
                                                                             LocalClassName, "DerivedOnStateChanged");
        }
        /// <summary>
        /// Writes the report to Reports/&lt;blKey&gt;/&lt;new GUID&gt;.xml under the application
        /// data path. It copies the five support files from XMLSchemas\FDT into the same folder
        /// when they are missing, then opens the report. Any exception passes on to the caller.
        /// </summary>
        private void OpenDocument(string ReportXml, string blKey)
        {

            try
            {
                // Account for empty Style tag case
                if (ReportXml.Contains("<?xml:stylesheet"))
                {
                    // Renames the processing instruction. For example, '<?xml:stylesheet
                    // type="text/xsl"' becomes '<?xml-stylesheet type="text/xsl"', and every
                    // occurrence in the text is replaced.
                    ReportXml = ReportXml.Replace("<?xml:stylesheet",
                                                 "<?xml-stylesheet");

                }
                string path = System.IO.Path.Combine(PathUtility.GetDtmWorksAppDataPath(), @"Reports");
                // A new GUID per call gives each report its own file, so earlier reports in the
                // same folder are kept.
                string guid = Guid.NewGuid().ToString();
                string filename = guid + ".xml";
                string cachepath = System.IO.Path.Combine(path, blKey);
                // CreateDirectory also creates the Reports parent folder if it is missing, so only
                // this one check is needed.
                if (!System.IO.Directory.Exists(cachepath))
                {
                    System.IO.Directory.CreateDirectory(cachepath);
                }
                string filepath = System.IO.Path.Combine(cachepath, filename);

                // Logs under a fixed class and method label rather than LocalClassName and this
                // method's name.
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Debug, string.Format("Function called"),
                                                                "BLManagement.FdtContainer", "GetXmlSchemaPath()");

                // The sources for the copies below come from this folder; a missing source file
                // makes File.Copy throw, which ends the method before the report is written.
                string XMLSchemaDirectory = System.IO.Path.Combine(PathUtility.GetDtmWorksAppDataPath(),
                                                                         @"XMLSchemas\FDT\");
                string destfileRP = System.IO.Path.Combine(XMLSchemaDirectory, "DTMDocumentationSchema.xml");
                string destfileCAT = System.IO.Path.Combine(XMLSchemaDirectory, "DTMInformationSchema.xml");
                string destfileDAT = System.IO.Path.Combine(XMLSchemaDirectory, "FDTDataTypesSchema.xml");
                string destfileSTYLE = System.IO.Path.Combine(XMLSchemaDirectory, "DTMDocumentationStyle.xsl");
                string destfileLOGO = System.IO.Path.Combine(XMLSchemaDirectory, "mainlogo.gif");

                // fix for removing absolute location of schema file
                string finalDestFileRP = System.IO.Path.Combine(cachepath, "DTMDocumentationSchema.xml");
                string finalDestFileCAT = System.IO.Path.Combine(cachepath, "DTMInformationSchema.xml");
                string finalDestFileDAT = System.IO.Path.Combine(cachepath, "FDTDataTypesSchema.xml");
                string finalDestFileSTYLE = System.IO.Path.Combine(cachepath, "DTMDocumentationStyle.xsl");
                string finalDestFileLOGO = System.IO.Path.Combine(cachepath, "mainlogo.gif");

                // Each file is copied only when absent from the per-key folder, so a copy already
                // there is kept even if the source has since changed.
                if (!System.IO.File.Exists(finalDestFileRP))
                {
                    System.IO.File.Copy(destfileRP, finalDestFileRP);
                }
                if (!System.IO.File.Exists(finalDestFileCAT))
                {
                    System.IO.File.Copy(destfileCAT, finalDestFileCAT);
                }
                if (!System.IO.File.Exists(finalDestFileDAT))
                {
                    System.IO.File.Copy(destfileDAT, finalDestFileDAT);
                }
                if (!System.IO.File.Exists(finalDestFileSTYLE))
                {
                    System.IO.File.Copy(destfileSTYLE, finalDestFileSTYLE);
                }
                if (!System.IO.File.Exists(finalDestFileLOGO))
                {
                    System.IO.File.Copy(destfileLOGO, finalDestFileLOGO);
                }

                // Written after the support files are in place, then opened; the write replaces
                // any existing file of that name.
                System.IO.File.WriteAllText(filepath, ReportXml);
                // Opens the file through the shell's association for the .xml extension rather
                // than through code in this class.
                System.Diagnostics.Process.Start(filepath);
            }
            catch (Exception e)
            {
                // Passes any failure from creating folders, copying, writing or starting to the
                // caller.
                throw e;
            }
        }
    #endregion
    }
}
