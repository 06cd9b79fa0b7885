namespace FA.FdtFacilitation
{
    public enum ProxyMode
    {
        FDT2TOFDT2,
        FDT1TOFDT1,
        FDT2TOFDT1,
        FDT1TOFDT2,

        FDT2TOREMOTE,
        FDT1TOREMOTE,
                        
        REMOTETOFDT2,        
        REMOTETOFDT1,

        REMOTEBLFRAME
    }

    public interface IProxyCreator
    {
        /// <summary>
        /// Creates a channel proxy that can be used by callers, the commChannelSession is optional 
        /// and is used if the channel  is from FDT2 Standard.
        /// </summary>
        /// <param Name = "blKey"></param>
        /// <param Name="uniqueDeviceTag"></param>
        /// <param name="mode"></param>
        /// <param name="commChannel"></param>
        /// <param name="protocol"></param>
        /// <returns></returns>
        IProxy CreateChannelProxy(string BLKey, string uniqueDeviceTag, ProxyMode mode, object commChannel, FA.ProtocolInfo protocol);

        /// <summary>
        /// Creates a DTM proxy that can be used by callers
        /// </summary>
        /// <param Name = "blKey"></param>
        /// <param Name="uniqueDeviceTag"></param>
        /// <param name="mode"></param>
        /// <param name="dtm"></param>
        /// <returns></returns>
        IProxy CreateDtmProxy(string BLKey, string uniqueDeviceTag, ProxyMode mode, object dtm);

        /// <summary>
        /// Returns the channel proxy from its BLKey, CreateChannelProxy must have been called priorly to get a valid proxy
        /// </summary>
        /// <param name = "blKey"></param>
        /// <returns></returns>
        IProxy GetChannelProxy(string BLKey);
    
        /// <summary>
        /// Returns the DTM proxy from its BLKey, CreateDtmProxy must have been called priorly to get a valid proxy
        /// </summary>
        /// <param name = "blKey"></param>
        /// <returns></returns>
        IProxy GetDtmProxy(string BLKey);
    
        /// <summary>
        /// Removes the channel proxy from its BLKey
        /// </summary>
        /// <param name = "blKey"></param>
        void RemoveChannelProxy(string BLKey);

        /// <summary>
        /// Removes the DTM proxy from its BLKey
        /// </summary>
        /// <param name = "blKey"></param>
        void RemoveDtmProxy(string BLKey);
    }
}
