using System;
using System.ServiceModel;
using System.Xml;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// WCF transports between the frame's processes.
    /// </summary>
    public enum BindingType
    {
        NetTcp
    }

    /// <summary>
    /// Endpoint address and binding shared by a WCF service and its clients.
    /// </summary>
    public static class WCFConfigHelper
    {
        /// <summary>
        /// Address of a service, e.g. net.tcp://127.0.0.1:34433/FDTCatalogHelper.
        /// </summary>
        /// <param name="bindingType">Transport; NetTcp (scheme net.tcp) is the only one.</param>
        public static string GetEndPointAddress(BindingType bindingType, string machineName, string portNumber, string serviceAddress)
        {
            return string.Format("{0}://{1}:{2}/{3}", Uri.UriSchemeNetTcp, machineName, portNumber, serviceAddress);
        }

        /// <summary>
        /// Net.tcp binding of both ends: no security (loopback only) and no size limits, as DTM information XML is large.
        /// </summary>
        public static void GetNetTcpBinding(ref NetTcpBinding netTcpBinding)
        {
            netTcpBinding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
        }
    }
}
