using System;
using System.Collections.Generic;
using StandardHelpers = Jigfdt.Fdt100;

namespace FA.Fdt1Impl.Environment.BLManagement
{
    internal class ChannelProviderContext : IChannelProvider, IDisposable
    {
        private StandardHelpers.IFdtChannelCollection mChannels;

        #region context dictionaries
        private Dictionary<string, StandardHelpers.IFdtChannel> channelMap;
        #endregion

        public ChannelProviderContext(StandardHelpers.IFdtChannelCollection channels)
        {
            mChannels = channels;
            channelMap = new Dictionary<string, StandardHelpers.IFdtChannel>();           
        }

        public void Dispose()
        {

            try
            {
                channelMap.Clear();
            }
            catch { }
        }
    }


}
