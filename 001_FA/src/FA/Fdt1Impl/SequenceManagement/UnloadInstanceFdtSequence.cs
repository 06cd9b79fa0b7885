using System;
using FA.Fdt1Impl.DataTypes;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Logging;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Unloads a DTM instance: the DTM released, then its data set (when no other instance uses it), its frame object
    /// and its system tag removed.
    /// </summary>
    internal class UnloadInstanceFdtSequence : FdtSequence
    {
        #region Constructors
        public UnloadInstanceFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        public string BLKey { get; internal set; }

        /// <summary>
        /// Whether the DTM instance is deleted, not only released.
        /// </summary>
        protected bool IsDeleteRequired { get; set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            if (dtmSystemTag == Guid.Empty)
            {
                throw new FAException(string.Format("No DTM is loaded for BLKey {0}", BLKey));
            }

            bool isReleaseDataset;
            Guid datasetId;
            this.Environment.BLManager.ReleaseDtm(dtmSystemTag, new Fdt1DtmReleaseInfo { IsDeleteRequired = IsDeleteRequired }, out isReleaseDataset, out datasetId);
            Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("Dtm is released: {0}", dtmSystemTag), "SequenceManagement.UnloadInstanceFdtSequence", "PerformSyncRequest()");
            if (isReleaseDataset)
            {
                this.Environment.DatasetManager.RemoveDataset(datasetId);
            }
            this.Environment.FrameObjectManager.ReleaseFrameObject(dtmSystemTag);
            (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.RemoveDtmSystemTag(BLKey);
        }
        #endregion
    }
}
