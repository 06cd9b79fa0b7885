/*
 * Keeps one Fdt1BLContext per DTM system tag, plus a map from each system tag to the dataset id it
 * was instantiated with, and forwards per-DTM calls to the matching context. InstantiateDtm
 * creates and registers a context and its dataset mapping. The other per-tag methods look the
 * context up and, when none exists, log and return quietly or give a default. ReleaseDtm tears the
 * context down, drops both entries and reports whether any other tag still maps to the same
 * dataset. Uninitialize ends every context. The private helpers guard each dictionary by locking
 * on the dictionary itself.
 */
using System;
using System.Collections.Generic;
using FA.FdtImpl.Environment.BLManagement;
using Logging;
using System.Linq;

namespace FA.Fdt1Impl.Environment.BLManagement
{
    internal class Fdt1BLManager : IBLManagement
    {
        #region Private Data Members ...
        /// <summary>
        /// Contexts keyed by DTM system tag. Entries are added only after a successful
        /// InstantiateDtm, removed by ReleaseDtm and cleared by Uninitialize.
        /// </summary>
        private Dictionary<Guid, Fdt1BLContext> mBLDictionary;

        /// <summary>
        /// System tag to dataset id. Several tags may share one dataset id, which is why
        /// IsDatasetInUse searches the values rather than the keys.
        /// </summary>
        private Dictionary<Guid, Guid> mDatasetMapping;
        #endregion
        
        #region Constructors & Destructor ...
        public Fdt1BLManager()
        {
            mBLDictionary = new Dictionary<Guid, Fdt1BLContext>();
            mDatasetMapping = new Dictionary<Guid, Guid>();
        }
        #endregion

        #region Public Methods ...        
        #region IBLManagement Implementation ...
        /// <summary>
        /// Has no body; both dictionaries are ready once the constructor has run.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Uninitializes each registered context, then empties both maps, so the manager holds no
        /// DTMs afterwards.
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started"), "BLManagement.Fdt1BLManager", "Uninitialize()");

                foreach (KeyValuePair<Guid, Fdt1BLContext> kvp in this.mBLDictionary)
                {
                    // A failure in one context is logged here and the loop moves on, so the
                    // remaining contexts are still uninitialized.
                    try
                    {
                        kvp.Value.Uninitialize();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "Uninitialize()");
                    }
                }
                // Clearing happens after the loop because a Dictionary cannot be changed while it
                // is being enumerated.
                this.mBLDictionary.Clear();
                this.mDatasetMapping.Clear();

            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "Uninitialize()");
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "BLManagement.Fdt1BLManager", "Uninitialize()");
            }
        }

        /// <summary>
        /// The DTM is instantiated before anything is registered. If instantiation throws, neither
        /// map gains an entry, and the exception is logged and rethrown to the caller.
        /// </summary>
        public void InstantiateDtm(Guid dtmSystemTag, DtmInitInfo dtmInitInfo)
        {
            Fdt1BLContext blContext = new Fdt1BLContext();

            try
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started"), "BLManagement.Fdt1BLManager", "InstantiateDtm()");

                // The `as` cast gives null for any DtmInitInfo that is not the FDT1-specific type.
                FA.Fdt1Impl.DataTypes.Fdt1DtmInitInfo fdt1DtmInitInfo = dtmInitInfo as FA.Fdt1Impl.DataTypes.Fdt1DtmInitInfo;
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Instantiating DTM: dtmSystemTag = {0}", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "InstantiateDtm()");
                blContext.InstantiateDtm(dtmSystemTag, fdt1DtmInitInfo);

                // Both helpers ignore a tag that is already present. A second InstantiateDtm with
                // the same tag therefore keeps the first context and dataset id in the maps.
                AddBLContext(dtmSystemTag, blContext);
                MapBLToDataset(dtmSystemTag, fdt1DtmInitInfo.DatasetId);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "InstantiateDtm()");
                blContext = null;
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "BLManagement.Fdt1BLManager", "InstantiateDtm()");
            }
        }

        /// <summary>
        /// With no context for the tag, this only logs and returns. Errors from the context are
        /// logged and rethrown as FAException, with the tag in the message and the original
        /// exception as inner exception.
        /// </summary>
        public void SetCommunicationLink(Guid dtmSystemTag, ConnectionInfo connectInfo)
        {
            Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started: systemTag = {0}", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "SetCommunicationLink()");

            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);
            if (blContext == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("BLContext for SystemTag ({0}) is null", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "SetCommunicationLink()");
                return;
            }
            try
            {
                blContext.SetCommunicationLink(connectInfo);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("Error on Setting the communication of DTM: systemTag = {0} - {1} on {2}:{3} -- {4}", dtmSystemTag.ToString(), ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "SetCommunicationLink()");
                throw new FAException(string.Format("Error on Setting the communication of DTM: systemTag = {0}. See the inner exception for details.", dtmSystemTag.ToString()), ex);
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "BLManagement.Fdt1BLManager", "SetCommunicationLink()");
            }
        }

        /// <summary>
        /// Same shape as SetCommunicationLink: a missing context means a silent return, and a
        /// context error becomes an FAException wrapping the original.
        /// </summary>
        public void UnsetCommunicationLink(Guid dtmSystemTag, DisconnectionInfo disconnectInfo)
        {
            Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started: systemTag = {0}", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "UnsetCommunicationLink()");
            
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);
            if (blContext == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("BLContext for SystemTag ({0}) is null", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "UnsetCommunicationLink()");
                return;
            }
            try
            {
                blContext.UnsetCommunicationLink(disconnectInfo);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("Error on disconnecting the DTM: systemTag = {0} - {1} on {2}:{3} -- {4}", dtmSystemTag.ToString(), ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "UnsetCommunicationLink()");
                throw new FAException(string.Format("Error on disconnecting the DTM: systemTag = {0}. See the inner exception for details.", dtmSystemTag.ToString()), ex);
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "BLManagement.Fdt1BLManager", "UnsetCommunicationLink()");
            }
        }

        public void ReleaseDtm(Guid dtmSystemTag, DtmReleaseInfo dtmReleaseInfo, out bool isReleaseDataset, out Guid datasetId)
        {
            Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started: systemTag = {0}", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "ReleaseDtm()");

            // The out values are set first, so an unknown tag returns with isReleaseDataset true
            // and datasetId Guid.Empty.
            isReleaseDataset = true;
            datasetId = Guid.Empty;

            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);
            if (blContext == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("BLContext for SystemTag ({0}) is null", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "ReleaseDtm()");
                return;
            }
            try
            {
                // A release failure is only logged. The cleanup below still runs, so a tag that
                // had a context is always removed.
                blContext.ReleaseDtm(dtmReleaseInfo);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("Error on releasing the DTM: systemTag = {0} - {1} on {2}:{3} -- {4}", dtmSystemTag.ToString(), ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "BLManagement.Fdt1BLManager", "ReleaseDtm()");
            }

            blContext.Uninitialize();

            RemoveBLContext(dtmSystemTag);

            // The dataset id is read before this tag's mapping is removed. The removal has to come
            // before IsDatasetInUse so that the check sees only other DTMs. Example: tags A and B
            // both map to dataset D; releasing A removes A→D, B→D remains, so isReleaseDataset is
            // false; releasing B afterwards leaves nothing mapped to D and gives true.
            datasetId = GetDatasetId(dtmSystemTag);
            RemoveDatasetIdMapping(dtmSystemTag);
            
            if (IsDatasetInUse(datasetId))
            {
                isReleaseDataset = false;
            }
            else
            {
                isReleaseDataset = true;
            }
            
            Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "BLManagement.Fdt1BLManager", "ReleaseDtm()");
        }

        /// <summary>
        /// Returns the context's Dtm, or null when the tag has no context.
        /// </summary>
        public object GetDtm(Guid dtmSystemTag)
        {
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);
            if (blContext == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("BLContext for SystemTag ({0}) is null", dtmSystemTag.ToString()), "BLManagement.Fdt1BLManager", "GetDtm()");
                return null;
            }
            return blContext.Dtm;
        }

        /// <summary>
        /// Returns null for every tag.
        /// </summary>
        public System.Collections.Generic.List<Type> GetKnownTypes(Guid dtmSystemTag)
        {
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);

            return null;
        }

        public FADtmMessageTypes GetDtmMessageTypes(Guid dtmSystemTag)
        {
            return null;
        }

        public Fdt.Dtm.TypeInfo GetTypeInfo(Guid dtmSystemTag)
        {
            return null;
        }

        /// <summary>
        /// The null-conditional call returns null when the tag has no context.
        /// </summary>
        public IChannelProvider GetChannelProvider(Guid dtmSystemTag)
        {
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);

            return blContext?.GetChannelProvider();
        }

        public string GetAssemblyName(Guid dtmSystemTag)
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Returns Guid.Empty for a tag with no mapping, the same value ReleaseDtm reports for an
        /// unknown tag.
        /// </summary>
        public Guid GetDatasetId(Guid dtmSystemTag)
        {
            lock (this.mDatasetMapping)
            {
                Guid datasetId = Guid.Empty;

                if (!this.mDatasetMapping.TryGetValue(dtmSystemTag, out datasetId))
                    datasetId = Guid.Empty;

                return datasetId;
            }
        }

        /// <summary>
        /// An unknown tag reports FdtSupportedTransferNONE instead of failing.
        /// </summary>
        public Fdt.Dtm.SupportedTransfer GetSupportedTransfer(Guid dtmSystemTag)
        {
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);

            return blContext == null ? Fdt.Dtm.SupportedTransfer.FdtSupportedTransferNONE : blContext.GetSupportedTransfer();
        }

        /// <summary>
        /// A tag with no context reports NotInstantiated, so released tags and never-created tags
        /// look the same.
        /// </summary>
        public BLLifeCycleState GetBLContextLifeCycleState(Guid dtmSystemTag)
        {
            Fdt1BLContext blContext = GetBLContext(dtmSystemTag);
            BLLifeCycleState state = BLLifeCycleState.NotInstantiated;
            if (blContext != null)
            {
                state = blContext.GetLifeCycleState();
            }

            return state;
        }
        #endregion
        #endregion

        #region Private Methods ...
        /// <summary>
        /// The first mapping for a tag wins; later calls with the same tag leave it unchanged.
        /// </summary>
        private void MapBLToDataset(Guid dtmSystemTag, Guid datasetId)
        {
            lock (this.mDatasetMapping)
            {
                if (!this.mDatasetMapping.Keys.Contains(dtmSystemTag))
                {
                    this.mDatasetMapping.Add(dtmSystemTag, datasetId);
                }
            }
        }

        private void AddBLContext(Guid dtmSystemTag, Fdt1BLContext BLContext)
        {
            lock (this.mBLDictionary)
            {
                if (!this.mBLDictionary.Keys.Contains(dtmSystemTag))
                {
                    this.mBLDictionary.Add(dtmSystemTag, BLContext);
                }
            }
        }

        /// <summary>
        /// The lock covers only the lookup, so the returned context is used by callers outside the
        /// lock.
        /// </summary>
        private Fdt1BLContext GetBLContext(Guid dtmSystemTag)
        {
            Fdt1BLContext BLContext = null;

            lock (this.mBLDictionary)
            {
                this.mBLDictionary.TryGetValue(dtmSystemTag, out BLContext);
            }

            return BLContext;
        }

        private void RemoveBLContext(Guid dtmSystemTag)
        {
            lock (this.mBLDictionary)
            {
                if (this.mBLDictionary.Keys.Contains(dtmSystemTag))
                {
                    this.mBLDictionary.Remove(dtmSystemTag);
                }
            }
        }

        private void RemoveDatasetIdMapping(Guid dtmSystemTag)
        {
            lock (this.mDatasetMapping)
            {
                if (this.mDatasetMapping.Keys.Contains(dtmSystemTag))
                {
                    this.mDatasetMapping.Remove(dtmSystemTag);
                }
            }
        }

        /// <summary>
        /// Scans every value linearly; it is true when at least one remaining tag maps to this
        /// dataset id.
        /// </summary>
        private bool IsDatasetInUse(Guid datasetId)
        {
            lock (this.mDatasetMapping)
            {
                return this.mDatasetMapping.Values.Contains(datasetId);
            }
        }

        #endregion
    }
}
