using System.ServiceModel;
using System.Threading;
using FA.CommonUtil.Utility;
using Welbetor.Fa.Config.Utility;

namespace FA.FDTCatalogHelper
{
    /// <summary>
    /// Catalogue helper process: hosts <see cref="IFDTCatalogHelper"/> on net.tcp at 127.0.0.1 and the
    /// CatalogHelperPortNumber setting until the frame ends the process.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            NetTcpBinding netTcpBinding = null;
            WCFConfigHelper.GetNetTcpBinding(ref netTcpBinding);

            string portNumber = ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("CatalogHelperPortNumber", "34433");

            ServiceHost serviceHost = new ServiceHost(typeof(FDTCatalogHelperService));
            serviceHost.AddServiceEndpoint(typeof(IFDTCatalogHelper), netTcpBinding,
                WCFConfigHelper.GetEndPointAddress(BindingType.NetTcp, "127.0.0.1", portNumber, "FDTCatalogHelper"));
            serviceHost.Open();

            Thread.Sleep(Timeout.Infinite);
        }
    }
}
