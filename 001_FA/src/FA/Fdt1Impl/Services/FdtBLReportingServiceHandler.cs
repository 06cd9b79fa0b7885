/*
 * Serves report requests for FDT 1.2 DTMs identified by BL key. Report generation runs as a
 * ReportingFdtSequence under the sequence manager and follows the Begin/End/Cancel async pattern:
 * End and Cancel take the IAsyncResult returned by Begin and find the sequence through its Id.
 * Listing the available reports skips the sequence manager: it asks the DTM for its functions XML
 * and transforms that XML into a ReportInfo.
 */
using System;
using Logging;

using FA.FrameCommon.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.Fdt1Impl.CommonUtility;

using Fdt.Dtm.Reporting;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLReportingService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtBLReportingServiceHandler : FdtServiceHandler, FA.FdtImpl.Services.IFdtBLReportingService
    {
        /// <summary>
        /// Class name used for logging purposes.
        /// </summary>
        public readonly string className = "FdtBLReportingServiceHandler";       
          
        #region Ctor

        /// <summary>
        /// Creates an instance of FdtBLReportingServiceHandler 
        /// </summary>
        /// <param name="env">The fdt environment instance.</param>
        /// <param name="sequenceManager">The sequence manager instance.</param>
        public FdtBLReportingServiceHandler(FA.FdtImpl.Environment.IFdtEnvironment env,
                                            ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion


        #region IFdtBLReportingService members

        /// <summary>
        /// The sequence stores only BLKey, progress and reportId; the IAsyncResult returned here is
        /// what EndGenerateReport and CancelGenerateReport expect.
        /// </summary>
        public IAsyncResult BeginGenerateReport(string BLKey, int reportId, Uri reportUri, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The sequence manager builds the sequence by type and assigns the SequenceId, which
            // identifies it in the later Begin, End and Cancel calls.
            SequenceManagement.ReportingFdtSequence fdtSeq = SequenceManager.CreateSequence(typeof(SequenceManagement.ReportingFdtSequence)) as SequenceManagement.ReportingFdtSequence;
            fdtSeq.BLKey = BLKey;
            fdtSeq.Progress = progress;
            fdtSeq.ReportId = reportId;

            return SequenceManager.BeginSequence(fdtSeq.SequenceId, callback, asyncState, false);
        }

        public void CancelGenerateReport(IAsyncResult asyncResult)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function started"), "FdtImpl.Services.FdtBLReportingServiceHandler", "CancelGenerateReport()");
                // The as-cast needs the IAsyncResult from BeginGenerateReport; any other object
                // gives null, and the resulting exception is logged and rethrown.
                SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, String.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "FdtImpl.Services.FdtBLReportingServiceHandler", "CancelGenerateReport()");
                // The bare throw keeps the original exception and its stack trace for the caller.
                throw; 
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function ended"), "FdtImpl.Services.FdtBLReportingServiceHandler", "CancelGenerateReport()");
            }
        }

        public object EndGenerateReport(IAsyncResult asyncResult)
        {
            string result = string.Empty;
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function started"), "FdtImpl.Services.FdtBLReportingServiceHandler", "EndGenerateReport()");
                // The sequence result is returned as its ToString() text, so this object-typed
                // method always hands back a string.
                result = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id).ToString();
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, String.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "FdtImpl.Services.FdtBLReportingServiceHandler", "EndGenerateReport()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function ended"), "FdtImpl.Services.FdtBLReportingServiceHandler", "EndGenerateReport()");
            }
            return result;
        }

        public Fdt.Dtm.Reporting.ReportInfo GetAvailableReports(string BLKey)
        {
            Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("{0}.GetAvailableReports -> Function Start", className), "", "");

            // Created first, so a failed lookup or transform returns an empty ReportInfo rather
            // than null.
            Fdt.Dtm.Reporting.ReportInfo availableReports = new Fdt.Dtm.Reporting.ReportInfo();

            try
            {
                Jigfdt.Fdt100.IDtm iDtmFunctions = Environment.BLManager.GetDtm(GetDtmSystemTag(BLKey)) as Jigfdt.Fdt100.IDtm;

                // Asks the DTM for its functions for the current operation state; the transformer
                // then extracts the reports from that XML.
                string availableReportsXML = iDtmFunctions.GetFunctions(FdtXmlUtility.GenerateOperationStateXml());

                Logger.LogInternalMessage(InternalLogCategory.DebugInfo, String.Format("Function XML from XML : {0}", availableReportsXML), "", "");

                availableReports = DtmFunctionsTransformer.CreateReportInfo(availableReportsXML);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a caller cannot tell a failed query from a DTM that
                // offers no reports.
                Logger.LogInternalMessage(InternalLogCategory.Warning, String.Format("{0} Inner Excecption {1}", ex.Message, ex.InnerException), "", "");
            }

            return availableReports;
        }
        #endregion
    }
}
