/*
 * Returns a communication channel, typed as object, for a system tag and channel id.
 */
using System;

namespace FA
{
    public interface IChannelProvider
    {
        object GetCommunicationChannel(Guid systemTag, string channelId);
    }
}
