/*
 * Wraps one FDT 1.2 DTM business-logic COM object and drives it from creation to release.
 * InstantiateDtm creates the object by CLSID, loads or initializes its persisted data, hands it
 * the frame environment, then sets user, language and dialog options and builds a channel
 * provider, moving mLifeCycleState through Initialized to Configured. SetCommunicationLink and
 * UnsetCommunicationLink move the state into and out of OpenedCommunicationObject, and ReleaseDtm
 * asks the DTM to prepare for deletion and release. The prepare-to-release steps finish
 * asynchronously: handlers subscribed in InstantiateDtm signal AutoResetEvents, and the release
 * methods wait on them for up to mTimeout milliseconds. Dispose and Uninitialize release the COM
 * wrapper itself.
 */
using System;
using System.Threading;
using Fdt.Dtm;
using FA.FdtImpl.Environment.BLManagement ;
using FA.FdtImpl.Environment.FrameObjectManagement;
using Jigfdt.Fdt100;
using Jigfdt.COMInterop;
using FDT;
using System.Runtime.InteropServices;
using FA.FdtFacilitation;
using FA.Fdt1Impl.Environment.PersistentDataManagement;
using FA.Fdt1Impl.DataTypes;
using FA.Fdt1Impl.CommonUtility;
using Welbetor.Fa.Config.Utility;

namespace FA.Fdt1Impl.Environment.BLManagement
{
    /// <summary>
    /// Represents a FDT 1.2 BL context.
    /// </summary>
    public class Fdt1BLContext : IDisposable
    {
        #region Private Member Variables
        /// <summary>
        /// The DTM business-logic object created in InstantiateDtm. It stays referenced after
        /// Uninitialize releases a COM wrapper, so calls through it fail from then on.
        /// </summary>
        private IDtm mDtm;
        /// <summary>
        /// Copied from the init info in InstantiateDtm. SetCommunicationLink refuses to connect
        /// while it is false, which is also its value before instantiation.
        /// </summary>
        private bool mCanGoOnline;
        private DtmCategory mDtmCategory;
        /// <summary>
        /// Doubles as the instantiated marker. InstantiateDtm returns early whenever it is not
        /// Guid.Empty, and Uninitialize resets it so the context can be instantiated again. Its
        /// string form is also handed to the DTM as its system tag.
        /// </summary>
        private Guid mDtmSystemTag;
        /// <summary>
        /// Ordered lifecycle state. SetCommunicationLink and UnsetCommunicationLink compare it with
        /// &lt; and &gt;=, so they depend on the numeric order of the BLLifeCycleState values.
        /// </summary>
        private BLLifeCycleState mLifeCycleState;
        /// <summary>
        /// Null until InstantiateDtm finds channels on the DTM. GetChannelProvider returns it
        /// unchanged, so callers see null for catalog-building instances and for DTMs without
        /// channels.
        /// </summary>
        private IChannelProvider mChannelProvider;
        private bool mIsDisposed;
        /// <summary>
        /// Auto-reset signals are set by the lifecycle event handlers, and each Set is consumed by
        /// one WaitOne. A set event stays signaled until a wait takes it, so a notification that
        /// arrives before the wait starts is not lost.
        /// </summary>
        private AutoResetEvent PrepareToReleaseEvent;
        private AutoResetEvent PrepareToDeleteEvent;
        /// <summary>
        /// Set by the release-communication handler and waited on in UnsetCommunicationLink.
        /// </summary>
        private AutoResetEvent PrepareToReleaseCommunicationEvent;
        /// <summary>
        /// Wait limit in milliseconds for the release events, read from the ReleaseDtmTimeOut
        /// setting. The default of 60000 gives 60 seconds.
        /// </summary>
        private int mTimeout;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the DTM BL contained in this context
        /// </summary>
        public IDtm Dtm
        {
            // Null before InstantiateDtm. It is also null if the created object does not implement
            // IDtm, because it is assigned with an as cast.
            get { return mDtm; }
        }
        public PersistentDataType persistentDataType = PersistentDataType.Unknown;
        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// Constructs a Fdt1BLContext
        /// </summary>
        public Fdt1BLContext()
        {
            mCanGoOnline = false;
            mDtmSystemTag = Guid.Empty;
            mChannelProvider = null;
            // All three events start non-signaled, so a wait only succeeds after the matching
            // handler has called Set.
            PrepareToReleaseEvent = new AutoResetEvent(false);
            PrepareToDeleteEvent = new AutoResetEvent(false);
            PrepareToReleaseCommunicationEvent = new AutoResetEvent(false);
            mIsDisposed = false;
            // int.Parse throws FormatException if the configured value is not an integer, so a bad
            // setting makes construction fail. A value of -1 makes the later WaitOne calls wait
            // forever.
            mTimeout = int.Parse(ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("ReleaseDtmTimeOut","60000"));
        }

        /// <summary>
        /// Disposes this instance of Fdt1BLContext
        /// </summary>
        public void Dispose()
        {
            // Passing mIsDisposed lets the flag decide whether any work happens: the first call
            // runs Uninitialize and later calls return at once. A direct Uninitialize call also
            // sets the flag, so a Dispose after it does nothing.
            Dispose(mIsDisposed);
        }

        /// <summary>
        /// Disposes this instance of Fdt1BLContext
        /// </summary>
        /// <param name="IsDisposed">The flag indicating if it is already disposed.</param>
        protected virtual void Dispose(bool IsDisposed)
        {
            // This parameter means "already disposed", not the usual "disposing" flag, so true
            // skips all cleanup.
            if (IsDisposed)
            {
                return;
            }
            
            Uninitialize();
            
            // Uninitialize sets the flag only when its try block completes. This line therefore
            // marks the context disposed even when the COM release threw and was only logged.
            mIsDisposed = true;
        }

        #endregion Constructor/Destructor

        #region IFdtDTMBLContext members

        /// <summary>
        /// Initializes the context instance
        /// </summary>
        public void Initialize()
        {
            try
            {
                // This method only logs its start and end and sets up no state, so InstantiateDtm
                // does not depend on it being called first.
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function started"), "BLManagement.Fdt1BLContext", "Initialize()");
            }
            catch (Exception err)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("{0} on {1}:{2} -- {3}",
                    err.GetType().Name, err.Source, err.TargetSite, err.Message), "BLManagement.Fdt1BLContext", "Initialize()");
            }
            finally
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function ended"), "BLManagement.Fdt1BLContext", "Initialize()");
            }
        }

        /// <summary>
        /// Uninitializes the context instance
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                // release dtm manager objects
                IDtm dtm = mDtm;
                // Only a runtime-callable wrapper can go to FinalReleaseComObject; a managed IDtm
                // or a null DTM is left alone.
                if (dtm != null && dtm.GetType().IsCOMObject)
                {
                    // Drops the wrapper's reference count to zero in one call, however many
                    // references the runtime holds, which releases the underlying COM object. Any
                    // later use of mDtm or Dtm then throws InvalidComObjectException.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(dtm);
                }

                // Clearing the tag reopens the guard in InstantiateDtm, so a new DTM can be
                // instantiated into this context.
                mDtmSystemTag = Guid.Empty;
                mIsDisposed = true;
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed here, so Dispose never sees them.
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, err.Message + err.StackTrace, "BLManagement.Fdt1BLContext", "Uninitialize()");
            }
        }

        /// <summary>
        /// Instantiates the DTM that this context manages
        /// </summary>
        public void InstantiateDtm(Guid dtmSystemTag, DtmInitInfo dtmInitInfo)
        {
            try
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function started"), "BLManagement.Fdt1BLContext", "InstantiateDtm()");

                // This is an as cast. An init info of another type becomes null, and the first
                // member access below throws NullReferenceException, which the outer catch logs
                // and rethrows.
                Fdt1DtmInitInfo fdt1InitInfo = dtmInitInfo as Fdt1DtmInitInfo;

                // This guard makes a second call a logged no-op. The tag is assigned before any
                // DTM work, so a failed instantiation also blocks later calls until Uninitialize
                // clears it. A dtmSystemTag of Guid.Empty leaves the guard open.
                if (mDtmSystemTag != Guid.Empty)
                {
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("BLContext has already been instantiated."), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                    return;
                }

                mDtmSystemTag = dtmSystemTag;
                mCanGoOnline = fdt1InitInfo.BLInitInfo.CanGoOnline;
                mDtmCategory = fdt1InitInfo.BLInitInfo.DtmCategory;

                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Creating BL Object: UUID = {0}", fdt1InitInfo.DtmId), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                // DtmId serves as the CLSID. CreateBLObject throws FACreateDtmFailedException on
                // failure; this call sits outside the inner try, so the state is not set to
                // Released and mDtm is left untouched.
                object blObject = CreateBLObject(fdt1InitInfo.DtmId);
                mDtm = blObject as IDtm;
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("DTM Object is created."), "BLManagement.Fdt1BLContext", "InstantiateDtm()");

                try
                {
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Instantiating DTM BL"), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                    // Loads or initializes persisted data, then gives the DTM its environment.
                    // mLifeCycleState becomes Initialized only if both steps succeed.
                    InitBL(blObject as IDtm, fdt1InitInfo.BLInitInfo, fdt1InitInfo.InitXml, fdt1InitInfo);
                    mLifeCycleState = BLLifeCycleState.Initialized;
                    // Catalog-building instances stop after the environment step. They skip
                    // InitNew, Config, language and dialog setup and get no channel provider, yet
                    // still reach Configured below.
                    if (!dtmInitInfo.IsInstanceForCatalogBuilding)
                    {
                        InitBLWithInitXml(blObject as IDtm, fdt1InitInfo.BLInitInfo, fdt1InitInfo.InitXml, fdt1InitInfo);
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("DTM BL instantiated"), "BLManagement.Fdt1BLContext", "InstantiateDtm()");

                        mLifeCycleState = BLLifeCycleState.Initialized;

                        try
                        {
                            // If the DTM does not implement IDtmChannel, the as cast gives null
                            // and GetChannels throws NullReferenceException. The catch below logs
                            // that as a warning instead of failing the instantiation.
                            IFdtChannelCollection channelCollection = ((blObject as IDtm) as IDtmChannel).GetChannels();
                            if (channelCollection != null)
                            {
                                // Set the Channel Provider
                                mChannelProvider = new ChannelProviderContext(channelCollection);
                            }
                        }
                        catch (Exception e)
                        {
                            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning, String.Format("DTM BL has no channel: {0} on {1}:{2} -- {3}",
                                e.GetType().Name, e.Source, e.TargetSite, e.Message), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                        }

                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Channel Provider is set"), "BLManagement.Fdt1BLContext", "InstantiateDtm()");

                    }
                    // Reached by both catalog and normal instances once the steps above succeed.
                    mLifeCycleState = BLLifeCycleState.Configured;

                    // Register to life cycle events
                    try
                    {
                        // This subscription is what lets the wait in ReleaseDtm succeed. If it
                        // fails, only a warning is logged, and ReleaseDtm then waits the full
                        // mTimeout.
                        fdt1InitInfo.Fdt1DtmLifeCycleEvents.OnPrepareToReleaseEvent += new OnPrepareToReleaseEventHandler(Fdt1DtmLifeCycleEvents_OnPrepareToReleaseEvent);
                    }
                    catch (Exception e)
                    {
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning, String.Format("Failed to register to OnPrepareToReleaseEvent: {0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                    }
                    try
                    {
                        // This feeds the wait in UnsetCommunicationLink in the same way; without
                        // it that method times out and throws.
                        fdt1InitInfo.Fdt1DtmLifeCycleEvents.OnPrepareToReleaseCommunicationEvent += new OnPrepareToReleaseCommunicationEventHandler(Fdt1DtmLifeCycleEvents_OnPrepareToReleaseCommunicationEvent);
                    }
                    catch (Exception e)
                    {
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning, String.Format("Failed to register to OnPrepareToReleaseCommunicationEvent: {0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                    }
                }
                catch (Exception e)
                {
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Error on instantiating the DTM BL: {0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                    // Any failure inside this inner try marks the lifecycle Released while mDtm
                    // and mDtmSystemTag keep their values. The exception then reaches the outer
                    // catch, which logs it again at Error level and rethrows.
                    mLifeCycleState = BLLifeCycleState.Released;
                    throw;
                }
            }
            catch (Exception err)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("{0} on {1}:{2} -- {3}",
                    err.GetType().Name, err.Source, err.TargetSite, err.Message), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
                throw;
            }
            finally
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function ended"), "BLManagement.Fdt1BLContext", "InstantiateDtm()");
            }
        }

        /// <summary>
        /// Releases the DTM that this context manages
        /// </summary>
        public void ReleaseDtm(DtmReleaseInfo dtmReleaseInfo)
        {
            try
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function started"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");

                try
                {
                    bool bRetval = false;
                    // Dtm is null before InstantiateDtm, so the calls below would throw
                    // NullReferenceException; the finally below still marks the state Released.
                    IDtm dtm = Dtm;
                    // Delete preparation runs only for an Fdt1DtmReleaseInfo with IsDeleteRequired
                    // set. Any other release info, including null, skips it because of the
                    // short-circuit.
                    if (dtmReleaseInfo is Fdt1DtmReleaseInfo && (dtmReleaseInfo as Fdt1DtmReleaseInfo).IsDeleteRequired)
                    {
                        bRetval = dtm.PrepareToDelete();
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Prepare to delete is called"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                        if (!bRetval)
                        {
                            throw new FAException("Failed in PrepareToDelete()");
                        }
                    }

                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Prepare to delete successful"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");

                    // A false return means the DTM did not start releasing, and the method throws
                    // without waiting.
                    bRetval = dtm.PrepareToRelease();
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Prepare to release is called"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                    if (!bRetval)
                    {
                        throw new FAException("Failed in PrepareToRelease()");
                    }

                    // Waits for the DTM's prepared-to-release notification, routed through the
                    // handler registered in InstantiateDtm. A timeout is only logged and the
                    // method returns normally, so after mTimeout milliseconds (60000 by default)
                    // the caller carries on as if the DTM were released.
                    bRetval = PrepareToReleaseEvent.WaitOne(mTimeout);
                    if (!bRetval)
                    {
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("OnPreparedToRelease never received"), "", "");
                    }
                    else
                    {
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Prepare to release successful"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                    }

                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("DTM is released. Fdt1BLContext disposed."), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                }
                catch (Exception e)
                {
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Error on relesing the BL: {0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike, so a failed release still leaves the
                    // state Released. The COM wrapper itself is released only by Uninitialize or
                    // Dispose.
                    mLifeCycleState = BLLifeCycleState.Released;
                }
            }
            catch (Exception err)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("{0} on {1}:{2} -- {3}",
                    err.GetType().Name, err.Source, err.TargetSite, err.Message), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
                throw;
            }
            finally
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function ended"), "BLManagement.Fdt1BLContext", "ReleaseDtm()");
            }
        }

        /// <summary>
        /// Sets the communication object for the DTM instance
        /// </summary>
        /// <param name="connectInfo">The connection info</param>
        public void SetCommunicationLink(ConnectionInfo connectInfo)
        {
            try
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function started"), "BLManagement.Fdt1BLContext", "SetCommunicationLink()");

                // This check sits inside the try, so its exception is logged and then wrapped in
                // the outer FAException like every other failure here.
                if (!mCanGoOnline)
                {
                    throw new FAException(String.Format("BL with {0} system tag is not allowed to go online", mDtmSystemTag));
                }

                // Connects only while the state ranks below OpenedCommunicationObject, so a second
                // call while connected succeeds without doing anything. Example: from Configured
                // it calls SetCommunication and moves to OpenedCommunicationObject; from
                // OpenedCommunicationObject it skips the call.
                if (mLifeCycleState < BLLifeCycleState.OpenedCommunicationObject)
                {
                    // This is an as cast. A connection info that is not an Fdt1ConnectionInfo
                    // throws NullReferenceException here, which surfaces as the wrapped
                    // FAException.
                    bool result = Dtm.SetCommunication(
                        (connectInfo as Fdt1ConnectionInfo).RefToFdtCommunication);
                    if (!result)
                    {
                        throw new FAException("Failed to set the communication");
                    }
                    // Set only after the DTM accepts the link, so a false result or an exception
                    // leaves the state unchanged.
                    mLifeCycleState = BLLifeCycleState.OpenedCommunicationObject;
                }
            }
            catch (Exception e)
            {
               Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                    String.Format("Error on setting the communication: {0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message),
                    "BLManagement.Fdt1BLContext", "SetCommunicationLink()");

                // Callers get an FAException whose InnerException holds the original error.
                throw new FAException("Failed to set the communication of the BL", e);
            }
            finally
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function ended"), "BLManagement.Fdt1BLContext", "SetCommunicationLink()");
            }
        }

        /// <summary>
        /// Releases the communication object
        /// </summary>
        /// <param name="disconnectInfo">The disconnection info</param>
        public void UnsetCommunicationLink(DisconnectionInfo disconnectInfo)
        {
            try
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function started"), "BLManagement.Fdt1BLContext", "UnsetCommunicationLink()");

                // When the state ranks below OpenedCommunicationObject there is nothing to undo,
                // and the method only logs and returns.
                if (mLifeCycleState >= BLLifeCycleState.OpenedCommunicationObject)
                {
                    IDtm dtm = Dtm;
                    // The release runs as three ordered steps: request it, wait for the DTM's
                    // notification, then release. ReleaseCommunication is called only after the
                    // DTM has signalled that it is ready.
                    bool bRetval = dtm.PrepareToReleaseCommunication();

                    if (!bRetval)
                    {
                        throw new FAException(String.Format("Failed in PrepareToReleaseCommunication()"));
                    }
                    // Unlike in ReleaseDtm, a timeout here is an error. The state stays
                    // OpenedCommunicationObject, so a later call can retry the whole sequence.
                    bRetval = PrepareToReleaseCommunicationEvent.WaitOne(mTimeout);

                    if (!bRetval)
                    {
                        throw new FAException(String.Format("Timed out in PrepareToReleaseCommunication()"));
                    }
                    bRetval = dtm.ReleaseCommunication();
                    if (!bRetval)
                    {
                        throw new FAException(String.Format("Failed in ReleaseCommunication()"));
                    }
                    // Returning to Configured makes the next SetCommunicationLink call connect
                    // again.
                    mLifeCycleState = BLLifeCycleState.Configured;
                }
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Prepare to release successful"), "BLManagement.Fdt1BLContext", "UnsetCommunicationLink()");

            }
            catch (Exception e)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("{0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message),
                        "BLManagement.Fdt1BLContext", "UnsetCommunicationLink()");

                throw new FAException("Failed to prepare to release communication", e);
            }
            finally
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Function ended"), "BLManagement.Fdt1BLContext", "UnsetCommunicationLink()");
            }

        }

        public SupportedTransfer GetSupportedTransfer()
        {
            // The result stays NONE unless the DTM turns out to support online parameters.
            SupportedTransfer profiles = SupportedTransfer.FdtSupportedTransferNONE;

            try
            {
                // For a COM wrapper, the is test asks the object for the interface. A null Dtm
                // gives false, and any COM exception is swallowed below; both cases yield NONE.
                if (Dtm is IDtmOnlineParameter)
                {
                    //check for online parameter transfer
                    profiles = SupportedTransfer.FdtSupportedTransferOPT;
                }
            }
            catch
            {
                //noop
            }

            return profiles;
        }

        public IChannelProvider GetChannelProvider()
        {
            // Null until InstantiateDtm has built a provider from a non-null channel collection.
            return mChannelProvider;
        }

        public BLLifeCycleState GetLifeCycleState()
        {
            return mLifeCycleState;
        }
        #endregion IFdtDTMBLContext memebers

        #region Private methods
        /// <summary>
        /// Creates an instance of a DTM BL object
        /// </summary>
        private object CreateBLObject(Guid clsid)
        {
            object blObject = null;

            try
            {
                try
                {
                    // Resolves a type for the CLSID and activates it. A failure at either step
                    // ends in the catch below.
                    Type objType = Type.GetTypeFromCLSID(clsid, true);
                    blObject = Activator.CreateInstance(objType);
                  

                    if (blObject == null)
                    {
                        // This throw is caught by the inner catch just below, so it never leaves
                        // the method with this message.
                        throw new FACreateDtmFailedException(String.Format("Failed to load DTM: No such Guid: {0}", clsid.ToString()));
                    }
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("CoCreateInstance successful."), "BLManagement.Fdt1BLContext", "CreateBLObject()");
                }
                catch (Exception err)
                {
                    // Every failure is wrapped twice, first by the inner catch and then by the
                    // outer one. A caller sees a message such as "Failed to load DTM:
                    // CoCreateInstance failed: <original message>", and no InnerException is kept.
                    throw new FACreateDtmFailedException(string.Format("CoCreateInstance failed: {0}", err.Message));
                }
            }
            catch (Exception err)
            {
                throw new FACreateDtmFailedException(string.Format("Failed to load DTM: {0}", err.Message));
            }

            return blObject;
        }

        /// <summary>
        /// Initializes the BL
        /// </summary>
        private void InitBL(IDtm dtm, BLInitInfo initInfo, string initXml, Fdt1DtmInitInfo dtminitInfo)
        {
            // data part
            try
            {
                // Existing data is loaded only in DataInitialized mode. A null initInfo or any
                // other mode takes the new-instance path below.
                if (initInfo != null && initInfo.InitMode == BLInitMode.DataInitialized)
                {
                    // Stream persistence takes priority; loading a property bag is the fallback
                    // for DTMs without IPersistStreamInit.
                    if (dtm is UCOMIPersistStreamInit)
                    {
                        // The dataset must be the matching persistence kind. Otherwise the as cast
                        // gives null, DataContent throws NullReferenceException, and the catch
                        // below turns it into FADtmDataFailedException.
                        PersistentData _data = dtminitInfo.Dataset as PersistentDataStream;
                        UCOMIStream stream = (_data as PersistentDataStream).DataContent;

                        (dtm as UCOMIPersistStreamInit).Load(stream);
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                            String.Format("IDtm::UCOMIPersistStreamInit::Load(systemTag: {0}, stream{1})", mDtmSystemTag, stream), "BLManagement.Fdt1BLContext", "InitBL()");
                    }
                    else
                    {
                        // On this path the dataset must be a PersistentDataPropertyBag. A DTM that
                        // implements neither persistence interface makes the as cast null and
                        // fails the same way.
                        PersistentData _data = dtminitInfo.Dataset as PersistentDataPropertyBag;
                        UCOMIPropertyBag propertyBag = (_data as PersistentDataPropertyBag).DataContent;

                        (dtm as UCOMIPersistPropertyBag).Load(propertyBag, null);
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                            String.Format("IDtm::UCOMIPersistPropertyBag::Load(systemTag: {0}, pPropBag{1})", mDtmSystemTag, propertyBag), "BLManagement.Fdt1BLContext", "InitBL()");
                    }
                }
                else
                {   
                    // Tries IPersistStreamInit.InitNew first. If that throws, including the
                    // NullReferenceException from a DTM without the interface, the catch falls
                    // back to the property-bag InitNew; if that also fails, the outer catch raises
                    // FADtmDataFailedException.
                    try
                    {
                        (dtm as UCOMIPersistStreamInit).InitNew();
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                            String.Format("IDtm::IPersistStreamInit::InitNew(systemTag: {0})", mDtmSystemTag), "BLManagement.Fdt1BLContext", "InitBL()");
                    }
                    catch (Exception ec)
                    {
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning,
                            String.Format("IPersistStreamInit->InitNew Failed : {0}", ec.Message), "BLManagement.Fdt1BLContext", "InitBL()");   
                        (dtm as UCOMIPersistPropertyBag).InitNew();
                        Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                            String.Format("IDtm::UCOMIPersistPropertyBag::InitNew(systemTag: {0})", mDtmSystemTag), "BLManagement.Fdt1BLContext", "InitBL()");
                    }
                }
            }
            catch (Exception e)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error,
                        String.Format("IPersistPropertyBag->InitNew Failed : {0}", e.Message), "BLManagement.Fdt1BLContext", "InitBL()");
                // The data and environment steps have separate catches. Data failures surface as
                // FADtmDataFailedException, while environment failures keep their own type.
                throw new FADtmDataFailedException("DTM failed to initialize with the data", e);
            }
            // Environment part
            try
            {
                bool envFlag = true;
                // IDtm2 DTMs get Environment2 with an XML description of the frame's FDT version;
                // other DTMs get the plain Environment call.
                if (dtm is IDtm2)
                {
                    DTMEnvironmentSchema.FDT fdt = new DTMEnvironmentSchema.FDT();
                    fdt.FrameVersion = new DTMEnvironmentSchema.FrameVersion();
                    fdt.FrameVersion.FDTVersion = new DTMEnvironmentSchema.FDTVersion();

                    fdt.FrameVersion.FDTVersion.major = 1m;
                    fdt.FrameVersion.FDTVersion.minor = 2m;
                    fdt.FrameVersion.FDTVersion.releaseSpecified = true;
                    fdt.FrameVersion.FDTVersion.release = 1m;
                    fdt.FrameVersion.FDTVersion.buildSpecified = true;
                    fdt.FrameVersion.FDTVersion.build = 0m;

                    string fdt2Xml = Fdt1DataTypeUtility.SerializeToXml(fdt);

                    // The system tag is passed as its Guid string. A false return becomes an
                    // exception, so InstantiateDtm does not mark the DTM Initialized.
                    envFlag = (dtm as IDtm2).Environment2(mDtmSystemTag.ToString(), dtminitInfo.FdtContainer, fdt2Xml);
                    if (!envFlag)
                    {
                        throw new FAInstantiateDtmFailedException(String.Format("IDtm2:Environment2() failed: {0}", mDtmSystemTag.ToString()));
                    }

                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("IDtm2::Environment2(systemTag={0}", mDtmSystemTag), "BLManagement.Fdt1BLContext", "InitBL()");

                }
                else
                {
                    envFlag = dtm.Environment(mDtmSystemTag.ToString(), dtminitInfo.FdtContainer);
                    if (!envFlag)
                    {
                        throw new FAInstantiateDtmFailedException(String.Format("IDtm:Environment() failed: {0}", mDtmSystemTag.ToString()));
                    }

                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("IDtm::Environment(systemTag={0}", mDtmSystemTag), "BLManagement.Fdt1BLContext", "InitBL()");

                }
            }
            catch (Exception e)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error,
                    String.Format("Failed to instantiate DTM with exception {0}.", e.Message), "BLManagement.Fdt1BLContext", "InitBL()");
                // Rethrown unchanged, which keeps FAInstantiateDtmFailedException or whatever the
                // DTM call threw.
                throw;
            }
        }

        /// <summary>
        /// Initializes the BL with Init xml
        /// </summary>
        private void InitBLWithInitXml(IDtm dtm, BLInitInfo initInfo, string initXml, Fdt1DtmInitInfo dtminitInfo)
        {
            bool bRetVal = false;
            // InitNew with the init XML runs only in DataNotInitialized mode, so a DTM loaded from
            // persisted data is not reinitialized. Other modes go straight to Config.
            if (initInfo.InitMode == BLInitMode.DataNotInitialized)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, initXml, "BLManagement.Fdt1BLContext", "InitBL()");

                bRetVal = dtm.InitNew(initXml);
                if (!bRetVal)
                {
                    throw new FAInstantiateDtmFailedException(String.Format("IDtm:InitNew() failed: {0}", mDtmSystemTag.ToString()));
                }
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("initnew is successfull"), "BLManagement.Fdt1BLContext", "InitBL()");
            }

            // Config is mandatory and a false return aborts instantiation. The language and
            // private-dialog settings below only log a warning when they return false.
            string userInfo = FdtXmlUtility.GenerateUserInfoXml(initInfo.UserInfo);

            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("User info xml: {0}", userInfo), "BLManagement.Fdt1BLContext", "InitBL()");

            bRetVal = dtm.Config(userInfo);
            if (!bRetVal)
            {
                throw new FAInstantiateDtmFailedException(String.Format("IDtm:Config() failed: {0}", mDtmSystemTag.ToString()));
            }
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("IDtm::Config(systemTag={0}, userInfo={1})", mDtmSystemTag, userInfo), "BLManagement.Fdt1BLContext", "InitBL()");

            // LCID used when the configured language cannot be resolved.
            int language = 1033; //English is default language

            try
            {
                // GetCultureInfo throws for a value it cannot resolve, which leaves the 1033
                // default; otherwise the culture's LCID replaces it.
                System.Globalization.CultureInfo currentCulture = System.Globalization.CultureInfo.GetCultureInfo(initInfo.Language);
                if (currentCulture != null)
                {
                    Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Language is {0}", language.ToString()), "BLManagement.Fdt1BLContext", "InitBL()");
                    language = currentCulture.LCID;
                }
            }
            catch(Exception err)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Error, String.Format("Failed to get culture IetfLanguageTag, exception: {0}", err.Message), "BLManagement.Fdt1BLContext", "InitBL()");
            }

            bRetVal = dtm.SetLanguage(language);
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("IDtm::SetLanguage(systemTag={0}, languageId={1})", mDtmSystemTag, language), "BLManagement.Fdt1BLContext", "InitBL()");
            
            if (!bRetVal)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning, String.Format("SetLanguage returns false"), "BLManagement.Fdt1BLContext", "InitBL()");
            }

            // Whether the DTM may open its own dialogs comes straight from the init info.
            bRetVal = dtm.PrivateDialogEnabled(initInfo.IsEnablePrivateDialog);

            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                String.Format("IDtm::PrivateDialogEnabled(systemTag={0}, initInfo.IsEnablePrivateDialog={1})", mDtmSystemTag, initInfo.IsEnablePrivateDialog), "BLManagement.Fdt1BLContext", "InitBL()");

            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification, String.Format("Private Dialog Enabled is set to {0}.", initInfo.IsEnablePrivateDialog.ToString()), "BLManagement.Fdt1BLContext", "InitBL()");

            if (!bRetVal)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Warning, String.Format("PrivateDialogEnabled returns false"), "BLManagement.Fdt1BLContext", "InitBL()");
            }
        }

        /// <summary>
        /// The systemTag argument is not compared with this context's tag. Each raise of the
        /// subscribed event sets the signal that ReleaseDtm waits on.
        /// </summary>
        private void Fdt1DtmLifeCycleEvents_OnPrepareToReleaseEvent(String systemTag)
        {
            PrepareToReleaseEvent.Set();
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                String.Format("Prepared to release event is set."), "BLManagement.Fdt1BLContext", "Fdt1DtmLifeCycleEvents_OnPrepareToReleaseEvent()");
        }

        /// <summary>
        /// The systemTag argument is not compared here either. Each raise sets the signal that
        /// releases the wait in UnsetCommunicationLink.
        /// </summary>
        private void Fdt1DtmLifeCycleEvents_OnPrepareToReleaseCommunicationEvent(string systemTag)
        {
            PrepareToReleaseCommunicationEvent.Set();
            Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.Notification,
                String.Format("Prepared to release event is set."), "BLManagement.Fdt1BLContext", "Fdt1DtmLifeCycleEvents_OnPrepareToReleaseCommunicationEvent()");
        }

        /// <summary>
        /// Maps a user level to a lowercase-first or capitalized FDT 1.x user-level string as
        /// listed; levels other than the three named cases fall back to "observer".
        /// </summary>
        private string ConvertToFdt1UserLevel(Fdt.UserInfo.UserLevel userLevel)
        {
            string fdtUserLevel = string.Empty;
            switch (userLevel)
            {
                case Fdt.UserInfo.UserLevel.Observer:
                    fdtUserLevel = "observer";
                    break;
                case Fdt.UserInfo.UserLevel.Expert:
                    fdtUserLevel = "Expert";
                    break;
                case Fdt.UserInfo.UserLevel.PlanningEngineer:
                    fdtUserLevel = "planningEngineer";
                    break;
                default:
                    fdtUserLevel = "observer";
                    break;
            }
            return fdtUserLevel;
        }
          #endregion Private methods
    }
}
