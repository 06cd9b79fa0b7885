using System;
using System.Collections.Generic;

using Fdt.Frame.Storage;

namespace FA.FdtImpl.Environment.DatasetManagement
{
    public interface IDatasetManagement
    {
        Guid CreateDataset(
            IBulkDataReader bulkDataReader,
            string datasetKey, 
            List<PersistentDataItem> dataContent, 
            string dataRecordId, 
            bool isOnline, 
            bool isEditable,
            Guid datasetFormatId,
            PersistentDataType type, 
		    string ProgID);

		/// <summary>
		/// Retrieves the Dataset object associated to the datasetId.
		/// </summary>
		/// <param name="datasetId"></param>
		/// <returns></returns>
		object GetDataset(Guid datasetId);

		/// <summary>
		/// Retrieves the list of PersistentDataItem associated to the datasetId.
		/// </summary>
		/// <param name="datasetId"></param>
		/// <returns></returns>
		List<PersistentDataItem> GetSerializedData(Guid datasetId);

		/// <summary>
		/// Removes the dataset from the registered dataset. This method is only called from
		/// the DataManagement.ReleaseDtm method.
		/// </summary>
		/// <param name="datasetId"></param>
		void RemoveDataset(Guid datasetId);

		/// <summary>
		/// Notify the DatasetManagement about the modification of the dataset data associated to the datasetId.
		/// </summary>
		/// <param name="datasetId"></param>
		void OnDatasetModified(Guid datasetId, PersistentDataState persistentDataState = PersistentDataState.Unsaved);

        /// <summary>
        /// Gets the current datasetstate based on the datasetId
        /// </summary>
        /// <param name="datasetId"></param>
        /// <returns>Current data state</returns>
        PersistentDataState GetDatasetState(Guid datasetId);

        /// <summary>
        /// Monitor the data state based on the given datasetId
        /// </summary>
        /// <param name="datasetId"></param>
        /// <param name="isMonitorDataState"></param>
        void MonitorDataState(Guid datasetId, bool isMonitorDataState);
	}
}
