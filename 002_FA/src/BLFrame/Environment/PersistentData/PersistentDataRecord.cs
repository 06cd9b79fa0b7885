namespace FA.BLFrame.Environment.PersistentData
{
    /// <summary>
    /// A stored data record of a device.
    /// </summary>
    public class PersistentDataRecord { }
}
