/*
 * Serves BL comparison requests by running them as sequences through the sequence manager
 * inherited from FdtServiceHandler. BeginCompareOfflineData builds and configures an
 * OfflineComparisonSequence, starts it and returns its IAsyncResult. The Cancel and End methods
 * take that IAsyncResult, cast it to AsyncResult and use its Id to cancel the sequence or collect
 * its result. Online comparison is only partly handled: its Begin and End methods throw
 * NotImplementedException, while CancelCompareOnlineData cancels by Id exactly as the offline
 * variant does.
 */
using System;
using FA.FdtImpl.Services;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using FA.Fdt1Impl.SequenceManagement;
using Logging;
using FA.FdtImpl;
using Fdt.Dtm.Comparison;
using System.ServiceModel;

namespace FA.Fdt1Impl.Services
{
    internal class FdtBLDtmComparisonServiceHandler : FdtServiceHandler, IFdtBLComparisonService
    {
        #region Private Data Members ...
        private string CLASS_NAME;
        #endregion

        #region Constructors & Destructor ...
        public FdtBLDtmComparisonServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            // GetType returns the runtime type, so a subclass would store its own full name here.
            CLASS_NAME = this.GetType().FullName;
        }
        #endregion

        #region IFdtBLComparisonService Implementation ...
        public IAsyncResult BeginCompareOfflineData(string BLKey, IBulkDataReader bulkDataReader, PersistentDatasetInfo dataToBeCompared, Guid datasetFormatId, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The sequence is created through the manager, which assigns the SequenceId that
            // BeginSequence needs below. Its inputs are set before the sequence is started.
            OfflineComparisonSequence sequence = SequenceManager.CreateSequence(typeof(OfflineComparisonSequence)) as OfflineComparisonSequence;
            sequence.BLKey = BLKey;
            sequence.DataToBeCompared = dataToBeCompared;
            sequence.Progress = progress;
            sequence.DatasetFormatId = datasetFormatId;

            // The caller's callback and asyncState are passed straight through. The returned
            // IAsyncResult is what the Cancel and End methods expect back.
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }

        public IAsyncResult BeginCompareOnlineData(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            throw new NotImplementedException();
        }

        public void CancelCompareOfflineData(IAsyncResult asyncResult)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started"), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOfflineData()");
                // Requires the AsyncResult returned by the Begin method. Any other IAsyncResult
                // type makes the cast null, and the resulting exception is logged and rethrown.
                SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOfflineData()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOfflineData()");
            }
        }

        public void CancelCompareOnlineData(IAsyncResult asyncResult)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function started"), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOnlineData()");
                SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOnlineData()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, string.Format("Function ended"), "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "CancelCompareOnlineData()");
            }
        }

        /// <summary>
        /// Blocks or fails as EndSequenceWithResult does; any exception is logged and rethrown
        /// unchanged.
        /// </summary>
        public ComparisonResult EndCompareOfflineData(IAsyncResult asyncResult)
        {
            ComparisonResult compRes = null;

            try
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, "Function started", "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "EndCompareOfflineData()");

                // The `as` cast yields null when the sequence result is not a ComparisonResult, so
                // callers can receive null without an exception.
                compRes = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as ComparisonResult;
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.ErrorInf, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message), "FdtImpl.Services.FdtBLOnlineOperationServiceHandler", "EndCompareOfflineData()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.FunctionStart, "Function ended", "FdtImpl.Services.FdtBLDtmComparisonServiceHandler", "EndCompareOfflineData()");
            }

            return compRes;
        }

        public ComparisonResult EndCompareOnlineData(IAsyncResult asyncResult)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
