/*
 * Answers each frame UI request from a DTM by printing it through FdtSPEvents.Print and returning
 * at once, without opening a window. The Begin methods pass a null result, the callback and the
 * state to CompletedResult.Complete and return what it gives. The End methods print only the
 * call's name.
 */
using System;
using System.Windows;
using Fdt;
using Fdt.Dtm.Functions;
using FA.FdtImpl.Events;

namespace FdtFrameExample
{
    /// <summary>
    /// The frame's UI sink: prints each request and gives the plainest answer (no dialog is shown).
    /// Kept apart from FdtSPEvents because its signatures carry WPF types.
    /// </summary>
    internal class FdtSPFrameUiEvents : IFdtSPFrameUiEvents
    {
        public IAsyncResult BeginCloseDtmUi(string BLKey, Guid invokeId, AsyncCallback callback, object asyncState) { FdtSPEvents.Print("BeginCloseDtmUi", BLKey, invokeId); return CompletedResult.Complete(null, callback, asyncState); }
        public IAsyncResult BeginOpenDtmUi(string BLKey, UiFunction function, AsyncCallback callback, object asyncState) { FdtSPEvents.Print("BeginOpenDtmUi", BLKey, function); return CompletedResult.Complete(null, callback, asyncState); }
        public IAsyncResult BeginOpenDtmUiModal(string BLKey, UiFunction function, AsyncCallback callback, object asyncState) { FdtSPEvents.Print("BeginOpenDtmUiModal", BLKey, function); return CompletedResult.Complete(null, callback, asyncState); }
        public void EndCloseDtmUi(IAsyncResult asyncResult) => FdtSPEvents.Print("EndCloseDtmUi");
        public void EndOpenDtmUi(IAsyncResult asyncResult) => FdtSPEvents.Print("EndOpenDtmUi");
        /// <summary>
        /// Returns no FunctionResult, so a caller that ends a modal open gets null and must handle
        /// it.
        /// </summary>
        public FunctionResult EndOpenDtmUiModal(IAsyncResult asyncResult) { FdtSPEvents.Print("EndOpenDtmUiModal"); return null; }
        /// <summary>
        /// Returns the caller's own defaultResult, so the DTM goes on as if the user had accepted
        /// the default button.
        /// </summary>
        public MessageBoxResult ShowMessageBox(string BLKey, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) { FdtSPEvents.Print("ShowMessageBox", BLKey, messageBoxText, caption, button, icon, defaultResult); return defaultResult; }
        /// <summary>
        /// A fresh id per call lets the printed UpdateProgress lines be matched to this progress.
        /// The id is not stored.
        /// </summary>
        public Guid ShowProgress(string BLKey, string message) { var progressId = Guid.NewGuid(); FdtSPEvents.Print("ShowProgress", BLKey, message, progressId); return progressId; }
        public void UpdateProgress(string BLKey, Guid progressId, ProgressInfo progressInfo) => FdtSPEvents.Print("UpdateProgress", BLKey, progressId, progressInfo);
    }
}
