using System.Collections.Generic;
using FA.BLFrame.Environment.DtmAssociation;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface of device association methods.
    /// </summary>
    public interface IDtmAssociation
    {
        /// <summary>
        /// To get list of updated DeviceAssociations to frame.
        /// </summary>
        /// <returns>List of updated DeviceAssociations.</returns>
        List<DtmDeviceAssociation> GetDtmDeviceAssociations();

        /// <summary>
        /// API to get the DtmDevicePackageIdStringFormat in the DDA table based on given inputs. whether inputs is EDDL type of DTM or a FDT DTM(sample DTM)
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="deviceModel"></param>
        /// <param name="deviceRevision"></param>
        /// <param name="protocolInfo"></param>
        /// <returns></returns>
        string GetDtmDeviceAssociation(int manufacturerId, int deviceModel, int deviceRevision, ProtocolInfo protocolInfo);

        /// <summary>
        /// To send Updated DtmDeviceAssociation to BIN1.
        /// </summary>
        /// <param name="updatedDtmDeviceAssociations"></param>
        /// <returns>bool.</returns>
        bool SendUpdatedDtmDeviceAssociation(List<DtmDeviceAssociation> updatedDtmDeviceAssociations);

        /// <summary>
        /// To send UserUpdated DtmDeviceAssociation to BIN1.
        /// </summary>
        /// <param name="updatedDtmDeviceAssociations"></param>
        /// <returns>bool.</returns>
        bool SendUserUpdatedDtmDeviceAssociation(List<DtmUserDefinedAssociation> updatedDtmDeviceAssociations);
    }
}
