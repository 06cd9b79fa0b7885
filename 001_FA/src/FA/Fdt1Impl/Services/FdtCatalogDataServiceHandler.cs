using System.Collections.Generic;
using FA.BLFrame.CatalogManagement;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtCatalogDataService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtCatalogDataServiceHandler : FdtServiceHandler, IFdtCatalogDataService
    {
        #region Ctor
        public FdtCatalogDataServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtCatalogDataService members
        /// <summary>
        /// Gets the catalogue data of the installed FDT 1.2 DTMs, by catalogue key.
        /// </summary>
        public Dictionary<string, CatalogData> GetCatalogData(CatalogData catalogData, FAProgressCallback progressCallback)
        {
            CatalogDataSequance sequence = SequenceManager.CreateSequence(typeof(CatalogDataSequance)) as CatalogDataSequance;
            sequence.progressCallback = progressCallback;
            return RunSequence(sequence) as Dictionary<string, CatalogData>;
        }
        #endregion
    }
}
