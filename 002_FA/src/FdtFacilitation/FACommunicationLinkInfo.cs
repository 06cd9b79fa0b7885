/*
 * Extends CommunicationLinkInfo with the channel proxy passed to its constructor; because the
 * setter is private, the proxy stays the same for the object's lifetime.
 */
using System.Windows;

using Fdt.Dtm;
using Fdt.Dtm.Channels;
using Fdt.Dtm.Network;
using Fdt.Dtm.Functions;
using Fdt.Dtm.ProcessImage;
using Fdt.Frame;
using Fdt.Frame.Storage;
using Fdt.Frame.AuditTrail;

using FA.FdtImpl;

namespace FA.FdtFacilitation
{
    public class FACommunicationLinkInfo :CommunicationLinkInfo    
    {
        public IFACommunicationChannelProxy CommChannelProxy { get; private set; }
        public FACommunicationLinkInfo(IFACommunicationChannelProxy commChannelProxy)
        {
            CommChannelProxy = commChannelProxy;
        }
    }
}
