/*
 * Translates FDT 1.2 DTM callbacks, which identify a DTM by its system-tag GUID, into events on
 * IFdtSPDeviceInstanceEvents, which identify the device by its BL key. Initialize must run first,
 * with an environment that is an Fdt1ServiceProvider, because every tag-to-key lookup casts to
 * that type. Several handlers read back from the DTM through BLManager.GetDtm before forwarding:
 * its "FDT" parameter XML supplies the bus category or the storage and dataset states, and its
 * documentation supplies print content. A parameter change also notifies the parent DTM in the
 * communication topology, without waiting for it. Several handlers catch and log exceptions
 * instead of letting them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logging;
using Fdt;

using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FdtImpl.Events;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Receives the events raised by DTM or FDT environment for a device and
    /// forwards them to FdtDeviceInstance Events 
    /// </summary>
    public partial class BLEventsListener : FA.FdtImpl.Environment.BLManagement.IBLEvents 
    {
        /// <summary>
        /// Supplies BLManager, DatasetManager and BLInstanceInfoHelper; the BL-key helpers cast it
        /// to Fdt1ServiceProvider, so it has to be one.
        /// </summary>
        private FA.FdtImpl.Environment.IFdtEnvironment mEnv;
        /// <summary>
        /// Sink that receives each forwarded event, with the DTM system tag replaced by the BL key.
        /// </summary>
        private FA.FdtImpl.Events.IFdtSPDeviceInstanceEvents mFdtSPDeviceInstanceEvents;

        /// <summary>
        /// Constructor
        /// </summary>
        public BLEventsListener()
        {

        }
        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize(FA.FdtImpl.Environment.IFdtEnvironment env, FA.FdtImpl.Events.IFdtSPDeviceInstanceEvents events)
        {
            // Both fields are null until this runs and the handlers dereference them, so
            // Initialize has to come before the first event.
            mEnv = env;
            mFdtSPDeviceInstanceEvents = events;
        }

        #region IBLEvents Members

        /// <summary>
        /// Fires when the DTM's address has changed.
        ///<br />
        /// <p>This occurs when the end user changes the address of a device using the DTM's (user interface) hardware dialog controls.</p>
        ///<p>This event may be raised by a host proxy DTM on behalf of a Communication DTM, in response to OnNetworkDataInfoChanged. </p>
        /// <br />
        ///</summary>
        /// <param name ="childDtmSystemTag"> Unique identifier of the FdtSPDeviceInstance/DTM instance that initiated this event.</param>
        /// <param name="protocolId">Identifies the communication protocol that the parent's NetworkDataInfo object has changed. 
        /// For example, {2e677efd-6011-4ad9-9a4d-f97adfab48f0} identifies the PROFIBUS protocol. 
        /// If it is an empty GUID, then all of the protocols NetworkDataInfo have changed</param>
        /// <param name="changedDeviceAddresses">Identifies the changed devices Addresses. This is a list of IdReference objects,
        /// that contains the unique identifiers of the device addresses that were affected by the address change. </param>
        public void OnAddressInfoChanged(Guid childDtmSystemTag, Guid protocolId, FdtList<Fdt.IdReference> changedDeviceAddresses)
        {
            // Forwarded as the communication id; it is set only from the DTM's parameter XML and
            // stays empty when that XML has no device type.
            Guid guidcommunicationId = Guid.Empty;
            string sBlKey = GetBLKeyFromDtmSystemTag(childDtmSystemTag);
            // A null address list is replaced by an empty one, so the sink never receives null.
            FdtList<IdReference> changedDeviceAddressesList = changedDeviceAddresses ?? new FdtList<IdReference>();
            Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function Started System Tag {0}", childDtmSystemTag), "Fdt1Impl.Environment.BLEventsListener", "OnAddressInfoChanged()");
                   // An empty tag, or a DTM that is missing or is not an FDT 1.0 IDtm, ends the
                   // handler without forwarding anything.
                   if (childDtmSystemTag != Guid.Empty)
                   {
                       Jigfdt.Fdt100.IDtm dtm = mEnv.BLManager.GetDtm(childDtmSystemTag) as Jigfdt.Fdt100.IDtm;
                       if (dtm != null)
                       {
                           Jigfdt.Fdt100.IDtmParameter dtmParameters = dtm as Jigfdt.Fdt100.IDtmParameter;
                           // Reads the DTM's current parameters as XML; only the bus categories of
                           // its device type are used below.
                           string sCurrentXML = dtmParameters.GetParameters("FDT");
                           Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Parameter XML {0}", sCurrentXML), "Fdt1Impl.Environment.BLEventsListener", "OnAddressInfoChanged()");
                           try
                           {
                               DTMParameterSchema.FDT parameter = FDT.Fdt1DataTypeUtility.DeserializeFromXml<DTMParameterSchema.FDT>(sCurrentXML);
                               if (parameter != null && parameter.DtmDeviceType != null)
                               {
                                   // Only the first bus category is taken: a DTM that lists two
                                   // buses reports the protocol GUID of the first one.
                                   Welbetor.Fa.SharedUtility.ParseUtility.GuidTryParse(parameter.DtmDeviceType.BusCategories.BusCategory[0].busCategory, ref guidcommunicationId);
                               }
                               // Because this call is inside the try, a failure to deserialize the
                               // XML or to find a bus category skips forwarding and is only
                               // logged.
                               mFdtSPDeviceInstanceEvents.OnAddressInfoChanged(sBlKey, guidcommunicationId, changedDeviceAddressesList);
                           }
                           catch (Exception ex)
                           {
                               Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Failed to call OnAddressInfoChanged : {0}", ex.Message), "Fdt1Impl.Environment.BLEventsListener", "OnAddressInfoChanged()");
                           }
                       }
                   }
        }

        /// <summary>
        /// Returns null when the protocol string does not give a non-empty GUID or the transformer
        /// throws, so callers must handle null.
        /// </summary>
        internal Fdt.Dtm.Network.AddressInfo GetAddressInfoFromTransformer(string currentXML, string protocol)
        {
            Fdt.Dtm.Network.AddressInfo addressInfo = null;
            Guid protocolGuid = Guid.Empty;
            Welbetor.Fa.SharedUtility.ParseUtility.GuidTryParse(protocol, ref protocolGuid);
            try
            {
                if (protocolGuid != Guid.Empty)
                {
                    addressInfo = FA.FrameCommon.Utility.TransformerUtility.GetAddressInfoFromDtmParameter(currentXML, protocolGuid);
                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, ex.Message, "FA.Fdt1Impl.Services.FdtBLLifeCycleServiceHandler", "GetAddressInfoFromTransformer()");
            }

            return addressInfo;
        }

        public void OnFunctionsChanged(Guid dtmSystemTag, Fdt.Dtm.Functions.FunctionInfo functions)
        {
            // Forwarded unchanged, apart from mapping the DTM tag to its BL key.
            mFdtSPDeviceInstanceEvents.OnFunctionsChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), functions);
        }

        /// <summary>
        /// Fires when DTM goes from Dataset State to Non Dataset State.
        /// </summary>
        /// <param name="dtmSystemTag">DTM Guid</param>
        /// <param name="modifiedInDtm">Boolean</param>
        public void OnModifiedInDtmChanged(Guid dtmSystemTag, bool modifiedInDtm)
        {
            // Becomes the flag passed to the sink; it is true only when the DTM reports
            // storageState "transient", compared case-insensitively.
            bool bParamChanged = false;
            try
            {
                Jigfdt.Fdt100.IDtmParameter dtmParams = mEnv.BLManager.GetDtm(dtmSystemTag) as Jigfdt.Fdt100.IDtmParameter;
                string dtmParamsXML = dtmParams.GetParameters("FDT");
                DTMParameterSchema.FDT dtmPrmTmp = FDT.Fdt1DataTypeUtility.DeserializeFromXml<DTMParameterSchema.FDT>(dtmParamsXML);

                if (string.Compare(dtmPrmTmp.storageState, "transient", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    Logger.LogInternalMessage(InternalLogCategory.DebugInfo, string.Format("DTM storage state is transient, setting parameters changed flag to TRUE"), "BLEventsListener", "OnModifiedInDtmChanged");
                    bParamChanged = true;
                }

                // Looked up before the branch, so either dataset state is recorded against the
                // same dataset id.
                Guid datasetID = mEnv.BLManager.GetDatasetId(dtmSystemTag);
                // Only dataSetState "allDataLoaded" maps to AllDataLoaded; any other value, null
                // included, is recorded as AllDataModified.
                if (string.Compare(dtmPrmTmp.dataSetState, "allDataLoaded", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    Logger.LogInternalMessage(InternalLogCategory.DebugInfo, string.Format("DTM dataset state is allDataLoaded"), "BLEventsListener", "OnModifiedInDtmChanged");
                    mEnv.DatasetManager.OnDatasetModified(datasetID, PersistentDataState.AllDataLoaded);
                }
                else
                {
                    mEnv.DatasetManager.OnDatasetModified(datasetID, PersistentDataState.AllDataModified);
                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Failed to set dataset state: {0}", ex.Message), "BLEventsListener", "OnModifiedInDtmChanged");
            }

            // A separate try, so the client is notified even when reading the parameters or
            // updating the dataset failed; the flag is then false if the failure came before the
            // transient check.
            try
            {
                mFdtSPDeviceInstanceEvents.OnModifiedInDtmChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), bParamChanged);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Failed to notify client on Modified in DTM changed: {0}", ex.Message), "BLEventsListener", "OnModifiedInDtmChanged");
            }
        }

        public void OnPresentationOnlineStateChanged(Guid dtmSystemTag, Fdt.Dtm.OnlineState onlineState)
        {
            mFdtSPDeviceInstanceEvents.OnPresentationOnlineStateChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), onlineState);
        }

        public void OnParametersChanged(string systemTag, string parameter)
        {
            Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function called"), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");
            string sBLKey = string.Empty;
            string sBlkeyParent;
            Guid parentSystemTag = Guid.Empty;
            List<FA.FdtFacilitation.CommTopologyInfo> CommTopologyList;
            try
            {
                // systemTag must be a GUID string; otherwise the exception is logged below and the
                // sink is still called, with an empty BL key.
                sBLKey = (this.mEnv as Fdt1ServiceProvider).DtmSystemTagMap.GetBLKeyFromDtmSystemTag(new Guid(systemTag));
                sBlkeyParent = string.Empty;
                parentSystemTag = System.Guid.Empty;

                // The first entry of the parent list is treated as the parent.
                CommTopologyList = ((Fdt1ServiceProvider)this.mEnv).BLInstanceInfoHelper.GetParentInfo(sBLKey);
                if (null != CommTopologyList && CommTopologyList.Count > 0)
                {
                    sBlkeyParent = CommTopologyList[0].BLKey;

                    parentSystemTag = ((Fdt1ServiceProvider)this.mEnv).DtmSystemTagMap.GetDtmSystemTagFromBLKey(sBlkeyParent);
                    // An empty tag means the parent's BL key has no DTM in this layer's map, which
                    // the log below attributes to a parent under a different FDT version.
                    if (parentSystemTag != System.Guid.Empty)
                    {
                        Jigfdt.Fdt100.IDtm parentDevInstance = this.mEnv.BLManager.GetDtm(parentSystemTag) as Jigfdt.Fdt100.IDtm;
                        if (null != parentDevInstance)
                        {
                            Action action = null;

                            // The parent DTM can only be notified if it implements the IFdtEvents interface.
                            Jigfdt.Fdt100.IFdtEvents iParentFdtEvents = parentDevInstance as Jigfdt.Fdt100.IFdtEvents;
                            if (null != iParentFdtEvents)
                            {
                                action = new Action(() => 
                                {
                                    try
                                    {
                                        Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Calling OnChildParameterChanged to : {0} for child {1}", parentSystemTag.ToString(), systemTag), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");
                                        iParentFdtEvents.OnChildParameterChanged(systemTag);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.LogInternalMessage(InternalLogCategory.Warning, String.Format("Failed to call OnChildParameterChanged to {0} for child {1} with exception message : {2}", parentSystemTag.ToString(), systemTag, ex.Message), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");
                                    }
                                });
                                // Started with no callback and never ended, so this handler
                                // returns without waiting for the parent DTM; failures appear only
                                // in the log written inside the action.
                                action.BeginInvoke(null, null);
                            }
                        }
                    }
                    else
                    {
                        Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("ParentSystemTag of : {0} is empty, is parent in another impl layer (different FDT versions)?", systemTag), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");
                    }
                }
                else
                {
                    Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("There is no parent for : {0}", systemTag), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");

                }
                mEnv.BLInstanceInfoHelper.GetBLInstanceInfo(sBLKey);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Exception : {0}", ex.ToString()), "Fdt1Impl.Environment.BLEventsListener", "OnParameterChanged()");
            }
            // Outside the try, so the sink hears of the change even when the parent lookup or
            // notification failed, possibly with an empty BL key.
            mFdtSPDeviceInstanceEvents.OnParameterChanged(sBLKey, mEnv.BLInstanceInfoHelper.GetUniqueDeviceTag(sBLKey), parameter);

        }

        public void OnPrintChanged(string systemTag, string functionCall)
        {
            // Null or empty arguments drop the event silently.
            if (string.IsNullOrEmpty(systemTag) || string.IsNullOrEmpty(functionCall))
            {
                return;
            }

            // Outside the try: a systemTag that is not a GUID string makes the Guid constructor
            // throw to the caller.
            string sBlKey = GetBLKeyFromDtmSystemTag(new Guid(systemTag));
            try
            {
                Jigfdt.Fdt100.IDtmDocumentation docPortal = this.mEnv.BLManager.GetDtm(new Guid(systemTag)) as Jigfdt.Fdt100.IDtmDocumentation;
                // functionCall is passed to the DTM as it is, and the documentation text it
                // returns is forwarded as the print content.
                string strPrintInfo = docPortal.GetDocumentation(functionCall);

                mFdtSPDeviceInstanceEvents.OnPrint(sBlKey, strPrintInfo);
            }
            catch (Exception ex)
            {
                // Any failure to fetch or forward the documentation is logged as a warning, and no
                // print event is raised.
                Logger.LogInternalMessage(InternalLogCategory.Warning, ex.Message, "BLEventsListener", "OnPrint");
            }
        }

        #endregion

        /// <summary>
        /// Returns the BLKey for a given DTM System Tag
        /// </summary>
        private string GetBLKeyFromDtmSystemTag(Guid dtmSystemTag)
        {
            // The as-cast gives null for any other IFdtEnvironment, so both key helpers depend on
            // Initialize having received an Fdt1ServiceProvider.
            Fdt1ServiceProvider serviceProvider = mEnv as Fdt1ServiceProvider;

            return serviceProvider.DtmSystemTagMap.GetBLKeyFromDtmSystemTag(dtmSystemTag);
        }

        /// <summary>
        /// The reverse of GetBLKeyFromDtmSystemTag, available to derived classes.
        /// </summary>
        protected Guid GetDtmSystemTag(string strBLKey)
        {
            Fdt1ServiceProvider serviceProvider = mEnv as Fdt1ServiceProvider;

            return serviceProvider.DtmSystemTagMap.GetDtmSystemTagFromBLKey(strBLKey);
        }
    }
}
