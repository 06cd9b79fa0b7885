using System;
using System.ServiceModel;
using Fdt.Dtm.Functions;

namespace FA.ServiceClients
{
    /// <summary>
    /// Dtm Ui Context Functions Interface API.
    /// </summary>
    public interface IDtmUiContextFunctions
    {
        /// <summary>
        /// Event that notifies of Execute Command Start.
        /// </summary>
        event ExecuteCommandStartedEventHandler ExecuteCommandStartedEvent;

        /// <summary>
        /// Event that notifies of Execute Command Successful completion.
        /// May contain results of execution if applicable.
        /// </summary>
        event ExecuteCommandFinishedEventHandler ExecuteCommandFinishedEvent;

        /// <summary>
        /// Event that notifies of Function completion.
        /// </summary>
        event FunctionChangedEventHandler FunctionChangedEvent;

        /// <summary>
        /// Event that notifies of Modal Ui function invocations.
        /// </summary>
        event CloseModalUiFunctionEventHandler CloseModalUiFunctionEvent;

        /// <summary>
        /// Event that notifies non Modal Ui function invocations.
        /// </summary>
        event CloseNonModalUiFunctionEventHandler CloseNonModalUiFunctionEvent;

        /// <summary>
        /// Event that notifies of display of modal ui function.
        /// </summary>
        event DisplayModalUiFunctionEventHandler DisplayModalUiFunctionEvent;

        /// <summary>
        /// Event that notifies display of NonModalUiFunction.
        /// </summary>
        event DisplayNonModalUiFunctionEventHandler DisplayNonModalUiFunctionEvent;

        /// <summary>
        /// ControlLoaded event that returns the EventArgs as FAControlLoadedEventArgs
        /// </summary>
        event DocumentReadyEventHandler DocumentReadyEvent;

        /// <summary>
        /// Event that notifies of UI state change from FA.Aggregator.
        /// </summary>
        event UiStateChangedEventHandler UiStateChangedEvent;

        /// <summary>
        /// Gets FunctionInfo from Dtm instance. isGetFromMemory flag value false then 
        /// apply filter and return value otherwise return value from dtm model object.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="isGetFromMemory">if true return from Dtm Model[Memory] otherwise apply filters.</param>
        /// <returns>functions.</returns>
        FunctionInfo GetFunctions(string uniqueDeviceTag, Boolean isGetFromMemory = true);

        /// <summary>
        /// Used to close a particular UI function routine.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="invokeId">Invoke id of the route.</param>
        void CloseUiFunction(String uniqueDeviceTag, Guid invokeId);

        /// <summary>
        /// Used to execute user selected function.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="functionItem">user Selected function.</param>
        /// <param name="isModal">Is modal function.</param>
        void ExecuteFunction(String uniqueDeviceTag, FunctionItem functionItem, Boolean isModal);

        /// <summary>
        /// Used to cancel the user initiated long running function.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="transactionId">Transaction id of the route.</param>
        void CancelExecuteCommand(String uniqueDeviceTag, Guid transactionId);

        /// <summary>
        /// Used to get Function item from dtm model.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="functionId">Function Id required to be executed.</param>
        /// <returns>Function Item.</returns>
        FunctionItem GetFunctionItem(String uniqueDeviceTag, int functionId);

        /// <summary>
        /// Used to get Function item from dtm model.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="invokeId">Invoke Id required to be executed.</param>
        /// <returns>Function Item.</returns>
        FunctionItem GetFunctionItem(String uniqueDeviceTag, Guid invokeId);

        /// <summary>
        /// Used to get current datasource mode.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="invokeId">Invoke Id required to be executed.</param>
        /// <returns>StatusItem.</returns>
        FAStatusItem GetDataSourceStatusItem(String uniqueDeviceTag, Guid invokeId);

        /// <summary>
        /// Used to get current parameter summary mode.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="invokeId">Invoke Id required to be executed.</param>
        /// <returns>StatusItem.</returns>
        FAStatusItem GetParameterSummaryStatusItem(String uniqueDeviceTag, Guid invokeId);

        /// <summary>
        /// Used to get current service mode.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="invokeId">Invoke Id required to be executed.</param>
        /// <returns>StatusItem.</returns>
        FAStatusItem GetServiceModeStatusItem(String uniqueDeviceTag, Guid invokeId);

        /// <summary>
        /// Used to get Execute function count
        /// </summary>
        /// <returns></returns>
        int GetExecutedFunctionCount(string uniqueDeviceTag);

        /// <summary>
        ///  FunctionItem object that describes the Function that is connect/ disconnect function.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="isCommunicationSet">If isCommunicationSet is true then return connect function Item otherwise return disconnect function.</param>
        /// <param name="flag"></param>
        /// <returns></returns>
        FunctionItem GetDefaultFunctionItem(string uniqueDeviceTag, bool isCommunicationSet, bool flag = false);

        /// <summary>
        /// OnControlLoaded
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="invokeId"></param>
        void OnControlLoaded(string uniqueDeviceTag, Guid invokeId);
    }    
}
