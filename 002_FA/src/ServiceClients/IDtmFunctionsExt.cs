using System;
using Fdt.Dtm.Functions;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface to expose DTM Functions functionality.
    /// </summary>
    public interface IDtmFunctionsExt
    {
        /// <summary>
        /// Method to execute a particular Method via ExecuteCommand.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <param name="functionId">Function Id required to be executed.</param>
        /// <param name="inputParameters"></param>
        /// <returns>TransactionId.</returns>
        Guid ExecuteCommand(string uniqueDeviceTag, int functionId, object inputParameters);

        /// <summary>
        /// Method to Cancel Execute Command Process.
        /// </summary>
        /// <param name="transactionId">Transaction Id.</param>
        void CancelExecuteCommand(Guid transactionId);

        /// <summary>
        /// Event that notifies completion of Method.
        /// </summary>
        event ExecuteCommandNotificationDelegate ExecuteCommandNotificationEvent;
    }
}
