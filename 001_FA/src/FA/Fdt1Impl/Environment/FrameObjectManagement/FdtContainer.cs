/*
 * Serves as the frame-side container that one FDT 1.x DTM calls back into, so dialog, event,
 * ActiveX, audit-trail, topology, scan and device-access callbacks all arrive on a single
 * FdtContainer instance. Most event, ActiveX and audit-trail callbacks pass straight through to
 * three listener objects that the constructors create with a reference back to this container.
 * Several other callbacks are answered here with fixed values. User dialogs arrive as FDT
 * user-message XML, are shown as a modal Windows Forms message box, and are answered with the same
 * XML carrying the chosen button. Topology queries go through the FdtEventsListener given at
 * construction and come back as serialized system-tag lists or as hand-built DTM info XML, and
 * Initialize supplies the device data that the device-access getters later report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using FA.FdtImpl.Environment.FrameObjectManagement;
using YUDTMSupport;
using Jigfdt.Fdt100;
using Logging;
using FA.FdtFacilitation.ProxyManagement;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    /// <summary>
    /// Each instance is tied to one DTM through DtmSystemTag, and the lifecycle Fire methods and
    /// UserDialog compare the incoming system tag against it. IDtmEvents and IDtmScanEvents both
    /// declare OnScanResponse with the same signature, so both are implemented explicitly and
    /// routed to different listener methods.
    /// </summary>
    internal class FdtContainer : FA.FdtImpl.Environment.FrameObjectManagement.IFdt1DtmLifeCycleEvents, 
                                 #region FDT 1.2 Interfaces
                                 IFdtContainer, 
                                 IFdtDialog, 
				                 IDtmEvents, 
                                 IDtmEvents2, 
                                 IFdtActiveX,
                                 IFdtActiveX2, 
                                 IDtmAuditTrailEvents,
                                 IFdtTopology, 
                                 IDtmScanEvents,
                                 #endregion
                                 #region Proprietary Interefaces
                                 IYDeviceAccess,
                                 #endregion 
                                 IDisposable
    {
        
        #region Data Members
       

        //! Synchronisation context to be used for switching execution context if requried.
        protected SynchronizationContext mSyncContext;

        /// <summary>
        /// Managed thread id of the thread that constructed the container, captured in both
        /// constructors together with mSyncContext.
        /// </summary>
        int mMainThreadId;

        /// <summary>
        /// Receives the ActiveX open and close requests that the Open and Close methods forward. It
        /// is created in each constructor with this container as its argument, so it exists for the
        /// whole life of the object.
        /// </summary>
        private Fdt1DtmActiveXListener RefToDtmActiveXListener;

        /// <summary>
        /// Target of OnAuditTrailEvent, OnStartTransaction and OnEndTransaction. The two
        /// transaction methods return its boolean results unchanged.
        /// </summary>
        private Fdt1DtmAudittrialListener RefToAudittrialListener;

        /// <summary>
        /// Target of the IDtmEvents callbacks, including both OnScanResponse implementations.
        /// SaveRequest also reaches it indirectly through OnParameterChanged.
        /// </summary>
        private Fdt1DtmEventsListener RefToDtmEventsListener;

        #endregion Data Members

        #region Public Properties

        //! DTM system Tag property
        public Guid DtmSystemTag { get; private set; }

        

		//! Event Listener property. This property is assigned an object of type FdtEventsListener. 
        //! An object of type FdtEventsListener is assigned to this property when a DTM is created.
        public FdtEventsListener FdtEventsListener { get; private set; }

       
        //! Progeress Ui Dialog to show during progress
        public ProgressUi ProgressUi { get; set; }

        //! Flag to check whether is FdtContainer has been disposed.
        public bool IsDisposed { get; private set; }

        /// Indicates the Device Id of the FDT device
        public string DeviceId { get; private set; }

        /// Unique value for the Device Tag
        public string DeviceTag { get; private set; }

        /// Represents the ID of the manufacturer
        public int ManufacturerId { get; private set; }

        /// Represents the type ID of the device to which the communication is required
        public int DeviceTypeId { get; private set; }

        /// Represents the revision of the device to which the communication is required
        public int DeviceRevision { get; private set; }

        /// <summary>
        /// Class name for logging purpose
        /// </summary>
        private string LocalClassName { get; set; }


        #endregion Public Properties

        #region IFdt1LifeCycle Event Declaration
        
        /// The event to be raised before DTM releases FDT Container.
        /// DTM can receive this event to clear all elements in the hash tables before releasing FdtContainer object.
        public event OnPrepareToReleaseEventHandler OnPrepareToReleaseEvent;

        /// The event to be raised before DTM releases communication.
        /// DTM can receive this event to clear all elements in the hash tables before
        /// DTM releases FdtComminication interface.
        public event OnPrepareToReleaseCommunicationEventHandler OnPrepareToReleaseCommunicationEvent;

        /// <summary>
        /// The event to be raised before deleting DTM object
        /// DTM can receive this event to clear inner data elements associated with FDT
        /// and release FDT interfaces before DTM is deleted.
        /// </summary>
        public event OnPrepareToDeleteEventHandler OnPrepareToDeleteEvent;

        /// <summary>
        /// The event to be raised whenever there are any changes in the data associated with this DTM.
        /// </summary>
        public event OnParameterChangedEventHandler OnParameterChangedEvent;

        #endregion

        #region IFdt1LifeCycle Event Invocation methods

        /// <summary>
        /// Raises OnPrepareToReleaseEvent only when systemTag equals DtmSystemTag.ToString(),
        /// compared with IsEqualStringNoCase. A mismatch is logged as an error and the method
        /// returns without raising anything.
        /// </summary>
        public void FireOnPrepareToReleaseEvent(string systemTag)
        {
            string functionName = "FireOnPrepareToReleaseEvent";

            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);

            string thisDtmSystemTag = DtmSystemTag.ToString();
            if (!FA.CommonUtil.Utility.StringUtility.IsEqualStringNoCase(thisDtmSystemTag, systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Given SystemTag is does not match with DtmSystemTag({0})", DtmSystemTag.ToString()), this.LocalClassName, functionName);
                // Returning here means subscribers of another container's DTM never see a release
                // that was aimed at a different tag.
                return;
            }
            
            // A null event means nobody subscribed. That case is logged at error level, yet the
            // method still completes normally.
            if (OnPrepareToReleaseEvent != null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Trace, "The event (OnPrepareToReleaseEvent) is Registered. So firing the Event", this.LocalClassName, functionName);

                // Handlers run synchronously on the caller's thread, and an exception thrown by a
                // handler propagates to the caller because nothing here catches it.
                OnPrepareToReleaseEvent(systemTag);
                
            }
            else
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, "The event(OnPrepareToReleaseEvent) is NOT Registered. So does not call the event", this.LocalClassName, functionName);
            }
            Logger.LogInternalMessage(InternalLogCategory.Trace, "Function ENDED", this.LocalClassName, functionName);
        }

        /// <summary>
        /// Same tag check, logging and synchronous dispatch as FireOnPrepareToReleaseEvent, applied
        /// to OnPrepareToReleaseCommunicationEvent.
        /// </summary>
        public void FireOnPrepareToReleaseCommunicationEvent(string systemTag)
        {
            string functionName = "FireOnPrepareToReleaseCommunicationEvent";

            Logger.LogInternalMessage(InternalLogCategory.Trace , string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);

            string thisDtmSystemTag = DtmSystemTag.ToString();
            if (!FA.CommonUtil.Utility.StringUtility.IsEqualStringNoCase(thisDtmSystemTag, systemTag))
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Given SystemTag is does not match with DtmSystemTag({0})", DtmSystemTag.ToString()), this.LocalClassName, functionName);
                return;
            }
            
            if (OnPrepareToReleaseCommunicationEvent != null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Trace, "The event (OnPrepareToReleaseCommunicationEvent) is Registered. So firing the Event", this.LocalClassName, functionName);

                OnPrepareToReleaseCommunicationEvent(systemTag);
            }
            else
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, "The event(OnPrepareToReleaseCommunicationEvent) is NOT Registered. So does not call the event", this.LocalClassName, functionName);
            }
            Logger.LogInternalMessage(InternalLogCategory.Trace, "Function ENDED", this.LocalClassName, functionName);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Writing in the constructor for logging purpose.
        /// This constructor is only for the FDT 1 frame 
        /// </summary>
        public FdtContainer()
        {
            // This overload leaves DtmSystemTag at its default and FdtEventsListener null.
            // GetChildNodes and GetParentNodes therefore skip the frame query and return empty
            // lists. GetDtmForSystemTag and GetDtmInfoList hit a NullReferenceException, which
            // their catch blocks turn into null and an empty string respectively.
            LocalClassName = this.GetType().Name;
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), LocalClassName, "FdtContainer()");
            #region Line By Line trace 

            // The three listeners are built with a back-reference to this container, and every
            // forwarding method dereferences them without a null check. They must therefore exist
            // before any callback arrives.
            RefToDtmActiveXListener = new Fdt1DtmActiveXListener(this);
            RefToAudittrialListener = new Fdt1DtmAudittrialListener(this);
            RefToDtmEventsListener = new Fdt1DtmEventsListener(this);

            // SynchronizationContext.Current is null on a thread that has no installed context,
            // such as a worker thread without a Windows Forms message loop. A container created on
            // such a thread returns an empty reply from every UserDialog call.
            mSyncContext = SynchronizationContext.Current;
            mMainThreadId = Thread.CurrentThread.ManagedThreadId;

            #endregion Line By Line trace

        }

        

        //! Constructor-1. The constructor assigns the reference to be used
        //! subsequently by this class.
        /*! The FDT frame creates a FdtContainer object and calls this constructor by passing
            a reference to the FdtEventsListener object as input parameter. This parameter
            performs two important functions.
            
            1.) It passes the reference of the parent window in which the DTM control
            has to be rendered to this DTM.
            
            2.) It also passes the DTM's System Tag to this DTM.
        */
        public FdtContainer(Guid dtmSystemTag, FdtEventsListener fdtEventsListener)
        {
            LocalClassName = this.GetType().Name;
            // DtmSystemTag and FdtEventsListener have private setters and are set only here. The
            // tag used in every later comparison and the listener used for topology queries
            // therefore stay fixed for the object's lifetime.
            DtmSystemTag = dtmSystemTag;
            FdtEventsListener = fdtEventsListener;
            // ProgressUi starts empty. It is publicly settable, and Dispose releases whatever has
            // been assigned to it by then.
            ProgressUi = null;
            Logger.LogInternalMessage(InternalLogCategory.Trace, "Dtm System Tag = " + dtmSystemTag.ToString() + ". Event Listener assigned. ", "FdtContainer", "FdtContainer()");

            
            #region Line By Line trace 

            // Each container owns its own three listener instances, set up the same way as in the
            // parameterless constructor.
            RefToDtmActiveXListener = new Fdt1DtmActiveXListener(this);
            RefToAudittrialListener = new Fdt1DtmAudittrialListener(this);
            RefToDtmEventsListener = new Fdt1DtmEventsListener(this);
            
            mSyncContext = SynchronizationContext.Current;
            mMainThreadId = Thread.CurrentThread.ManagedThreadId;

            #endregion Line By Line trace

           
        }

        /// <summary>
        /// Used to initialize the FdtContainer 
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        /// <param name="deviceTag">Device tag</param>
        /// <param name="manufacturerId">Manufacturer identification number</param>
        /// <param name="deviceTypeId">Device type identification number</param>
        /// <param name="deviceRevision">Revision type identification number</param>
        public void Initialize(string deviceId, string deviceTag, int manufacturerId, int deviceTypeId, int deviceRevision)
        {
            // Only stores the values, with no validation. Before this runs, GetDeviceInformation
            // reports null strings and GetDeviceTypeInformation reports zeros.
            this.DeviceId = deviceId;
            this.DeviceTag = deviceTag;
            this.ManufacturerId = manufacturerId;
            this.DeviceTypeId = deviceTypeId;
            this.DeviceRevision = deviceRevision;
        }

        #endregion

        #region IDisposable Members

        //! Implementation of Dispose.
        public void Dispose()
        {
            // Passing IsDisposed makes repeated Dispose calls no-ops, because after the first call
            // the flag is true and the private overload returns at once.
            Dispose(IsDisposed);
        }
        
        //! Closes the FdtContainer and disposes all heavy weight objects.
        private void Dispose(bool isDisposed)
        {
            if (isDisposed)
                return;

            // ProgressUi is the only object released here. The property is cleared so that later
            // readers see null rather than a disposed dialog.
            if (ProgressUi != null)
            {
                ProgressUi.Dispose();
                ProgressUi = null;
            }

            IsDisposed = true;
        }

        #endregion

        #region Not in Frame interface

        public string GetXmlSchemaPath()
        {
            string functionName = "GetXmlSchemaPath";
            Logger.LogInternalMessage(InternalLogCategory.Trace, "Function STARTED", this.LocalClassName, functionName);
            // Appends the relative XMLSchemas\FDT\ folder to the application data path from
            // PathUtility. The trailing separator is kept, so callers can append a schema file
            // name directly.
            string XmlSchemaPath = Path.Combine(FA.CommonUtil.Utility.PathUtility.GetDtmWorksAppDataPath(), @"XMLSchemas\FDT\");
            Logger.LogInternalMessage(InternalLogCategory.Trace, "Returned XmlSchemaPath = " + XmlSchemaPath, this.LocalClassName, "GetXmlSchemaPath()");
            return XmlSchemaPath;
        }

        #endregion

        #region IFdt1Container Members

        //Fdt1 events
        public bool LockDataSet(string systemTag)
        {
            string functionName = "LockDataSet";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}",systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
            // Grants the lock without recording anything, so every lock request succeeds and
            // UnlockDataSet has no state to undo.
            return true; 
        }


        //Fdt1 events
        public bool SaveRequest(string systemTag)
        {
            string functionName = "SaveRequest";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            // A save request is treated as a parameter change with an empty parameter string.
            // Through OnParameterChanged this marks the DTM as modified and forwards the change to
            // the events listener, and the request itself always reports success.
            OnParameterChanged(systemTag, String.Empty);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
            return true; 
        }

        //Fdt1 events
        public bool UnlockDataSet(string systemTag)
        {
            string functionName = "UnlockDataSet";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
            // Always reports success, because no lock state was kept.
            return true;
        }

        //Fdt1 events

        public string UserDialog(string systemTag, string userMessage)
        {
            // The reply stays an empty string in four cases: the tag does not match, the message
            // is null or empty, no synchronization context was captured, or showing the dialog
            // throws.
            string userResponseDataBuffer = string.Empty;
            // This local is only a placeholder argument. ShowUserMessage overwrites its own
            // parameter copy, so this variable stays null.
            FDTUserMessage.FDT fdtUserMessage = null;
            
            try
            {
                // All three conditions are checked before any parsing, so a mismatched tag or a
                // missing context never deserializes the message.
                if (FA.CommonUtil.Utility.StringUtility.IsEqualStringNoCase(DtmSystemTag.ToString(), systemTag)
                    && !string.IsNullOrEmpty(userMessage) && mSyncContext != null)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called with \nUser Message: {0}", userMessage), this.LocalClassName, "UserDialog()");
                    userResponseDataBuffer = ShowUserMessage(fdtUserMessage, userMessage);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from deserialization, the message box or serialization are swallowed
                // here. userResponseDataBuffer is still empty at this point, because the
                // assignment from ShowUserMessage never completed.
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Error in user msg xml: {0}\n, Exception Message: {1}", userResponseDataBuffer, ex.Message), string.Empty, string.Empty);
            }

            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function End"), this.LocalClassName, "UserDialog()");
            return userResponseDataBuffer;
        }

        /// <summary>
        /// Turns one FDT user-message document into a modal message box and back. The XML is
        /// deserialized, its text, type, buttons and default are mapped to MessageBox arguments,
        /// and after the user answers the same object graph is updated and serialized as the reply.
        /// A document that deserializes to null yields an empty reply.
        /// </summary>
        private string ShowUserMessage(FDTUserMessage.FDT fdtObj, string userMessage)
        {
            // Reassigning the parameter affects only this method, and the caller's variable is
            // untouched.
            fdtObj = FA.FrameCommon.Utility.XMLSerializeDeserializeUtility.XmlDeserializeFromString<FDTUserMessage.FDT>(userMessage);
            string userResponseDataBuffer = string.Empty;

            if (fdtObj != null)
            {
                // This is the element held inside fdtObj, so the result fields set on it later
                // appear when fdtObj is serialized.
                FDTUserMessage.FDTUserMessage fdtUserMessage = fdtObj.FDTUserMessage;

                string str = FdtContainer.ConvertTextLineToString(fdtUserMessage);

                MessageBoxIcon messageImage = FdtContainer.ConvertMessageTypeToMessageBoxImage(fdtUserMessage.messageType);
                MessageBoxButtons messageButton = FdtContainer.ConvertMessageButton(fdtUserMessage.messageButtons);
                // The button set is passed as well because MessageBox defaults are positional, and
                // the same FDT default can sit at different positions in different sets.
                MessageBoxDefaultButton defaultButton = FdtContainer.ConvertFDTUserMessageToMessageDefault(fdtUserMessage.messageDefault, fdtUserMessage.messageButtons);

                // MessageBox requires an owner window for it to be modal.
                // Get current process
                Process thisProcess = Process.GetCurrentProcess();
                // If the parent process runs an executable with the same process name, the
                // parent's main window is used as owner instead of this process's window.
                Process parentProcess = FA.CommonUtil.Utility.ProcesssUtility.GetParentProcess();
                if (parentProcess != null && parentProcess.ProcessName.Equals(thisProcess.ProcessName))
                {
                    // The replaced Process object is disposed before its reference is overwritten,
                    // so its handle is released.
                    thisProcess.Dispose();
                    thisProcess = parentProcess;
                }
                // A zero MainWindowHandle means the chosen process has no main window, and the box
                // is then shown with no owner. A null or empty title becomes an empty caption.
                DialogResult dialogResult = MessageBox.Show(thisProcess.MainWindowHandle == IntPtr.Zero ? null : new WindowWrapper(thisProcess.MainWindowHandle), str, string.IsNullOrEmpty(fdtUserMessage.title) ? string.Empty : fdtUserMessage.title, messageButton, messageImage, defaultButton);
                thisProcess.Dispose();
                parentProcess?.Dispose();

                // DialogResult
                fdtUserMessage = FdtContainer.ConvertMessageBoxButtonToFDT1ResultButton(fdtUserMessage, dialogResult);

                // Serializing by fdtObj's runtime type writes back the whole document, including
                // the original text lines, with the result fields added.
                userResponseDataBuffer = FA.FrameCommon.Utility.XMLSerializeDeserializeUtility.XMLSerializerFromObject(fdtObj.GetType(), fdtObj);
            }
            return userResponseDataBuffer;
        }

        /// <summary>
        /// Appends Environment.NewLine after every TextLine string. Lines "A" and "B" give "A",
        /// newline, "B", newline, with the trailing break included. An empty array yields an empty
        /// string, while a null array makes Count() throw, which UserDialog catches.
        /// </summary>
        private static string ConvertTextLineToString(FDTUserMessage.FDTUserMessage fdtUserMessage)
        {
            string str = string.Empty;
            for (int i = 0; i < fdtUserMessage.TextLine.Count(); i++)
            {
                str += fdtUserMessage.TextLine[i].@string + System.Environment.NewLine;
            }
            return str;
        }

        /// <summary>
        /// Maps the DialogResult to the FDT result enum and marks the message as executed. A result
        /// with no case, such as DialogResult.None, leaves resultMessage at its previous value
        /// while still setting both Specified flags and the executed status.
        /// </summary>
        private static FDTUserMessage.FDTUserMessage ConvertMessageBoxButtonToFDT1ResultButton(FDTUserMessage.FDTUserMessage fdtUserMessage, DialogResult messageBoxResult)
        {
            FDTUserMessage.FDTUserMessage result = null;

            switch (messageBoxResult)
            { 	
                case DialogResult.Abort:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.abort;
                    break;
                case DialogResult.Cancel:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.cancel;
                    break;
                case DialogResult.Ignore:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.ignore;
                    break;
                case DialogResult.No:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.no;
                    break;
                case DialogResult.OK:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.ok;
                    break;
                case DialogResult.Retry:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.retry;
                    break;
                case DialogResult.Yes:
                    fdtUserMessage.resultMessage = FDTUserMessage.FDTUserMessageResultMessage.yes;
                    break;
            }

            // If no error
            if (fdtUserMessage != null)
            {
                result = fdtUserMessage;
                // The Specified flags follow the XmlSerializer convention for optional values.
                // Unless they are set to true, resultMessage and resultStatus are left out of the
                // serialized reply.
                result.resultMessageSpecified = true;
                result.resultStatus = FDTUserMessage.FDTUserMessageResultStatus.executed;
                result.resultStatusSpecified = true;
            }

            return result;
        }

        /// <summary>
        /// Unlisted message types fall back to the information icon. Hand and Exclamation are the
        /// Windows Forms aliases for the error and warning icons.
        /// </summary>
        private static MessageBoxIcon ConvertMessageTypeToMessageBoxImage(FDTUserMessage.FDTUserMessageMessageType msgType)
        {
            MessageBoxIcon result = MessageBoxIcon.Information;
            switch (msgType)
            {
                case FDTUserMessage.FDTUserMessageMessageType.error:
                    result = MessageBoxIcon.Hand;
                    break;
                case FDTUserMessage.FDTUserMessageMessageType.information:
                    result = MessageBoxIcon.Information;
                    break;
                case FDTUserMessage.FDTUserMessageMessageType.question:
                    result = MessageBoxIcon.Question;
                    break;
                case FDTUserMessage.FDTUserMessageMessageType.warning:
                    result = MessageBoxIcon.Exclamation;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlisted button sets fall back to a single OK button, the same as the initial value.
        /// </summary>
        private static MessageBoxButtons ConvertMessageButton(FDTUserMessage.FDTUserMessageMessageButtons msgButton)
        {
            MessageBoxButtons result = MessageBoxButtons.OK;
            switch (msgButton)
            {
                case FDTUserMessage.FDTUserMessageMessageButtons.abortRetryIgnore:
                    result = MessageBoxButtons.AbortRetryIgnore;
                    break;
                case FDTUserMessage.FDTUserMessageMessageButtons.ok:
                    result = MessageBoxButtons.OK;
                    break;
                case FDTUserMessage.FDTUserMessageMessageButtons.okCancel:
                    result = MessageBoxButtons.OKCancel;
                    break;
                case FDTUserMessage.FDTUserMessageMessageButtons.retryCancel:
                    result = MessageBoxButtons.RetryCancel;
                    break;
                case FDTUserMessage.FDTUserMessageMessageButtons.yesNo:
                    result = MessageBoxButtons.YesNo;
                    break;
                case FDTUserMessage.FDTUserMessageMessageButtons.yesNoCancel:
                    result = MessageBoxButtons.YesNoCancel;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Translates the FDT default name into its position within the chosen button set. For
        /// abortRetryIgnore, abort is Button1, retry Button2 and ignore Button3; for yesNoCancel,
        /// yes, no and cancel are Buttons 1 to 3. A default that names a button outside the set, or
        /// an unlisted set, stays Button1; for example, yesNoCancel with default cancel returns
        /// Button3.
        /// </summary>
        private static MessageBoxDefaultButton ConvertFDTUserMessageToMessageDefault(FDTUserMessage.FDTUserMessageMessageDefault defaultButton, FDTUserMessage.FDTUserMessageMessageButtons msgButtons)
        {
            var screenClientMessageButton = MessageBoxDefaultButton.Button1;

            switch(msgButtons)
            {
                case FDTUserMessage.FDTUserMessageMessageButtons.abortRetryIgnore:
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.retry)
                    {
                        screenClientMessageButton =  MessageBoxDefaultButton.Button2;
                    }

                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.ignore)
                    {
                        screenClientMessageButton =  MessageBoxDefaultButton.Button3;
                    }
                    
                    break;
                    
                // A lone OK button can only be Button1.
                case FDTUserMessage.FDTUserMessageMessageButtons.ok:
                    break;
                    
                case FDTUserMessage.FDTUserMessageMessageButtons.okCancel:
                    
                    // If screenClientMessageButton2=okCancel, set cancel (value above FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    {
                        // In okCancel and retryCancel, cancel is the second button, so both sets
                        // map it to Button2.
                        screenClientMessageButton = MessageBoxDefaultButton.Button2;
                    }
                    
                    break;
                    
                case FDTUserMessage.FDTUserMessageMessageButtons.retryCancel:
                    
                    // If screenClientMessageButton2=retryCancel, set cancel (value above FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    {
                        screenClientMessageButton = MessageBoxDefaultButton.Button2;
                    }
                    
                    break;
                    
                case FDTUserMessage.FDTUserMessageMessageButtons.yesNo:
                    
                    // If screenClientMessageButton2=yesNo, set No (value above FDTUserMessage.FDTUserMessageMessageDefault.no)
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.no)
                    {
                        screenClientMessageButton = MessageBoxDefaultButton.Button2;
                    }
                    break;
                    
                case FDTUserMessage.FDTUserMessageMessageButtons.yesNoCancel:
                    
                    // If screenClientMessageButton2=yesNoCancel, set No (value above FDTUserMessage.FDTUserMessageMessageDefault.no)
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.no)
                    {
                        screenClientMessageButton = MessageBoxDefaultButton.Button2;

                    }
                    
                    // If screenClientMessageButton2=yesNoCancel, set Cancel (value FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    if (defaultButton == FDTUserMessage.FDTUserMessageMessageDefault.cancel)
                    {
                        screenClientMessageButton = MessageBoxDefaultButton.Button3;
                    }
                    
                    break;
            } 
            
            return screenClientMessageButton;
        }

        /// <summary>
        /// This and the following IDtmEvents callbacks pass their arguments unchanged to the
        /// matching Derived method of RefToDtmEventsListener, with no tag check or logging in this
        /// class.
        /// </summary>
        public void OnApplicationClosed(string invokeId)
        {
            RefToDtmEventsListener.DerivedOnApplicationClosed(invokeId); // <---- additional functions
        }
        
        public void OnChannelFunctionChanged(string systemTag, string channelPath)
        {
            RefToDtmEventsListener.DerivedOnChannelFunctionChanged(systemTag, channelPath);
        }
        
        public void OnDownloadFinished(string invokeId, bool success)
        {
            RefToDtmEventsListener.DerivedOnDownloadFinished(invokeId, success);
        }
        
        public void OnErrorMessage(string systemTag, string errorMessage)
        {
            RefToDtmEventsListener.DerivedOnErrorMessage(systemTag, errorMessage); // <---- additional functions

        }
        
        public void OnFunctionChanged(string systemTag)
        {
            RefToDtmEventsListener.DerivedOnFunctionChanged(systemTag); // <---- additional functions
        }

        public void OnInvokedFunctionFinished(string invokeId, bool success)
        {
            RefToDtmEventsListener.DerivedOnInvokedFunctionFinished(invokeId, success);
        }

        public void OnNavigation(string systemTag)
        {
            RefToDtmEventsListener.DerivedOnNavigation(systemTag); // <---- additional functions
        }

        public void OnOnlineStateChanged(string systemTag, bool onlineState)
        {
            RefToDtmEventsListener.DerivedOnOnlineStateChanged(systemTag, onlineState);
        }
        
        /// <summary>
        /// The modified notification goes out before the parameter-change notification, so
        /// listeners see the DTM flagged as modified before handling the change. SaveRequest
        /// reaches this method with an empty parameter.
        /// </summary>
        public void OnParameterChanged(string systemTag, string parameter)
        {
            // OnParameterChanged is called to enable the save icon on the toolbar.
            RefToDtmEventsListener.DerivedOnModifiedInDtm(systemTag);
            
            // Firing the event
            RefToDtmEventsListener.DerivedOnParameterChanged(systemTag, parameter); // <---- additional functions

        }
        
        public void OnPreparedToRelease(string systemTag)
        {
            RefToDtmEventsListener.DerivedOnPreparedToRelease(systemTag); 
        }

        public void OnPreparedToReleaseCommunication(string systemTag)
        {
            RefToDtmEventsListener.DerivedOnPreparedToReleaseCommunication(systemTag); 
        }

        public void OnPrint(string systemTag, string functionCall)
        {
            RefToDtmEventsListener.DerivedOnPrint(systemTag, functionCall); // <---- additional functions
        }

        public void OnProgress(string systemTag, string title, short percent, bool show)
        {
            RefToDtmEventsListener.DerivedOnProgress(systemTag, title, percent, show);
        }
        
        /// <summary>
        /// Explicit implementation for IDtmEvents. A caller holding an IDtmScanEvents reference
        /// reaches the other OnScanResponse, which calls DerivedFdt121OnScanResponse instead of
        /// DerivedFdt12OnScanResponse.
        /// </summary>
        void IDtmEvents.OnScanResponse(string invokeId, string response)
        {
            RefToDtmEventsListener.DerivedFdt12OnScanResponse(invokeId, response); 
        }

        public void OnUploadFinished(string invokeId, bool success)
        {
            RefToDtmEventsListener.DerivedOnUploadFinished(invokeId, success); 
        }

        public void OnStateChanged(string systemTag, string xmldoc)
        {
            RefToDtmEventsListener.DerivedOnStateChanged(systemTag, xmldoc); 
        }

        public bool CloseActiveXControlRequest(string invokeId)
        {
            // The ActiveX listener's answer is returned unchanged, and any exception from it
            // reaches the caller.
            return RefToDtmActiveXListener.DerivedCloseActiveXControlRequest(invokeId);
        }
        
        public bool OpenActiveXControlRequest(string systemTag, string functionCall)
        {
            return RefToDtmActiveXListener.DerivedOpenActiveXControlRequest(systemTag, functionCall);
        }

        public bool CloseChannelActiveXControlRequest(string invokeId)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                      this.LocalClassName, "CloseChannelActiveXControlRequest()");
            // Channel controls are closed the same way as device controls, because closing is
            // keyed only by invokeId.
            return this.CloseActiveXControlRequest(invokeId);
        }

        public bool OpenChannelActiveXControlRequest(string channelPath, string functionCall)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called - ChannelPath: {0}, \nFunctionCall: {1}", channelPath, functionCall),
                                      this.LocalClassName, "OpenChannelActiveXControlRequest()");
            try
            {
                // Converts the channel path to a system tag with GetSystemTagFromChannelPath, then
                // opens through the device-level request. Any exception from the conversion or
                // from the listener is logged and turned into false.
                string systemTag = FA.Fdt1Impl.CommonUtility.Utility.GetSystemTagFromChannelPath(channelPath);
                return this.OpenActiveXControlRequest(systemTag, functionCall);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                        string.Format("Failed to call OpenActiveXControlRequest: {0}, functionCall: {1}, exception: {2}",
                                       channelPath, functionCall, ex.Message),
                        this.LocalClassName, "OpenChannelActiveXControlRequest()");
            }

            return false;
        }


        public bool OpenDialogActiveXControlRequest(string systemTag, string functionCall)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called - systemTag : {0}, functionCall : {1}", systemTag, functionCall),
                                      this.LocalClassName, "OpenDialogActiveXControlRequest()");

            return RefToDtmActiveXListener.DerivedOpenDialogActiveXControlRequest(systemTag, functionCall);
        }

        public bool OpenDialogChannelActiveXControlRequest(string channelPath, string functionCall)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called - ChannelPath: {0}, \nFunctionCall: {1}", channelPath, functionCall),
                                      this.LocalClassName, "OpenDialogChannelActiveXControlRequest()");
            try
            {
                // Same conversion and error handling as OpenChannelActiveXControlRequest, but
                // routed to the dialog variant of the listener call.
                string systemTag = FA.Fdt1Impl.CommonUtility.Utility.GetSystemTagFromChannelPath(channelPath);
                return this.OpenDialogActiveXControlRequest(systemTag, functionCall);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error,
                        string.Format("Failed to call OpenActiveXControlRequest: {0}, functionCall: {1}, exception: {2}",
                                       channelPath, functionCall ,ex.Message),
                        this.LocalClassName, "OpenDialogChannelActiveXControlRequest()");
            }
            return false;
        }



        public string GetInstanceRelatedPath(string systemTag)
        {
            string functionName = "GetInstanceRelatedPath";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
            // Always empty, because no instance-specific folder is provided.
            return string.Empty;
        }

        public string GetProjectRelatedPath(string systemTag)
        {
            string functionName = "GetProjectRelatedPath";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
            // Always empty, because no project-specific folder is provided.
            return string.Empty; 
        }

        #endregion

        #region IDtmAuditTrailEvents Members

        public void OnAuditTrailEvent(string systemTag, string logEntry)
        {
            // The <UNKNOWN> substitution applies only to the trace text. The listener still
            // receives the original logEntry, even when it is null or empty.
            string logEntryToDisplay = (string.IsNullOrEmpty(logEntry)) ? "<UNKNOWN>" : logEntry;
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called by systemTag: {0} and logEntry: {1}", systemTag, logEntryToDisplay),
                                      this.LocalClassName, "OnAuditTrailEvent()");

            RefToAudittrialListener.DerivedOnAuditTrailEvent(systemTag, logEntry);
        }

        public bool OnEndTransaction(string systemTag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called by systemTag: {0}", systemTag),
                                      this.LocalClassName, "OnEndTransaction()");

            // The end-of-transaction result comes from the audit-trail listener unchanged.
            return RefToAudittrialListener.DerivedOnEndTransaction(systemTag);
        }

        public bool OnStartTransaction(string systemTag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called by systemTag: {0}", systemTag),
                                      this.LocalClassName, "OnStartTransaction()");

            // The start-of-transaction result comes from the audit-trail listener unchanged.
            return RefToAudittrialListener.DerivedOnStartTransaction(systemTag);
        }

        #endregion

        #region IFdtTopology Members

        public string CreateChild(string deviceType, string channelPath)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                    this.LocalClassName, "CreateChild()");
            // Child creation is not carried out: every request gets an empty string and nothing is
            // sent to the frame.
            return string.Empty;
            
        }

        public bool DeleteChild(string systemTag, string channelPath)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                    this.LocalClassName, "DeleteChild()");
            // Reports success without deleting anything or contacting the frame.
            return true;
        }

        /// <summary>
        /// Method used to Get the Chhild Nodes 
        /// </summary>
        /// <param name="systemTag">System Tag</param>
        /// <param name="channelPath">Channel Path</param>
        /// <returns>Child nodes in the form of Xml document</returns>
        public string GetChildNodes(string systemTag, string channelPath)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                   this.LocalClassName, "GetChildNodes()");

            string childNodesXml = string.Empty;
            // The child identifier is the second '/'-separated segment of channelPath, so "x/y/z"
            // gives "y". This runs before the try block, so a null path or one without '/' throws
            // to the caller instead of producing an empty list.
            string strChildSystemTag = channelPath.Split(new char[] { '/' })[1];

            // The list skeleton is built before the query so that the finally block can always
            // serialize a well-formed document, even one with no entries.
            DTMSystemTagListSchema.FDT systemTagListObject = new DTMSystemTagListSchema.FDT();
            systemTagListObject.DtmChildList = new DTMSystemTagListSchema.DtmChildList();
            systemTagListObject.DtmChildList.DtmSystemTagList = new DTMSystemTagListSchema.DtmSystemTagList();
            try
            {
                if (this.FdtEventsListener != null)
                {
                    // new Guid(systemTag) throws FormatException for a non-GUID string. The catch
                    // below logs it, and an empty child list is returned.
                    Fdt.Frame.ChildTopologyNodes topologyNodes = this.FdtEventsListener.FrameEvents.TopologyEventsListener.GetChildNodes(
                                                                           new Fdt.Communication.ChannelReference(new Guid(systemTag), strChildSystemTag));
                    if (topologyNodes != null && topologyNodes.TopologyNodes != null)
                    {
                        // The array is sized to the node count. A null node leaves a null slot at
                        // its position instead of shifting later entries forward.
                        systemTagListObject.DtmChildList.DtmSystemTagList.DtmSystemTag = new DTMSystemTagListSchema.DtmSystemTag[topologyNodes.TopologyNodes.Count];
                        for (int index = 0; index < topologyNodes.TopologyNodes.Count; index++)
                        {
                            if (topologyNodes.TopologyNodes[index] != null)
                            {
                                systemTagListObject.DtmChildList.DtmSystemTagList.DtmSystemTag[index] = new DTMSystemTagListSchema.DtmSystemTag
                                {
                                    systemTag = topologyNodes.TopologyNodes[index].DtmSystemTag.ToString()
                                };
                            }
                        }
                    }
                }               
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Error in child nodes xml: {0}\n, Exception Message: {1}", childNodesXml, ex.Message), string.Empty, string.Empty);
            }
            finally
            {
                // Serialization runs in finally, so the reply reflects whatever had been filled in
                // before any failure.
                childNodesXml = FDT.Fdt1DataTypeUtility.SerializeToXml(systemTagListObject);
            }
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended: childNodesXml = {0}", childNodesXml),
                                  this.LocalClassName, "GetChildNodes()");
            return childNodesXml;
        }

        /// <summary>
        /// Method used to Get the DTM using the System Tag
        /// </summary>
        /// <param name="systemTag"> System Tag</param>
        /// <returns>DTM object</returns>
        public IDtm GetDtmForSystemTag(string systemTag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called: Get DTM for \nSystemTag: {0}", systemTag),
                                   this.LocalClassName, "GetDtmForSystemTag()");
            object dtmProxy = null;
            try
            {
                // EndGetDtm is called straight after BeginGetDtm, so this blocks until the frame
                // has resolved the DTM. This container's own DtmSystemTag is passed along with the
                // requested tag.
                IAsyncResult getAsyncResult = this.FdtEventsListener.FrameEvents.TopologyEventsListener.BeginGetDtm(this.DtmSystemTag, new Guid(systemTag), null, null);
                dtmProxy = this.FdtEventsListener.FrameEvents.TopologyEventsListener.EndGetDtm(getAsyncResult);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Failed to get DTM for \nSystemTag: {0} with exception \n{1}", systemTag, ex.Message),
                                      this.LocalClassName, "GetDtmForSystemTag()");
                return null;
            }

            // Only an Fdt1DtmProxy can supply the IDtm. Any other object, or null, gives a null
            // result, which is logged before being returned.
            IDtm dtmComponent = (dtmProxy as Fdt1DtmProxy)?.GetDtm();
            if (dtmComponent == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("DTM object is NULL for \nSystemTag: {0}", systemTag),
                                   this.LocalClassName, "GetDtmForSystemTag()");
            }
            return dtmComponent;
        }

        /// <summary>
        /// Method used to Get the DTM Information List 
        /// </summary>
        /// <returns> List of DTM Information</returns>
        public string GetDtmInfoList()
        {
            StringBuilder dtmInfoListXmlData = new StringBuilder(); ;

            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                      this.LocalClassName, "GetDtmInfoList()");

            try
            {
                // The as cast yields null when the frame returns anything other than a
                // List<string>. A null or empty list produces an empty string rather than an empty
                // DtmInfoList document.
                List<string> dtmInfoList = this.FdtEventsListener.FrameEvents.TopologyEventsListener.GetDtmInfoList(this.DtmSystemTag) as List<string>;

                if (dtmInfoList != null && dtmInfoList.Count > 0)
                {
                    // The root element declares the fdt and dtmInfo prefixes once, and each item
                    // is rewritten below to use those prefixes instead of its own namespace
                    // declarations.
                    dtmInfoListXmlData.Append("<?xml version=\"1.0\"?>");
                    dtmInfoListXmlData.Append("<FDT xmlns=\"x-schema:DTMInfoListSchema.xml\" " +
                        "xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\" xmlns:dtmInfo=\"xschema:DTMInformationSchema.xml\">");
                    dtmInfoListXmlData.Append("<DtmInfoList>");
                    foreach (string dataItem in dtmInfoList)
                    {
                        // Each item is parsed and only its first child node is kept, dropping the
                        // item's outer element. This parse sits outside the inner try, so a parse
                        // failure is handled by the outer catch, which also ends the loop.
                        string data = XElement.Parse(dataItem).FirstNode.ToString();
                        try
                        {
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (data.Contains("<DtmInfo"))
                                {
                                    // Rewrites the default-namespace DtmInfo element to the
                                    // dtmInfo prefix declared on the root. Only this exact
                                    // opening-tag text is matched.
                                    data = data.Replace("<DtmInfo xmlns=\"x-schema:DTMInformationSchema.xml\">", "<dtmInfo:DtmInfo>");
                                    data = data.Replace("</DtmInfo>", "</dtmInfo:DtmInfo>");
                                }

                                if (data.Contains("<fdt:VersionInformation"))
                                {
                                    // Removes the item's own fdt namespace declaration, since the
                                    // root already declares that prefix.
                                    data = data.Replace("xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"", "");
                                }

                                if (data.Contains("<FDTVersion"))
                                {
                                    // Prefixes the FDTVersion opening tag with dtmInfo.
                                    data = data.Replace("<FDTVersion", "<dtmInfo:FDTVersion");
                                }

                                if (data.Contains("<DtmDeviceTypes>"))
                                {
                                    // For device-type lists, the fdt declaration is removed and
                                    // both DtmDeviceTypes tags are moved into the dtmInfo prefix.
                                    data = data.Replace("xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"", "");
                                    data = data.Replace("<DtmDeviceTypes>", "<dtmInfo:DtmDeviceTypes>");
                                    data = data.Replace("</DtmDeviceTypes>", "</dtmInfo:DtmDeviceTypes>");

                                }
                                dtmInfoListXmlData.Append(data);
                            }
                        }
                        catch (Exception)
                        {
                            // A failure while rewriting the text skips only this item, and the
                            // loop continues with the next one.
                            Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Error manipulating string {0}", data),
                                      this.LocalClassName, "GetDtmInfoList()");
                        }
                    }
                    dtmInfoListXmlData.Append("</DtmInfoList>");
                    dtmInfoListXmlData.Append("</FDT>");

                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, ex.Message,
                      this.LocalClassName, "GetDtmInfoList()");
            }
            return dtmInfoListXmlData.ToString();
        }

        /// <summary>
        /// Method used to Get the Parent Nodes
        /// </summary>
        /// <param name="systemTag">System Tag</param>
        /// <returns>Parent Nodes list in the form of an xml document</returns>
        public string GetParentNodes(string systemTag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called systemTag:{0}", systemTag),
                                    this.LocalClassName, "GetParentNodes()");

            string parentNodesXml = string.Empty;
            DTMSystemTagListSchema.FDT systemTagListObject = new DTMSystemTagListSchema.FDT();
            systemTagListObject.DtmParentList = new DTMSystemTagListSchema.DtmParentList();
            systemTagListObject.DtmParentList.DtmSystemTagList = new DTMSystemTagListSchema.DtmSystemTagList();

            try
            {
                if (this.FdtEventsListener != null)
                {
                    // Unlike GetChildNodes, the whole input conversion happens inside the try, so
                    // a malformed systemTag only yields an empty parent list.
                    Fdt.Frame.ParentTopologyNodes topologyNodes = this.FdtEventsListener.FrameEvents.TopologyEventsListener.GetParentNodes(new Guid(systemTag));
                    if (topologyNodes != null && topologyNodes.TopologyNodes != null)
                    {
                        // As with child nodes, a null topology node leaves a null slot at its
                        // index.
                        systemTagListObject.DtmParentList.DtmSystemTagList.DtmSystemTag = new DTMSystemTagListSchema.DtmSystemTag[topologyNodes.TopologyNodes.Count];
                        for (int index = 0; index < topologyNodes.TopologyNodes.Count; index++)
                        {
                            if (topologyNodes.TopologyNodes[index] != null)
                            {
                                systemTagListObject.DtmParentList.DtmSystemTagList.DtmSystemTag[index] = new DTMSystemTagListSchema.DtmSystemTag
                                {
                                    systemTag = topologyNodes.TopologyNodes[index].DtmSystemTag.ToString()
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Error in parent nodes xml: {0}\n, Exception Message: {1}", parentNodesXml, ex.Message), string.Empty, string.Empty);
            }
            finally
            {
                // Serialization runs in finally, so a failed query still returns a parent-list
                // document, empty or partly filled.
                parentNodesXml = FDT.Fdt1DataTypeUtility.SerializeToXml(systemTagListObject);
                Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Parent nodes xml: {0}", parentNodesXml), string.Empty, string.Empty);
            }
            return parentNodesXml;
        }

        public bool MoveChild(string systemTag, string destinationchannelPath)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                    this.LocalClassName, "MoveChild()");
            // Moving children is refused: every request returns false.
            return false;
        }

        public bool ReleaseDtmForSystemTag(string systemTag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                    this.LocalClassName, "ReleaseDtmForSystemTag()");
            // Reports the release as successful without releasing anything or contacting the
            // frame.
            return true;
        }

        public void OnScanHardwareResponse(string invokeId, string response)
        {
            // Only traces the call, and the response is not forwarded anywhere.
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function called"),
                                    this.LocalClassName, "OnScanHardwareResponse()");
        }
        #endregion

        #region IDtmScanEvents Members
        void IDtmScanEvents.OnScanResponse(string invokeId, string response)
        {
            // Explicit IDtmScanEvents implementation routed to DerivedFdt121OnScanResponse. It is
            // kept separate from the IDtmEvents version so that each interface reaches its own
            // listener method.
            RefToDtmEventsListener.DerivedFdt121OnScanResponse(invokeId, response); 
        }
        #endregion

        #region IFdt1Container Members

        public void OnDeviceItemListChanged(string systemTag)
        {
            string functionName = "OnDeviceItemListChanged";
            // Device item list changes are only traced, and nothing is forwarded to the listeners.
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
        }

        public void OnItemListResponse(string invokeId, string response)
        {
            string functionName = "OnItemListResponse";
            // Item list, read and write responses are only traced. Their response strings are
            // logged in full but never parsed or forwarded.
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with InvokeId : {0}, Response : {1}", invokeId, response), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
        }

        public void OnReadResponse(string invokeId, string response)
        {
            string functionName = "OnReadResponse";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with InvokeId : {0}, Response : {1}", invokeId, response), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
        }

        public void OnWriteResponse(string invokeId, string response)
        {
            string functionName = "OnWriteResponse";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with InvokeId : {0}, Response : {1}", invokeId, response), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
        }

        public void OnInstanceItemListChanged(string systemTag)
        {
            string functionName = "OnInstanceItemListChanged";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}", systemTag), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);
        }

        public bool OnAddedRedundantChild(string systemTag, string channelPath)
        {
            string functionName = "OnAddedRedundantChild";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}, ChannelPath : {1}", systemTag, channelPath), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);

            // Redundant children are refused: both the add and the remove notifications return
            // false.
            return false;
        }

        public bool OnRemovedRedundantChild(string systemTag, string channelPath)
        {
            string functionName = "OnRemovedRedundantChild";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function STARTED with SystemTag : {0}, ChannelPath : {1}", systemTag, channelPath), this.LocalClassName, functionName);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("EMPTY Implementation!!!"), this.LocalClassName, functionName);

            return false;
        }

        #endregion

        #region IDeviceAccess Members

        /// <summary>
        /// Returns the values stored by Initialize, which are null before it runs. The result is
        /// true in every case, so the return value does not show whether Initialize has been
        /// called.
        /// </summary>
        public bool GetDeviceInformation(out string deviceTag, out string deviceId)
        {
            string functionName = "GetDeviceInformation";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("IYDeviceAccess: Get Device Information: {0}", DtmSystemTag.ToString()), this.LocalClassName, functionName);

            deviceTag = this.DeviceTag;
            deviceId = this.DeviceId;
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("IYDeviceAccess - Returning DeviceTag: {0} DeviceId: {1}", deviceTag, deviceId), this.LocalClassName, functionName);

            return true;
        }

        /// <summary>
        /// Reports the ids stored by Initialize, which are zero before it runs, and always returns
        /// true. The two log lines print the same numbers, once read from the properties and once
        /// from the out parameters.
        /// </summary>
        public bool GetDeviceTypeInformation(out int manufacturerId, out int deviceTypeId, out int deviceRevision)
        {
            string functionName = "GetDeviceTypeInformation";
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("IYDeviceAccess - Get Device Type Information: {0}", DtmSystemTag.ToString()), this.LocalClassName, functionName);

            manufacturerId = this.ManufacturerId;
            deviceTypeId = this.DeviceTypeId;
            deviceRevision = this.DeviceRevision;
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("IYDeviceAccess - Returning ManufacturerId: {0} DeviceTypeId: {1} DeviceRevision: {2}", 
                                                                                   this.ManufacturerId.ToString(), this.DeviceTypeId.ToString(), this.DeviceRevision.ToString()), this.LocalClassName, functionName);

            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("IYDeviceAccess - Returning ManufacturerId: {0} DeviceTypeId: {1} DeviceRevision: {2}", 
                                                                    manufacturerId.ToString(), deviceTypeId.ToString(), deviceRevision.ToString()), this.LocalClassName, functionName);
            return true;
        }

        #endregion
    }
}
