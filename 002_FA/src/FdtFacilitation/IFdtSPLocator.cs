/*
 * Looks up IFdtServiceProvider instances by session and device tag, by BL key, by FDT version, or
 * as a child's parent; removal returns a bool.
 */
using System;

using FA.FdtImpl.Services;

namespace FA.FdtFacilitation
{
    public interface IFdtSPLocator
    {
        IFdtServiceProvider GetFdtServiceProvider(Guid sessionId, string uniqueDeviceTag);

        IFdtServiceProvider GetFdtServiceProvider(string BLKey);

        IFdtServiceProvider GetFdtServiceProvider(FAFdtVersion fdtVersion);

        IFdtServiceProvider GetParentFdtServiceProvider(string childBLKey);
        bool RemoveFdtServiceProvider(string BLKey);
    }
}
