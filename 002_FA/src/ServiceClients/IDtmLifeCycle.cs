using System.ServiceModel;
using FA.BLFrame;
using FA.BLFrame.Environment.DtmAssociation;
using Fdt.Dtm;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface adapting Fdt life cycle management.
    /// </summary>
    public interface IDtmLifeCycle
    {
        /// <summary>
        /// CheckAndPrepareLoadCompleted that notifies completion of CheckAndPrepare procedure.
        /// </summary>
        event FunctionCompletedHandler CheckAndPrepareLoadCompletedEvent;

        /// <summary>
        /// To Check and Prepare DTM for Loading Instance data to DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="deviceDisplayLabel"></param>
        /// <param name="devicePathInfo"></param>
        /// <param name="typeInfo"></param>
        /// <param name="dtmInfo"></param>
        /// <param name="instanceConfig"></param>
        /// <param name="instanceDataInfo"></param>
        void CheckAndPrepareLoad(string uniqueDeviceTag, string deviceDisplayLabel, FADevicePathInfo devicePathInfo, FADeviceTypeInfo typeInfo,
            FADtmInfo dtmInfo, FAInstanceConfig instanceConfig, FAInstanceDataInfo instanceDataInfo);

        /// <summary>
        /// Method to load DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        void Load(string uniqueDeviceTag);

        /// <summary>
        /// Event that notifies Loded completion.
        /// </summary>
        event FunctionCompletedHandler DtmLoadedEvent;

        /// <summary>
        /// Method to UnLoad DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique DeviceTag.</param>
        void Unload(string uniqueDeviceTag);

        /// <summary>
        /// Event that notifies UnLoded completion.
        /// </summary>
        event FunctionCompletedHandler DtmUnLoadedEvent;

        /// <summary>
        /// Method to ReLoad DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="instanceDataInfo"></param>
        /// <param name="dtmInfo"></param>
        void Reload(string uniqueDeviceTag, FAInstanceDataInfo instanceDataInfo, FADtmInfo dtmInfo);

        

        /// <summary>
        /// Event that notifies ReLoded completion.
        /// </summary>
        event FunctionCompletedHandler DtmReLoadedEvent;

        /// <summary>
        /// To get DTM Type Info object to validate Capability aspects.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <returns>TypeInfo object.</returns>
        TypeInfo GetTypeInfo(string uniqueDeviceTag);

        /// <summary>
        /// Get DTM Context Info.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="typeInfo"></param>
        /// <returns></returns>
        DtmContextInfo GetDtmContextInfo(string uniqueDeviceTag, FADeviceTypeInfo typeInfo);

        /// <summary>
        ///  API to Add the FA.FdtFacilitation.BLInstanceInfo to the Dictionary
        ///  of FA.BLFrame.Services.BLTaskHandler.BLTaskHandler.
        /// </summary>
        /// <param name="instanceInfo"></param>
        void AddBLInstanceInfo(FA.FdtFacilitation.BLInstanceInfo instanceInfo);

        /// <summary>
        /// Remove BLInstanceInfo from Dictionary
        /// </summary>
        /// <param name="blkey"></param>
        void RemoveBLInstanceInfo(string blkey);
    }
}
