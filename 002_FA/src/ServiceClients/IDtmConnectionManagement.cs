using System;
using Fdt.Dtm;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface adapting Fdt's Dtm connection management.
    /// </summary>
    public interface IDtmConnectionManagement
    {
        /// <summary>
        /// To enable host/ this frame application to expose communication link UI.
        /// Once executed, DTM should enable the UI to link up with the device.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        void SetCommunicationLink(String uniqueDeviceTag);

        /// <summary>
        /// To disable host/ this frame application to expose communication link UI.
        /// Once executed, DTM should disable the UI to link up with the device.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        void UnsetCommunicationLink(String uniqueDeviceTag);

        /// <summary>
        /// Communication Set Event.
        /// </summary>
        event CommunicationSetHandler CommunicationSetEvent;

        /// <summary>
        /// Communication In Progress Event.
        /// </summary>
        event CommunicationInProgressHandler CommunicationInProgressEvent;

        /// <summary>
        /// PresentationState Changed Event.
        /// </summary>
        event PresentationStateChangedHandler PresentationStateChangedEvent;

        /// <summary>
        /// SetCommunication Completed Event.
        /// </summary>
        event CommunicationCompleted SetCommunicationCompletedEvent;

        /// <summary>
        /// UnsetCommunication Completed Event.
        /// </summary>
        event CommunicationCompleted UnsetCommunicationCompletedEvent;
    }
}
