using FA.FdtImpl;

namespace FA.Fdt1Impl.DataTypes
{
    /// <summary>
    /// Base class for all communication hardware link information for access to <see cref="FA.FdtImpl.Environment.IFdtEnvironment"/>.
    /// </summary>
    public class xFdt1CommunicationLinkInfo : FA.FdtImpl.CommunicationLinkInfo
    {
        public xFdt1CommunicationLinkInfo()
        {
        }

        /// <summary>
        /// ChannelId
        /// </summary>
        public string ChannelId { get; set; }
    }
}
