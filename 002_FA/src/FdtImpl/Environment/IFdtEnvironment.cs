/*
 * Gathers the BL, dataset and frame object managers and the BL instance info helper behind one
 * read-only environment.
 */
using System;

using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Environment.DatasetManagement;
using FA.FdtImpl.Environment.FrameObjectManagement;

using FA.FdtFacilitation;

namespace FA.FdtImpl.Environment
{
    public interface IFdtEnvironment
    {
        IBLManagement BLManager { get; }
        IDatasetManagement DatasetManager { get; }
        IFrameObjectManagement FrameObjectManager { get; }

        IBLInstanceInfoHelper BLInstanceInfoHelper { get; }
    }
}
