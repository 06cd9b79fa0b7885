using System;
using FA.Fdt1Impl.Environment.PersistentDataManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.COMInterop;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtPersistencyService"/> for an FDT environment v1.2: the data set
    /// of a DTM instance, saved by the DTM into its stream or property bag.
    /// </summary>
    internal class FdtPersistencyServiceHandler : FdtServiceHandler, IFdtPersistencyService
    {
        #region Ctor
        public FdtPersistencyServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtPersistencyService members
        /// <summary>
        /// Has the DTM save its data into its data set and gives the frame the data set and the DTM's parameters.
        /// </summary>
        public FAPersistentData GetPersistentData(string strBLKey)
        {
            Guid datasetId = GetDatasetId(strBLKey);
            PersistentData persistentData = Environment.DatasetManager.GetDataset(datasetId) as PersistentData;
            object dtm = GetDtm(strBLKey);
            persistentData.PrepareSave();
            if (persistentData is PersistentDataStream)
            {
                (dtm as UCOMIPersistStreamInit).Save((persistentData as PersistentDataStream).DataContent, true);
            }
            else
            {
                (dtm as UCOMIPersistPropertyBag).Save((persistentData as PersistentDataPropertyBag).DataContent, true, true);
            }
            return new FAPersistentData
            {
                DataContent = Environment.DatasetManager.GetSerializedData(datasetId),
                DtmParameters = (dtm as Jigfdt.Fdt100.IDtmParameter).GetParameters("FDT")
            };
        }

        public PersistentDataState GetPersistentDataState(string strBLKey)
        {
            return Environment.DatasetManager.GetDatasetState(GetDatasetId(strBLKey));
        }

        public void MonitorDataState(string strBLKey, bool isMonitorDataState)
        {
            Environment.DatasetManager.MonitorDataState(GetDatasetId(strBLKey), isMonitorDataState);
        }
        #endregion

        private Guid GetDatasetId(string strBLKey)
        {
            Guid datasetId = Environment.BLManager.GetDatasetId(GetDtmSystemTag(strBLKey));
            if (datasetId == Guid.Empty)
            {
                throw new FAException(string.Format("No data set is loaded for BLKey {0}", strBLKey));
            }
            return datasetId;
        }
    }
}
