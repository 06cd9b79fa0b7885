/*
 * Carries out a DTM's requests to open or close its user interface by calling the frame UI events
 * listener of the container's frame events. Each call starts and then ends the frame request in
 * turn. Every failure is logged and reported back to the DTM as false; no exception is raised.
 */
using System;
using System.Xml;
using Fdt.Dtm.Functions;
using Logging;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    /// <summary>
    /// Handles the DTM's requests to open and close its user interface (IFdtActiveX) by asking the frame's UI.
    /// </summary>
    internal class Fdt1DtmActiveXListener
    {
        #region Properties
        private FdtContainer RefToFdtContainer { get; set; }
        #endregion

        #region Constructor
        public Fdt1DtmActiveXListener(FdtContainer container)
        {
            this.RefToFdtContainer = container;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The two open requests share OpenDtmUi and differ only in whether the frame opens the UI
        /// as modal.
        /// </summary>
        public bool DerivedOpenActiveXControlRequest(string systemTag, string functionCall)
        {
            return OpenDtmUi(functionCall, false);
        }

        public bool DerivedOpenDialogActiveXControlRequest(string systemTag, string functionCall)
        {
            return OpenDtmUi(functionCall, true);
        }

        public bool DerivedCloseActiveXControlRequest(string invokeId)
        {
            try
            {
                var frameUi = this.RefToFdtContainer.FdtEventsListener.FrameEvents.FrameUiEventsListener;
                // Begin and End are called back to back, so this call waits until the frame has
                // closed the UI. An invokeId that is not a Guid string throws here, and the catch
                // returns false.
                frameUi.EndCloseDtmUi(frameUi.BeginCloseDtmUi(this.RefToFdtContainer.DtmSystemTag, new Guid(invokeId), null, null));
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, ex.Message, "Fdt1DtmActiveXListener", "DerivedCloseActiveXControlRequest()");
                return false;
            }
        }

        /// <summary>
        /// Asks the frame to open the DTM user interface of the function the DTM's function call names.
        /// </summary>
        private bool OpenDtmUi(string functionCall, bool isModal)
        {
            try
            {
                XmlDocument functionCallXml = new XmlDocument();
                functionCallXml.LoadXml(functionCall);
                UiFunction function = new UiFunction();
                // Takes the first attribute named functionId in any namespace, anywhere in the
                // function call XML; for example, functionId="3" gives FunctionId 3. A missing
                // attribute or a non-numeric value throws, and the catch returns false.
                function.FunctionId = Convert.ToInt32(functionCallXml.SelectSingleNode("//@*[local-name()='functionId']").Value);

                var frameUi = this.RefToFdtContainer.FdtEventsListener.FrameEvents.FrameUiEventsListener;
                // Begin and End run back to back in both branches, so the method returns only
                // after the frame has finished the open request.
                if (isModal)
                    frameUi.EndOpenDtmUiModal(frameUi.BeginOpenDtmUiModal(this.RefToFdtContainer.DtmSystemTag, function, null, null));
                else
                    frameUi.EndOpenDtmUi(frameUi.BeginOpenDtmUi(this.RefToFdtContainer.DtmSystemTag, function, null, null));
                return true;
            }
            catch (Exception ex)
            {
                // Frame failures and parse failures alike end here: they are logged and answered
                // with false.
                Logger.LogInternalMessage(InternalLogCategory.Error, ex.Message, "Fdt1DtmActiveXListener", "OpenDtmUi()");
                return false;
            }
        }
        #endregion
    }
}
