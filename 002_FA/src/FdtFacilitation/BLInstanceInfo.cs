namespace FA.FdtFacilitation
{
    public enum ConnectionType { }

    /// <summary>
    /// A BL instance known to the frame.
    /// </summary>
    public class BLInstanceInfo
    {
        public string BLKey { get; set; }
    }

    /// <summary>
    /// A parent of a BL instance in the communication topology.
    /// </summary>
    public class CommTopologyInfo
    {
        public string BLKey { get; set; }
        public string ChannelId { get; set; }
    }
}
