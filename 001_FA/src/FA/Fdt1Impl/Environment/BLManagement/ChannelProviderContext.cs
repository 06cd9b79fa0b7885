/*
 * Resolves a channel id to one of the DTM channels in the supplied collection and caches each
 * match by id, so later lookups skip the scan. Lookups run under a lock on the cache, and Dispose
 * only empties the cache.
 */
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

        /// <summary>
        /// Gets the DTM's channel whose channel path names the channel id (or is the channel id).
        /// </summary>
        public object GetCommunicationChannel(Guid systemTag, string channelId)
        {
            StandardHelpers.IFdtChannel channel;
            lock (channelMap)
            {
                // On a cache miss, the channels are scanned in index order. The first one whose
                // path equals the id, or whose channel reference taken from that path equals it,
                // is cached and returned. Misses are not cached, so an unknown id rescans the
                // whole collection each time.
                if (!channelMap.TryGetValue(channelId, out channel))
                {
                    for (int index = 0; index < mChannels.Count && channel == null; index++)
                    {
                        string channelPath = mChannels.Item(index).GetChannelPath();
                        if (channelPath == channelId || CommonUtility.Utility.GetChannelRefFromChannelPath(channelPath) == channelId)
                        {
                            channel = mChannels.Item(index);
                            channelMap.Add(channelId, channel);
                        }
                    }
                }
            }
            // systemTag plays no part in the lookup; it only appears in this exception's message.
            if (channel == null)
            {
                throw new FAException(string.Format("Channel {0} not found for system tag {1}", channelId, systemTag));
            }
            return channel;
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
