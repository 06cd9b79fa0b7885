/*
 * Loads a DTM instance for the business-logic key in BLKey, or does nothing if one is already
 * loaded under that key. PerformSyncRequest looks up the system tag mapped to BLKey and returns
 * early when the BL manager already holds a DTM for it. Otherwise it creates a dataset from the
 * persisted data, then a frame object under the tag, and builds BL and DTM init info. It then
 * saves the tag in the provider's map and instantiates the DTM. The properties are inputs that
 * must be set before the call. Any failure undoes the map entry, the dataset and the frame object
 * before the exception is rethrown.
 */
using FA.Fdt1Impl.CommonUtility;
using FA.Fdt1Impl.DataTypes;
using FA.Fdt1Impl.Environment;
using FA.Fdt1Impl.Environment.FrameObjectManagement;
using FA.FdtFacilitation.Exceptions;
using FA.FdtImpl;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Environment.FrameObjectManagement;
using FA.FrameCommon.SequenceManagement;
using Fdt;
using Fdt.Frame;
using Jigfdt.Fdt100;
using Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// This class defines the load instance sequence model.
    /// </summary>
    internal class LoadInstanceFdtSequence : FdtSequence
    {
        #region Fields
        /// <summary>
        /// Holds the runtime type's full name, which most log calls in PerformSyncRequest use as
        /// their source.
        /// </summary>
        private string CLASS_NAME = string.Empty;
        #endregion

        #region Constructors
        public LoadInstanceFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            // GetType returns the most derived type, so a subclass logs under its own name.
            CLASS_NAME = this.GetType().FullName;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Key under which the DTM system tag is looked up, saved and, on failure, removed in the
        /// provider's tag map.
        /// </summary>
        public string BLKey
        {
            get;

            internal set;
        }

        public PersistentDatasetInfo PersistentDataInstanceInfo
        {
            get;

            internal set;
        }

        /// <summary>
        /// When true, the DTM is initialised with CanGoOnline set to false.
        /// </summary>
        public bool IsHistory
        {
            get;

            internal set;
        }

        public InstanceInitInfo InitInstanceInfo
        {
            get;

            internal set;
        }

        public FAUserInfo UserInfo
        {
            get;

            internal set;
        }

        public IBulkDataReader BulkDataReader
        {
            get;

            internal set;
        }

        public string DtmDisplayLabel
        {
            get;

            internal set;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs synchronously and either returns early or leaves a DTM instantiated under a tag
        /// recorded for BLKey. On failure it rethrows after cleanup.
        /// </summary>
        public override void PerformSyncRequest()
        {
            Guid datasetId = Guid.Empty, DtmSystemTag = Guid.Empty;
            try
            {
                // The environment is cast to Fdt1ServiceProvider, so this sequence relies on that
                // provider type being the environment.
                DtmSystemTag = (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.GetDtmSystemTagFromBLKey(BLKey);
                if (DtmSystemTag != Guid.Empty)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("DtmSystemTag is in the map, DTM could have been loaded"), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");
                    object dtm = this.Environment.BLManager.GetDtm(DtmSystemTag);

                    // A DTM already exists for this tag, so nothing is created. If the tag is
                    // mapped but no DTM is found, the same tag is reused for a fresh load.
                    if (dtm != null)
                    {
                        return;
                    }
                }
                else
                {
                    // No tag is mapped yet, so a new one is generated. It is saved in the map only
                    // just before instantiation.
                    DtmSystemTag = Guid.NewGuid();
                }

                // Both values stay null when there is no persisted info or persisted data. A null
                // listData later selects the new-data init mode.
                List<PersistentDataItem> listData = PersistentDataInstanceInfo == null || PersistentDataInstanceInfo.PersistentData == null ? null : PersistentDataInstanceInfo.PersistentData.DataContent;
                string progId = PersistentDataInstanceInfo == null || PersistentDataInstanceInfo.PersistentData == null ? null : PersistentDataInstanceInfo.PersistentData.ProgId;
                Guid DataSetFormatId;
                PersistentDataType persistentDataType;
                try
                {
                    DataSetFormatId = Guid.Empty;
                    persistentDataType = PersistentDataType.Text;
                    if (InitInstanceInfo != null)
                    {
                        DataSetFormatId = InitInstanceInfo.DataSetFormatId;
                        persistentDataType = InitInstanceInfo.PersistentType;
                    }
                    // DatasetKey, DataRecordId and IsEditable are read straight from
                    // PersistentDataInstanceInfo, unlike the guarded reads above.
                    datasetId = this.Environment.DatasetManager.CreateDataset(null, PersistentDataInstanceInfo.DatasetKey, listData, PersistentDataInstanceInfo.DataRecordId, false, PersistentDataInstanceInfo.IsEditable, DataSetFormatId, persistentDataType, progId);
                }
                catch
                {
                    // Any failure from dataset creation is replaced by
                    // FACreateDatasetFailedException, and the original exception is not kept.
                    throw new FACreateDatasetFailedException(
                        string.Format("Error on creating the dataset for BLKey = {0}.", BLKey));
                }
                finally
                {
                    // This also runs on success, so a CreateDataset result of Guid.Empty counts as
                    // failure just like a thrown error.
                    if (datasetId == Guid.Empty)
                    {
                        throw new FACreateDatasetFailedException(
                             string.Format("Error on creating the dataset for BLKey = {0}.", BLKey));
                    }
                }

                // The frame object is created under the same tag that later keys the DTM in the BL
                // manager.
                object dtmContainer = this.Environment.FrameObjectManager.CreateFrameObject(DtmSystemTag, true, true, true, true, false, new Version(1, 2));

                // The container receives device identity only when DeviceInfo is present.
                // Otherwise it is left uninitialised here.
                if (InitInstanceInfo != null && InitInstanceInfo.DeviceInfo != null)
                {
                    (dtmContainer as FdtContainer).Initialize(
                         InitInstanceInfo.DeviceInfo.DeviceId,
                         InitInstanceInfo.DeviceInfo.DeviceTag,
                         InitInstanceInfo.DeviceInfo.ManufacturerId,
                         InitInstanceInfo.DeviceInfo.DeviceTypeId,
                         InitInstanceInfo.DeviceInfo.DeviceRevision);
                }

                BLInitInfo blInitInfo = new BLInitInfo();
                // UserInfo and InitInstanceInfo are read without null checks from here on.
                blInitInfo.UserInfo = new UserInfo(UserInfo.Name, Utility.ConvertToFdtUserLevel(UserInfo.Role), "FDT Project");
                blInitInfo.Language = InitInstanceInfo.Language;
                blInitInfo.IsEnablePrivateDialog = InitInstanceInfo.IsEnablePrivateDialog;
                blInitInfo.TypeId = InitInstanceInfo.TypeId;
                if (IsHistory == true)
                {
                    blInitInfo.CanGoOnline = false;
                }
                else
                {
                    blInitInfo.CanGoOnline = true;
                }
                blInitInfo.NewChildTopology = null;

                // New mode is chosen only with no data content and either no persisted info or an
                // empty DataRecordId. For example, null content with DataRecordId "" gives
                // DataNotInitialized, while non-null content gives DataInitialized.
                if (listData == null && (PersistentDataInstanceInfo == null || PersistentDataInstanceInfo.DataRecordId == string.Empty))
                {
                    Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Init new mode"), CLASS_NAME, "PerformSyncRequest()");
                    blInitInfo.InitMode = BLInitMode.DataNotInitialized;
                }
                else
                {
                    Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Load existing mode"), CLASS_NAME, "PerformSyncRequest()");
                    blInitInfo.InitMode = BLInitMode.DataInitialized;
                }
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Start generating init info"), CLASS_NAME, "PerformSyncRequest()");

                Fdt1DtmInitInfo dtmInitInfo = new Fdt1DtmInitInfo();
                dtmInitInfo.BLInitInfo = blInitInfo;
                dtmInitInfo.InitXml = InitInstanceInfo.InitXML;
                // DtmId is parsed from a string. A malformed value throws FormatException, which
                // reaches the cleanup catch below.
                dtmInitInfo.DtmId = new Guid(InitInstanceInfo.DtmId);
                // The frame object serves both as the container and as the lifecycle event sink
                // for the DTM.
                dtmInitInfo.FdtContainer = dtmContainer as IFdtContainer;
                dtmInitInfo.Fdt1DtmLifeCycleEvents = dtmContainer as IFdt1DtmLifeCycleEvents;
                dtmInitInfo.DatasetId = datasetId;
                dtmInitInfo.Dataset = this.Environment.DatasetManager.GetDataset(datasetId);
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("End generating init info"), CLASS_NAME, "PerformSyncRequest()");

                (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.SaveDtmSystemTag(BLKey, DtmSystemTag);
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("DtmSystemTag is saved in the map."), CLASS_NAME, "PerformSyncRequest()");

                // The tag is saved in the map before this call, so if instantiation throws, the
                // catch below removes the entry again.
                this.Environment.BLManager.InstantiateDtm(DtmSystemTag, dtmInitInfo);
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Dtm is instantiated"), CLASS_NAME, "PerformSyncRequest()");
            }
            catch (Exception e)
            {
                // Cleanup runs for failures at any step. It removes the map entry even when the
                // tag was found in the map at the start.
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Dtm instantiation failed"), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Exception:{0}", e.Message), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");
                (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.RemoveDtmSystemTag(BLKey);
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("DtmSystemTag is removed from the map for BLKey: {0}", BLKey), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");

                // Failures during cleanup are logged as a warning only, so the original exception
                // still propagates.
                try
                {
                    this.Environment.DatasetManager.RemoveDataset(datasetId);
                    Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("DatasetId is removed: {0}", datasetId.ToString()), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");
                    // The release shares a try block with RemoveDataset, so it is skipped if
                    // removing the dataset throws.
                    this.Environment.FrameObjectManager.ReleaseFrameObject(DtmSystemTag);
                }
                catch(Exception)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Warning, string.Format("Failed to remove dataset: {0}", datasetId.ToString()), "SequenceManagement.LoadInstanceFdtSequence", "PerformSyncRequest()");
                }
                // A bare throw rethrows the original exception with its stack trace.
                throw;
            }
        }
        #endregion
    }
}
