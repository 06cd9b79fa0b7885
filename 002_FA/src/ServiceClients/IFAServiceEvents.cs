using System;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface to expose FA Service's event information.
    /// </summary>
    public interface IFAServiceEvents
    {
        /// <summary>
        /// Event that notifies Progress of long running methods.
        /// </summary>
        event ProgressCallbackHandler ProgressCallbackEvent;

        /// <summary>
        /// Event that notifies any internal Error.
        /// </summary>
        event ErrorHandler ErrorEvent;
    }
}
