/*
 * Declares two WCF service contracts, one for package deployment and one for package access. Every
 * deployment call except the upload Execute step takes a session Guid, the kind InitializeSession
 * returns. Uploads run in three steps: Begin, then Execute with a TransferFileInfo, then End.
 * Downloads run in two steps: Initiate returns a list of strings, and Execute takes one virtual
 * file path and returns a Stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Fdt.Deployment;

namespace FA.PackageServer
{
    [ServiceContract]
    public interface IPackageServerDeploymentService
    {
        [OperationContract]
        Guid InitializeSession(string UserName, string MachineName);

        [OperationContract]
        bool UnInitializeSession(Guid sessionId);

        [OperationContract]
        PSErrorInfo UploadDtmPkgToPkgServerBegin(Guid sessionId, DtmPackageInfo dtmPackageInfo);

        [OperationContract]
        TransferResult UploadDtmPkgToPkgServerExecute(TransferFileInfo transferFileInfo);

        [OperationContract]
        PSErrorInfo UploadDtmPkgToPkgServerEnd(Guid sessionId);

        [OperationContract]
        PSErrorInfo InstallPackage(Guid sessionId, InstallTypes installType, DtmPackageInfo dtmPackageInfo);

        [OperationContract]
        PSErrorInfo RemoveDtmPackage(Guid sessionId, DtmPackageInfo dtmPackageInfo);
    }

    [ServiceContract]
    public interface IPackageServerPackageAccessService
    {
        [OperationContract]
        bool IsDtmPackageExist(DtmPackageInfo dtmPackageInfo);

        /// <summary>
        /// Both parameters are optional: sessionId defaults to Guid.Empty and validation stays off
        /// unless requested.
        /// </summary>
        [OperationContract]
        List<SetupManifest> GetAllAvailableDtmPackages(Guid sessionId = new Guid(), bool isSessionValidationRequired = false);

        [OperationContract]
        List<string> DownloadDtmPkgFromPkgServerInitiate(DtmPackageInfo dtmPackageInfo);

        [OperationContract]
        Stream DownloadDtmPkgFromPkgServerExecute(string virtualFilePath);
    }  
}
