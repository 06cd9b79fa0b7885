/*
 * Runs DTM functions for FDT 1.2. BeginExecuteCommand fills an ExecuteCommandFdtSequence and
 * starts it through the sequence manager, and CancelExecuteCommand and EndExecuteCommand reach the
 * same sequence through the Id of the returned AsyncResult. GetFunctions asks the DTM directly,
 * with no sequence.
 */
using System;
using FA.Fdt1Impl.CommonUtility;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt.Dtm.Functions;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLFunctionsService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtBLFunctionsServiceHandler : FdtServiceHandler, IFdtBLFunctionsService
    {
        #region Ctor
        public FdtBLFunctionsServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtBLFunctionsService members
        public IAsyncResult BeginExecuteCommand(string BLKey, int functionId, object parameters, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            ExecuteCommandFdtSequence sequence = SequenceManager.CreateSequence(typeof(ExecuteCommandFdtSequence)) as ExecuteCommandFdtSequence;
            sequence.BLKey = BLKey;
            sequence.FunctionId = functionId;
            // Only string parameters reach the sequence; any other object gives null input
            // parameters.
            sequence.InputParameters = parameters as string;
            sequence.Progress = progress;
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }

        public void CancelExecuteCommand(IAsyncResult asyncResult)
        {
            SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
        }

        public FunctionResult EndExecuteCommand(IAsyncResult asyncResult)
        {
            // A result that is not a FunctionResult comes back as null.
            return SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as FunctionResult;
        }

        public FunctionInfo GetFunctions(string BLKey)
        {
            // The DTM lists its functions for the operation state XML that FdtXmlUtility
            // generates, and DtmFunctionsTransformer turns that list into the frame's
            // FunctionInfo.
            return DtmFunctionsTransformer.CreateFunctionInfo(GetDtm(BLKey).GetFunctions(FdtXmlUtility.GenerateOperationStateXml()));
        }
        #endregion
    }
}
