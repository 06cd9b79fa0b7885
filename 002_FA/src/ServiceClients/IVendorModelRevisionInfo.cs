using System.ServiceModel;

namespace FA.ServiceClients
{

    /// <summary>
    /// Interface that encapsulates the Vendor Model Revision(VMR) file information.
    /// </summary>
    public interface IVendorModelRevisionInfo
    {
        /// <summary>
        /// Method to get Vendor Model Revision File.
        /// </summary>
        /// <returns>VendorModelRevisionFile.</returns>
        VendorModelRevisionFile GetVendorModelRevisionInfo();

        /// <summary>
        /// Method to get Vendor Model Revision File.
        /// </summary>
        /// <param name="ProtocolName">Name of Protocol to get the VMR.</param>
        /// <returns></returns>
        VendorModelRevisionInfo GetVendorModelRevisionInfo(string ProtocolName);

        /// <summary>
        /// To Update Machine wide Vendor/ Model/ Revision File.
        /// </summary>
        /// <param name="newVmrFile">New Vmr/File.</param>
        void WriteVendorModelRevisionInfo(VendorModelRevisionFile newVmrFile);
    }
}
