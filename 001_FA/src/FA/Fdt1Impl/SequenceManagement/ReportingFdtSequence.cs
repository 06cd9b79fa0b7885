/*
 * Gets a report from a loaded DTM that supports documentation, for the printable function named by
 * ReportId. The report string completes the cancellable sequence's async result. A missing DTM or
 * an empty report throws instead.
 */
using System;
using FA.Fdt1Impl.CommonUtility;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Generates a report of the DTM: the documentation its printable function gives.
    /// </summary>
    internal class ReportingFdtSequence : CancellableFdtSequence
    {
        #region C'tor
        public ReportingFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager) : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        public string BLKey { get; internal set; }

        public FAProgressCallback Progress { get; internal set; }

        /// <summary>
        /// Function id of the printable function whose report is generated.
        /// </summary>
        public int ReportId { get; internal set; }
        #endregion

        #region Protected Methods
        protected override void DoWork()
        {
            IDtmDocumentation documentation = Environment.BLManager.GetDtm(GetDtmSystemTag(BLKey)) as IDtmDocumentation;
            if (documentation == null)
            {
                throw new FAException(string.Format("No DTM with documentation is loaded for BLKey {0}", BLKey));
            }
            // The DTM gets an FDT function call XML built from ReportId and answers with the
            // report as a string.
            string report = documentation.GetDocumentation(FdtXmlUtility.GenerateFDTFunctionCallXml(ReportId));
            if (string.IsNullOrEmpty(report))
            {
                throw new FAException(string.Format("The DTM of BLKey {0} has no report {1}", BLKey, ReportId));
            }
            // A null or empty answer has already thrown above; otherwise the report completes the
            // async result.
            mAsyncResult.Complete(report);
        }
        #endregion
    }
}
