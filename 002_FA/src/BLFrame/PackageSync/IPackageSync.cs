/*
 * Exposes the package SetupManifest list and a parameterless DtmPackageUpdatedEvent that carries
 * no change details.
 */
using System.Collections.Generic;

using Fdt.Deployment;

namespace FA.BLFrame.PackageSync
{
    public delegate void DtmPackageUpdatedHandler();

    public interface IPackageSync
    {
        event DtmPackageUpdatedHandler DtmPackageUpdatedEvent;

        List<SetupManifest> GetPackageSetupManifests();
    }
}
