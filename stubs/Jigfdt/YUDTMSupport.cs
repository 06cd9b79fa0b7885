// Stand-in for the proprietary DTM support interface (YUDTMSupport) through which a DTM asks its frame for the device it serves.
using System.Runtime.InteropServices;

namespace YUDTMSupport
{
    [ComImport, Guid("5D0E41A8-8916-4348-AE52-F5CA15248892"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IYDeviceAccess
    {
        bool GetDeviceInformation(out string deviceTag, out string deviceId);
        bool GetDeviceTypeInformation(out int manufacturerId, out int deviceTypeId, out int deviceRevision);
    }
}
