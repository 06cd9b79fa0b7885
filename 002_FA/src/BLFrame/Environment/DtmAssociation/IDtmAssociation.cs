/*
 * Declares reading and updating lists of DtmDeviceAssociation entries, looking up one association
 * as a string from numeric vendor, model and revision plus ProtocolInfo, and sending user-defined
 * associations.
 */
using System;
using System.Collections.Generic;

namespace FA.BLFrame.Environment.DtmAssociation
{
    public interface IDtmAssociation
    {
        List<DtmDeviceAssociation> GetDtmDeviceAssociations();
        bool SendUpdatedDtmDeviceAssociation(List<DtmDeviceAssociation> updatedDtmDeviceAssociations);
        string GetDtmDeviceAssociation(int VendorID, int ModelID, int Revision, ProtocolInfo protocolInfo);

        bool SendUserUpdatedDtmDeviceAssociation(List<FA.BLFrame.Environment.DtmAssociation.DtmUserDefinedAssociation> updatedDtmDeviceAssociations);
    }
}
