namespace FA.ServiceClients
{
    /// <summary>
    /// Interface DtmOnParameterChanged.
    /// </summary>
    public interface IDtmOnparameterChanged
    {
        /// <summary>
        /// ParameterChange event.
        /// </summary>
        event OnparameterChangeDelegate OnParameterChangeEvent;
    }
}
