/*
 * Declares the contract for managing FDT projects and the device items inside them. Projects are
 * addressed by Guid, or by a string id in TryGetProjectData, DuplicateProject and the XML-based
 * methods, while items are addressed by a unique device tag string. Each item is added under a
 * parent tag and a parent channel id. PrepareToUnloadFdtProject and UnloadProject are separate
 * calls, and both report success as a bool.
 */
using System;
using System.Collections.Generic;

using Fdt.Dtm;
using Fdt.Dtm.Network;

namespace FA.BLFrame.Environment.FdtProjectManagement
{
    /// <summary>
    /// Carries the project id as a String, while most project methods here take a Guid, so handlers
    /// must convert or compare it as text.
    /// </summary>
    public delegate void ProjectUnloadedHandler(String projectId);

    public interface IFdtProjectManagement
    {
        String InstanceName { get; set; }
        event ProjectUnloadedHandler ProjectUnloadedEvent;
        ProjectData CreateProject();

        /// <summary>
        /// Places the new child, identified by childTag and shown with childLabel, under parentTag
        /// and parentChannelId within projectId, passing the catalog item key, device type info and
        /// FDT version along with the category.
        /// </summary>
        ProjectItem AddProjectItem(Guid projectId, String parentTag, String parentChannelId, String childTag,
            String childLabel, DtmCategory dtmCategory, String catalogItemKey, FADeviceTypeInfo deviceTypeInfo, FAFdtVersion fdtVersion);

        ProjectItem GetProjectItem(String uniqueDeviceTag);
        bool RenameProject(Guid uniqueProjectGuid, String strNewLabel);
        bool RenameProjectItem(Guid uniqueProjectGuid, String uniqueDeviceTagGuid, String strNewLabel);
        bool PrepareToUnloadFdtProject(Guid projectId);
        bool UnloadProject(Guid projectId);
        bool RemoveProjectItem(Guid projectId, String uniqueDeviceTag);
        bool IsTagExist(String uniqueDeviceTag);
        /// <summary>
        /// Returns both parent values through out parameters, so a caller receives the parent tag
        /// and the channel id together.
        /// </summary>
        void GetParentInfo(String uniqueDeviceTag, out string parentTag, out string parentChannelId);
        List<string> GetChildTags(String uniqueDeviceTag);
        ProjectItemCategory GetProjectItemCategory(String uniqueDeviceTag);
        bool SaveProject(Guid projectId);
        Guid SaveProjectAs(Guid projectId, String projectLabel);
        /// <summary>
        /// Follows the Try pattern: the bool tells whether projectData was filled for the string
        /// projectId.
        /// </summary>
        bool TryGetProjectData(string projectId, out ProjectData projectData);

        int GetNextProjectItemNumber(Guid UniqueProjectId);

        void UpdateAddressInfo(String uniqueDeviceTag, AddressInfo addressInfo);
        void UpdateNodeLabel(String uniqueDeviceTag, String nodeLabel);
        void UpdateCatalogItemKey(string uniqueDeviceTag, string catalogItemKey);

        string GetRootProjectIdOfProjectItem(String uniqueDeviceTag);
        Guid GetProjInternalIdOfProjectItem(String uniqueDeviceTag);
        string GetDBKeyFromProjectItem(String uniqueDeviceTag);
        bool DuplicateProject(string projectId, string projectName);

        string GetProjectLabel(Guid projectId);

        void CreateFDTProject(string projectName, string projectId, string projectDataXML);
        void UpgradeProject(string projectID, string projectName, string ProjectDataXML);

        ProjectData ConvertProjectDataXML(string projectDataXML);
    }
}
