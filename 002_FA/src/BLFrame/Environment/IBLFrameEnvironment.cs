using System;

using FA.BLFrame.Environment.DtmAssociation;
using FA.BLFrame.Environment.DtmCatalogManagement;
using FA.BLFrame.Environment.FdtProjectManagement;
using FA.BLFrame.Environment.ProductIntegration;
using FA.BLFrame.Environment.PersistenceHandler;

using FA.BLFrame.PackageSync;
using FA.BLFrame.SessionManagement;

using FA.FdtFacilitation;


namespace FA.BLFrame.Environment
{
    public interface IBLFrameEnvironment
    {
        // Temporarily placed here until the Data Layer Integration is finalized.
        void CreateProductIntegrator(string fcsHostName);        
        void DeleteProductIntegrator(string fcsHostName);

        IPackageSync PackageSync { get; }

        ISessionManagement SessionManager { get; }
        
        IChannelProvider ChannelProvider { get; }	// FDT2 channel provider.

        IProxyCreator ProxyCreator { get; }

        IBLInstanceInfoHelper BLInstanceInfoHelper { get; }

        IFdtSPLocator FdtSPLocator { get; }

        ICatalogManagement CatalogManager { get; }
        IFdtProjectManagement ProjectManager(Guid sessionID);
        IFdtProjectManagement ProjectManager(bool isEditProjectManager);
        IProductIntegration ProductIntegration(Guid sessionID);

        IPersistenceHandler PersistenceHandler { get; }

        IDtmAssociation DtmAssociationManager { get; }

        /// <summary>
        /// Gets VendorModelRevision Info Helper
        /// </summary>
        IVendorModelRevisionInfo VMRInfoHelper { get; }
    }


    public interface IVendorModelRevisionInfo
    {
        /// <summary>
        /// Gets VendorModelRevision information
        /// </summary>
        /// <returns>VendorModelRevision file</returns>
        VendorModelRevisionFile GetVendorModelRevisionInfo();

        /// <summary>
        /// Gets VendorModelRevision of Protocol Name specified
        /// </summary>
        /// <param name="ProtocolName">Protocol Name</param>
        /// <returns>VendorModelRevision of specified Protocol Name</returns>
        VendorModelRevisionInfo GetVendorModelRevisionInfo(string ProtocolName);

        void WriteVendorModelRevisionInfo(VendorModelRevisionFile newVmrFile);
    }
}
