using System;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.FrameObjectManagement;
using Fdt.Dtm.Functions;
using System.Windows;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Environment.FrameObjectManagement.IFdtFrameUiEvents"/> to handle calls
    /// from the DTM so they can be passed up to SPM UI framework.
    /// </summary>
    /// <remarks>
    /// This class looks at the <see cref="FA.FdtImpl.Environment.FrameObjectManagement.DtmSystemTagMap"/> in order to
    /// send the appropriate DTM object when sending an event on.
    /// </remarks>
    public class FdtFrameUiEventsListener : IFdtFrameUiEvents, IFdt1ProgressEvents
    {
        private IFdtEnvironment mEnv;
        /// <summary>
        /// Receives every UI and progress call once the tag has been translated, except progress
        /// reporting while ProgressEvent has handlers.
        /// </summary>
        private FA.FdtImpl.Events.IFdtSPFrameUiEvents mFrameUiEventsListener;

        public FdtFrameUiEventsListener()
        {
        }

        /// <summary>
        /// Must be called before any interface method, because until then both fields are null.
        /// Calling it again replaces both targets for all later calls.
        /// </summary>
        public void Initialize(IFdtEnvironment env, FA.FdtImpl.Events.IFdtSPFrameUiEvents frameUiEventsListener)
        {
            mEnv = env;
            mFrameUiEventsListener = frameUiEventsListener;
        }

        /// <summary>
        /// Begins to close the user interface of a specified DTM opened with the <see cref="BeginOpenDtmUi(Guid,UiFunction,AsyncCallback,Object)"/> method.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="invokeId">Identification of the user interface invocation to close.</param>
        /// <param name="callback">An <see cref="AsyncCallback"/> delegate that references an optional callback function that is called by the run-time when the asynchronous operation completes.</param>
        /// <param name="asyncState">An optional user-defined state object that is returned in the <see cref="IAsyncResult"/> interface.</param>
        /// <returns>An implementation of a <see cref="IAsyncResult"/> interface that represents the asynchronous operation.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        public IAsyncResult BeginCloseDtmUi(Guid dtmSystemTag, Guid invokeId, AsyncCallback callback, Object asyncState)
        {
            // The DTM system tag is translated to a BL key first. The frame listener only ever
            // receives BL keys here, never DTM system tags.
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            IAsyncResult asyncResult = mFrameUiEventsListener.BeginCloseDtmUi(BLKey, invokeId, callback, asyncState);

            return asyncResult;
        }

        /// <summary>
        /// Begins an asynchronous operation to open the user interface of a specified DTM.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="function">Specified interface of the DTM that is requested to be opened.</param>
        /// <param name="callback">An <see cref="AsyncCallback"/> delegate that references an optional callback function that is called by the run-time when the asynchronous operation completes.</param>
        /// <param name="asyncState">An optional user-defined state object that is returned in the <see cref="AsyncResult"/> class.</param>
        /// <returns>An implementation of a <see cref="IAsyncResult"/> interface that represents the asynchronous operation.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">The specified <paramref name="function"/> version is not supported.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public IAsyncResult BeginOpenDtmUi(Guid dtmSystemTag, UiFunction function, AsyncCallback callback, Object asyncState)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            IAsyncResult asyncResult = mFrameUiEventsListener.BeginOpenDtmUi(BLKey, function, callback, asyncState);

            return asyncResult;
        }

        /// <summary>
        /// Begins an asynchronous operation to open the user interface of a specified DTM.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="function">Specified interface of the DTM that is requested to be opened.</param>
        /// <param name="callback">An <see cref="AsyncCallback"/> delegate that references an optional callback function that is called by the run-time when the asynchronous operation completes.</param>
        /// <param name="asyncState">An optional user-defined state object that is returned in the <see cref="AsyncResult"/> class.</param>
        /// <returns>An implementation of a <see cref="IAsyncResult"/> interface that represents the asynchronous operation.</returns>
        /// <exception cref="FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="FdtInvalidArgumentException">The specified <paramref name="function"/> version is not supported.</exception>
        /// <exception cref="FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public IAsyncResult BeginOpenDtmUiModal(Guid dtmSystemTag, UiFunction function, AsyncCallback callback, Object asyncState)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            // Modal and non-modal opens go to separate listener methods. A result from this call
            // must be finished with EndOpenDtmUiModal, which also returns the FunctionResult of
            // the dialog.
            IAsyncResult asyncResult = mFrameUiEventsListener.BeginOpenDtmUiModal(BLKey, function, callback, asyncState);

            return asyncResult;
        }

        /// <summary>
        /// Signals FDT Frame to close the user interface of a DTM that was opened with <see cref="Fdt.IDtmUserInterfaceManagement.BeginOpenDtmUi"/>.
        /// </summary>
        /// <param name="asyncResult">The object that references information about, and the results of, an asynchronous request.</param>
        /// <exception cref="ArgumentException">The specified <paramref name="asyncResult"/> did not return from a
        /// call to BeginCloseDtmUi.</exception>
        public void EndCloseDtmUi(IAsyncResult asyncResult)
        {
            // The End methods do no tag lookup. The IAsyncResult must be the one returned by the
            // matching Begin method here, which is the frame listener's own object passed back
            // unchanged.
            mFrameUiEventsListener.EndCloseDtmUi(asyncResult);
        }

        /// <summary>
        /// Signals FDT Frame that the invocation had been completed.
        /// </summary>
        /// <param name="asyncResult">The object that references information about, and the results of, an asynchronous request.</param>
        /// <exception cref="ArgumentException">The specified <paramref name="asyncResult"/> did not return from a
        /// call to BeginOpenDtmUi.</exception>
        public void EndOpenDtmUi(IAsyncResult asyncResult)
        {
            mFrameUiEventsListener.EndOpenDtmUi(asyncResult);
        }

        /// <summary>
        /// Signals FDT Frame that the modal invocation had been completed.
        /// </summary>
        /// <param name="asyncResult">The object that references information about, and the results of, an asynchronous request.</param>
        /// <returns>The result of the modal user interface.</returns>
        /// <exception cref="ArgumentException">The specified <paramref name="asyncResult"/> did not return from a
        /// call to BeginOpenDtmUi.</exception>
        public FunctionResult EndOpenDtmUiModal(IAsyncResult asyncResult)
        {
            // The FunctionResult is whatever the frame listener returns for the modal invocation,
            // unchanged.
            FunctionResult result = mFrameUiEventsListener.EndOpenDtmUiModal(asyncResult);

            return result;
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/> to the user. 
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="messageBoxText">Specified text to be displayed inside the message box.</param>
        /// <returns>Returns button pressed by the user as enumeration.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public MessageBoxResult ShowMessageBox(Guid dtmSystemTag,
            string messageBoxText)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            // The shorter ShowMessageBox overloads fill the missing arguments with fixed values
            // before delegating. For example, ShowMessageBox(tag, "text") becomes the six-argument
            // form with string.Empty, MessageBoxButton.OK, MessageBoxImage.None and
            // MessageBoxResult.OK.
            MessageBoxResult result = mFrameUiEventsListener.ShowMessageBox(BLKey,
                messageBoxText,
                string.Empty,
                MessageBoxButton.OK,
                MessageBoxImage.None,
                MessageBoxResult.OK);

            return result;
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/> to the user. 
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="messageBoxText">Specified text to be displayed inside the message box.</param>
        /// <param name="caption">Specifies the title bar caption to display.</param>
        /// <returns>Returns button pressed by the user as enumeration.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public MessageBoxResult ShowMessageBox(Guid dtmSystemTag,
            string messageBoxText,
            string caption)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            // Only the caption is taken from the caller. The button, icon and default result keep
            // the same fixed values as the two-argument form.
            MessageBoxResult result = mFrameUiEventsListener.ShowMessageBox(BLKey,
                messageBoxText,
                caption,
                MessageBoxButton.OK,
                MessageBoxImage.None,
                MessageBoxResult.OK);

            return result;
        }

        /// <summary>
        /// Shows a <see cref="MessageBox"/> to the user. 
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="messageBoxText">Specified text to be displayed inside the message box.</param>
        /// <param name="button">Specifies which button or buttons to display.</param>
        /// <returns>Returns button pressed by the user as enumeration.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public MessageBoxResult ShowMessageBox(Guid dtmSystemTag,
            string messageBoxText,
            string caption,
            MessageBoxButton button)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);


            // The default result stays OK even when the chosen buttons do not include OK, for
            // example YesNo.
            MessageBoxResult result = mFrameUiEventsListener.ShowMessageBox(BLKey,
                messageBoxText,
                caption,
                button,
                MessageBoxImage.None,
                MessageBoxResult.OK);

            return result;
        }

        /// <summary>
        /// Shows a message box that displays a message and returns a result.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="messageBoxText">Specified text to be displayed inside the message box.</param>
        /// <param name="caption">Specifies the title bar caption to display.</param>
        /// <param name="button">Specifies which button or buttons to display.</param>
        /// <param name="icon">An icon to display.</param>
        /// <returns>Returns button pressed by the user as enumeration.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public MessageBoxResult ShowMessageBox(Guid dtmSystemTag,
            string messageBoxText,
            string caption,
            MessageBoxButton button,
            MessageBoxImage icon)
        {
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            // Only the default result is fixed here. Use the six-argument overload when the
            // default must match a non-OK button set.
            MessageBoxResult result = mFrameUiEventsListener.ShowMessageBox(BLKey,
                messageBoxText,
                caption,
                button,
                icon,
                MessageBoxResult.OK);

            return result;
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, button, and icon, and a default result.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="messageBoxText">Specified text to be displayed inside the message box.</param>
        /// <param name="caption">Specifies the title bar caption to display.</param>
        /// <param name="button">Specifies which button or buttons to display.</param>
        /// <param name="icon">An icon to display.</param>
        /// <param name="defaultResult">The default result of the message box.</param>
        /// <returns>Returns button pressed by the user as enumeration.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public MessageBoxResult ShowMessageBox(Guid dtmSystemTag,
            string messageBoxText,
            string caption,
            MessageBoxButton button,
            MessageBoxImage icon,
            MessageBoxResult defaultResult)
        {
            // The full form passes every argument through as given, so all other ShowMessageBox
            // overloads end in the same listener call.
            string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

            MessageBoxResult result = mFrameUiEventsListener.ShowMessageBox(BLKey,
                messageBoxText,
                caption,
                button,
                icon,
                defaultResult);

            return result;
        }

        /// <summary>
        /// Displays progress.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from <see cref="Fdt.IDtmObjectManagement.CreateDtm"/>.</param>
        /// <param name="message">Specifies the text to display as the progress message.</param>
        /// <returns>Identification of the new progress object.</returns>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public Guid ShowProgress(Guid dtmSystemTag, string message)
        {
            // If you over ride the UpdateProgress event then this one won't be called either.
            if (ProgressEvent == null)
            {
                // A progress id comes from the frame listener only when no ProgressEvent handler
                // is attached.
                string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

                Guid guid = mFrameUiEventsListener.ShowProgress(BLKey, message);

                return guid;
            }
            // While a ProgressEvent handler is attached, the frame listener is bypassed and this
            // id is issued by no one. UpdateProgress ignores progressId on that path. If handlers
            // are added or removed between ShowProgress and UpdateProgress, an id from one path
            // reaches the other. Keep the subscription fixed while a progress is shown.
            return Guid.NewGuid();
        }

        /// <summary>
        /// Update the displayed progress.
        /// </summary>
        /// <param name="dtmSystemTag">Instance specific identification set by FDT Frame to identify all
        /// objects belonging to that DTM. Returned from FdtEnvironmentObject.CreateDtm.</param>
        /// <param name="progressId">Identification of the progress object, returned from <see cref="Fdt.Dtm.Events.FdtUiEvents.DoShowProgress"/>.</param>
        /// <param name="progressInfo">Identifies the message and progress state data.</param>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtObjectNotFoundException">The specified <paramref name="dtmSystemTag"/> could not be found.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtInvalidArgumentException">Argument passed to the method is invalid.</exception>
        /// <exception cref="Fdt.Dtm.Exceptions.FdtImplException">Generic FDT implementation specific exception; see exception message for details.</exception>
        public void UpdateProgress(Guid dtmSystemTag, Guid progressId, Fdt.ProgressInfo progressInfo)
        {
            // If you over ride the UpdateProgress event then this one won't be called either.
            if (ProgressEvent == null)
            {
                string BLKey = GetBLKeyFromDtmSystemTag(dtmSystemTag);

                mFrameUiEventsListener.UpdateProgress(BLKey, progressId, progressInfo);
            }
            else
            {
                // Handlers receive the raw system tag as a GUID string, not the BL key the frame
                // listener gets. The percentage is narrowed to short. progressInfo must not be
                // null on this path because its members are read directly. The frame-listener path
                // only passes it through.
                ProgressEvent(dtmSystemTag.ToString(), progressInfo.Message, (short)progressInfo.PercentComplete, true);
            }
        }

        private string GetBLKeyFromDtmSystemTag(Guid dtmSystemTag)
        {
            // The environment passed to Initialize must be an Fdt1ServiceProvider. Any other type
            // makes the as-cast null, and every tag-based call then fails with
            // NullReferenceException. The mapping is read on every call rather than cached, so it
            // reflects tags registered after Initialize.
            IDtmSystemTagMapping map = (mEnv as Fdt1ServiceProvider).DtmSystemTagMap;
            return map.GetBLKeyFromDtmSystemTag(dtmSystemTag);
        }


        #region IFdt1ProgressEvents Members

        /// <summary>
        /// With at least one handler attached, ShowProgress and UpdateProgress report through this
        /// event instead of forwarding to the frame listener. Attaching a handler therefore changes
        /// where progress ids come from.
        /// </summary>
        public event ProgressEventHandler ProgressEvent;

        #endregion
    }
}
