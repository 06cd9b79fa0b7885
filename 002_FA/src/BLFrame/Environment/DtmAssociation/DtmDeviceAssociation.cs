namespace FA.BLFrame.Environment.DtmAssociation
{
    /// <summary>
    /// Association of a device type with the DTM that handles it.
    /// </summary>
    public class DtmDeviceAssociation { }

    /// <summary>
    /// A device to DTM association set by the user.
    /// </summary>
    public class DtmUserDefinedAssociation { }
}
