using System;
using System.Windows;
using Fdt.Dtm.Functions;

namespace FA.ServiceClients
{
    /// <summary>
    /// Frame Events API.
    /// </summary>
    public interface IFrameEvents
    {
        /// <summary>
        /// Event that notifies open modal Ui operations.
        /// </summary>
        event OpenModalUiHandler OpenModalUiEvent;

        /// <summary>
        /// Event that notifies non modal Ui opration.
        /// </summary>
        event OpenNonModalUiHandler OpenNonModalUiEvent;

        /// <summary>
        /// Event that notifies necessity to close non modal Ui.
        /// </summary>
        event CloseNonModalUiHandler CloseNonModalUiEvent;

        /// <summary>
        /// Event that notifies Message Box activity.
        /// </summary>
        event ShowMessageBoxHandler ShowMessageBoxEvent;

        /// <summary>
        /// Event that notifies Show Progress notices and operations.
        /// </summary>
        event ShowProgressHandler ShowProgressEvent;

        /// <summary>
        /// Event that notifies Update Progress operations.
        /// </summary>
        event UpdateProgressHandler UpdateProgressEvent;

        /// <summary>
        /// Method to Cancel Progress operations.
        /// </summary>
        /// <param name="progressId">Transaction Id of the progress method to be cancelled.</param>
        /// <returns>True if the operation has been cancelled.</returns>
        bool CancelProgress(Guid progressId);
    }
}
