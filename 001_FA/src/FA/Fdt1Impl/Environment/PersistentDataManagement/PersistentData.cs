using System;
using System.Collections.Generic;

namespace FA.Fdt1Impl.Environment.PersistentDataManagement
{
    /// <summary>
    /// A data set of a DTM instance (stream or property bag) kept by the <see cref="PersistentDataManager"/>.
    /// </summary>
    public abstract class PersistentData
    {
        #region Private Data Members
        private bool mIsMonitorDataState;
        #endregion

        #region Properties
        public Guid PersistentDataId { get; protected set; }

        public string DataRecordId { get; protected set; }

        public bool IsOnline { get; protected set; }

        public bool IsEditable { get; protected set; }

        public PersistentDataType PersistentType { get; protected set; }

        public PersistentDataState DataState { get; protected set; }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the state of the data while it is monitored.
        /// </summary>
        public void SetDataState(PersistentDataState dataState)
        {
            if (mIsMonitorDataState)
                DataState = dataState;
        }

        /// <summary>
        /// Starts or stops following the changes of the data state.
        /// </summary>
        public void MonitorDataState(bool isMonitorDataState)
        {
            mIsMonitorDataState = isMonitorDataState;
        }

        /// <summary>
        /// Gets the data as the persistent data items handed to the frame.
        /// </summary>
        public abstract List<PersistentDataItem> Serialize();

        /// <summary>
        /// Releases the data content.
        /// </summary>
        public abstract void Release();

        /// <summary>
        /// Empties the data content before the DTM saves into it.
        /// </summary>
        public abstract void PrepareSave();

        /// <summary>
        /// Whether the data set holds no data yet.
        /// </summary>
        public abstract bool IsNew();
        #endregion
    }
}
