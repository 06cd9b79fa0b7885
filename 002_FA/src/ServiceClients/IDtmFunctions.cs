using Fdt.Dtm.Functions;

namespace FA.ServiceClients
{
    /// <summary>
    /// Functions
    /// </summary>
    public interface IDtmFunctions
    {
        /// <summary>
        /// Get function Items from DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns>FunctionInfo.</returns>
        FunctionInfo GetFunctions(string uniqueDeviceTag);

        /// <summary>
        /// Function Changed event.
        /// </summary>
        event FunctionChangedHandler FunctionChangedEvent;
    }
}
