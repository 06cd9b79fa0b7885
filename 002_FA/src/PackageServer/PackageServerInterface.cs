using System.ServiceModel;
using Fdt.Deployment;

namespace FA.PackageServer
{
    [ServiceContract(SessionMode =
				SessionMode.Required, CallbackContract =
				typeof(IPackageServerCallback))]
    public interface IPackageServerCallbackRegService
    {
        [OperationContract]
        bool Initialize();    
    }

    //This call back service should only have one way repsonse. Otherwise it will defeat the purpose of callback service.
    public interface IPackageServerCallback
    {
        [OperationContract(IsOneWay=true)]
        void OnDtmPackageAdded(SetupManifest setupManifestInfo);      

        [OperationContract(IsOneWay = true)]
        void OnDtmPackageRemoved(SetupManifest setupManifestInfo);
        
        [OperationContract(IsOneWay = true)]
        void OnPackageServerShutdown(string errorMessage);

        [OperationContract(IsOneWay = true)]
        void OnSessionExpired(string errorMessage);
    }
}
