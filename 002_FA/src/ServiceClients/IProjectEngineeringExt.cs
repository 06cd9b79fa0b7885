using System;
using System.Collections.Generic;
using Fdt.Dtm.Channels;

namespace FA.ServiceClients
{
    public interface IProjectEngineeringExt
    {
        /// <summary>
        /// Method to load FDT project in the FDT frame window
        /// </summary>
        /// <param name="dbProjectId"></param>
        /// <returns></returns>
        ProjectData LoadFdtProject(String dbProjectId);

        /// <summary>
        /// Method to duplicate FDT project in the FDT frame window
        /// </summary>
        /// <param name="dbProjectId"></param>
        /// <param name="fdtProjectName"></param>
        /// <returns></returns>
        bool DuplicateFdtProject(String dbProjectId, String fdtProjectName);

        /// <summary>
        /// Method to unload FDT project in the FDT frame window
        /// </summary>
        /// <param name="dbProjectId"></param>
        /// <returns></returns>
        Guid UnloadFdtProject(String dbProjectId);

        /// <summary>
        /// Event that notifies FDT project unloaded event
        /// </summary>
        event FdtProjectUnloadedDelegate FdtProjectUnloadedEvent;

        /// <summary>
        /// Method to Add FDT project.
        /// </summary>
        /// <param name="dbProjectId">FDT project ID</param>
        /// <param name="parentUniqueDeviceTag">Parent DtmInst</param>
        /// <param name="parentChannelId">Communication Channel on the parent DtmInst</param>
        /// <param name="childInfos">List of devices to be added</param>
        /// <returns></returns>
        bool AddFdtProjectItems(String dbProjectId, String parentUniqueDeviceTag, String parentChannelId, List<ChildProjectItemInfo> childInfos);

        /// <summary>
        /// Method to check if the device path is in use
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns></returns>
        bool CheckDevicePathInUse(String uniqueDeviceTag);

        /// <summary>
        /// Method to segment offline device path
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        void OfflineSegmentPath(String uniqueDeviceTag);

        /// <summary>
        /// Method to create FDT project content for the FDT application project
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="projectId"></param>
        /// <param name="projectDataXML"></param>
        void CreateFDTProject(string projectName, string projectId, string projectDataXML);

        /// <summary>
        /// Method to upgrade FDT project content for the FDT application project
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="projectName"></param>
        /// <param name="projectDataXML"></param>
        void UpgradeFDTProject(string projectID, string projectName, string projectDataXML);

        /// <summary>
        /// Method to convert Project Data XML to ProjectData object
        /// </summary>
        /// <param name="projectDataXML"></param>
        /// <returns></returns>
        ProjectData ConvertProjectDataXML(string projectDataXML);
    }
}
