/*
 * Serves device data reads for FDT 1.2 DTMs by running a GetDatafromDtmFdtSequence through the
 * shared sequence manager. BeginReadData builds one command request per read request and starts
 * the sequence. CancelReadData and EndReadData find the same sequence again by the Id held in the
 * returned AsyncResult, and EndReadData turns the sequence's response back into one ResponseInfo
 * per command. The data-info and write members only throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FA.Fdt1Impl.DataTypes;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt;
using Fdt.Dtm.DataAccess;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLDataAcquisitionService"/> for an FDT environment v1.2: data are
    /// read from the device as the answers to its protocol's commands (the request's id is the command number).
    /// FDT 1.2 describes no data items and no writes, so those calls are not supported.
    /// </summary>
    internal class FdtBLDataAcquisitionServiceHandler : FdtServiceHandler, IFdtBLDataAcquisitionService
    {
        #region Ctor
        public FdtBLDataAcquisitionServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtBLDataAcquisitionService members
        public IAsyncResult BeginGetDataInfo(string BLKey, FADataAcquisitionType dataAcquisitionType, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException("FDT 1.2 DTMs describe no data items.");
        }

        public IAsyncResult BeginReadData(string BLKey, FADataAcquisitionType dataAcquisitionType, FdtList<ReadRequest> request, FAProgressCallback<FdtList<ResponseInfo>> progress, AsyncCallback callback, object asyncState)
        {
            // The sequence manager creates and holds the sequence; the handler only fills in its
            // inputs before starting it by its SequenceId.
            GetDatafromDtmFdtSequence sequence = SequenceManager.CreateSequence(typeof(GetDatafromDtmFdtSequence)) as GetDatafromDtmFdtSequence;
            sequence.BLKey = BLKey;
            // Each read request's Id becomes a command number, so reading ids 1 and 3 asks the
            // device for the answers to commands 1 and 3, one request each.
            sequence.Requests = request.Select(item => new Fdt1GetDataRequest { CommandNumber = item.Id }).ToList();
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }

        public IAsyncResult BeginWriteData(string BLKey, FADataAcquisitionType dataAcquisitionType, FdtList<WriteRequest> request, FAProgressCallback<FdtList<ResponseInfo>> progress, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException("FDT 1.2 gives the frame no writes of device data.");
        }

        public void CancelGetDataInfo(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 DTMs describe no data items.");
        }

        public void CancelReadData(IAsyncResult asyncResult)
        {
            // The IAsyncResult must be the AsyncResult that BeginReadData returned, as its Id
            // names the sequence to cancel.
            SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
        }

        public void CancelWriteData(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 gives the frame no writes of device data.");
        }

        public DataInfo EndGetDataInfo(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 DTMs describe no data items.");
        }

        /// <summary>
        /// Gets the device's answer to each command read: its data bytes, and the answer's XML.
        /// </summary>
        public FdtList<ResponseInfo> EndReadData(IAsyncResult asyncResult)
        {
            // Ends the sequence named by the AsyncResult's Id and takes its result as the response
            // of the command reads.
            Fdt1GetDataResponse response = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as Fdt1GetDataResponse;
            // Each entry of Commands becomes one ResponseInfo, with its key as Id and its value as
            // Value, so the caller matches answers to its requests by command number.
            return new FdtList<ResponseInfo>(response.Commands.Select(command => new ResponseInfo { Id = command.Key, Value = command.Value }).ToArray());
        }

        public FdtList<ResponseInfo> EndWriteData(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("FDT 1.2 gives the frame no writes of device data.");
        }
        #endregion
    }
}
