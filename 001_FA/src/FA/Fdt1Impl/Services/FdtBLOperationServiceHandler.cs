/*
 * Groups the operation services for FDT 1.2 DTM instances. The constructor creates the comparison,
 * data acquisition, functions, online operation and reporting handlers once, each with the same
 * environment and sequence manager, and exposes them as read-only properties. Progress cannot be
 * cancelled here, so CancelProgress only logs.
 */
using System;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Logging;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLOperationService"/> for an FDT environment v1.2: the operation
    /// services of the DTM instances.
    /// </summary>
    internal class FdtBLOperationServiceHandler : FdtServiceHandler, IFdtBLOperationService
    {
        #region Ctor
        public FdtBLOperationServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            // The sub-handlers share this handler's environment and sequence manager, so sequences
            // started through any of them live in one sequence manager.
            Comparison = new FdtBLDtmComparisonServiceHandler(env, sequenceManager);
            DataAcquisition = new FdtBLDataAcquisitionServiceHandler(env, sequenceManager);
            Functions = new FdtBLFunctionsServiceHandler(env, sequenceManager);
            OnlineOperation = new FdtBLOnlineOperationServiceHandler(env, sequenceManager);
            Reporting = new FdtBLReportingServiceHandler(env, sequenceManager);
        }
        #endregion

        #region IFdtBLOperationService members
        /// <summary>
        /// FDT 1.2 DTMs show their progress themselves and cannot be asked to cancel it: nothing is cancelled.
        /// </summary>
        public bool CancelProgress(string BLKey, Guid progressId)
        {
            Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("No progress cancelled, BLKey: {0}", BLKey), "FdtImpl.Services.FdtBLOperationServiceHandler", "CancelProgress()");
            // The result is false whatever BLKey and progressId were given.
            return false;
        }

        /// <summary>
        /// Set once in the constructor; the private setters keep callers from replacing a
        /// sub-handler.
        /// </summary>
        public IFdtBLComparisonService Comparison { get; private set; }

        public IFdtBLDataAcquisitionService DataAcquisition { get; private set; }

        public IFdtBLFunctionsService Functions { get; private set; }

        public IFdtBLOnlineOperationService OnlineOperation { get; private set; }

        public IFdtBLReportingService Reporting { get; private set; }
        #endregion
    }
}
