/*
 * Validates a process image for a DTM in the Begin/End pattern. BeginValidateProcessImage returns
 * an IAsyncResult, which EndValidateProcessImage turns into the bool result or
 * CancelValidateProcessImage uses to cancel.
 */
using System;

using Fdt;
using Fdt.Dtm.Channels;
using Fdt.Dtm.ProcessImage;

using FA.BLFrame.Environment.FdtProjectManagement;

namespace FA.FdtImpl.Environment.FrameObjectManagement
{
    public interface IFdtFrameProcessImageValidationEvents
    {
        IAsyncResult BeginValidateProcessImage(Guid dtmSystemTag,
			                                   ProcessImageInfo processImageInfo,
			                                   ProgressCallback progress,
			                                   AsyncCallback callback, 
			                                   object asyncState);
        bool EndValidateProcessImage(IAsyncResult asyncResult);
        void CancelValidateProcessImage(IAsyncResult asyncResult);
    }
}
