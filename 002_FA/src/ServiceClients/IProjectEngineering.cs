using System;
using System.Collections.Generic;
using System.ServiceModel;
using Fdt.Dtm.Channels;
using Fdt.Dtm.Network;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface encapsulating Project Engineering activity.
    /// </summary>
    public interface IProjectEngineering
    {
        /// <summary>
        /// Method to enable Project creation operation.
        /// </summary>
        /// <returns></returns>
        ProjectData CreateNewProject();

        /// <summary>
        /// Method to save the project with another name.
        /// </summary>
        /// <param name="projectId">unique project guid.</param>
        /// <param name="projectLabel">new project name for the existing project.</param>
        Guid SaveProjectAs(Guid projectId, String projectLabel);

        /// <summary>
        /// Method to save the project.
        /// </summary>
        /// <param name="projectId">unique project guid.</param>
        /// <returns>status of project saved.</returns>
        bool SaveProject(Guid projectId);

        /// <summary>
        /// Method to Get Communication Channel Infos.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <returns>Communication Channel Info</returns>
        CommunicationChannelInfo GetChannelInfos(String uniqueDeviceTag);

        /// <summary>
        /// Method to set address infos for the given devices under the given channel.
        /// </summary>
        /// <param name="parentDeviceTag">Parent device unique tag.</param>
        /// <param name="parentChannelId">Parent device channelId.</param>
        /// <param name="childDeviceTags">List of child device's uniquedevice tags whose address is required to change.</param>
        void SetAddress(string parentDeviceTag, string parentChannelId, List<string> childDeviceTags);

        /// <summary>
        /// Adds the provided device to project.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="parentUniqueDeviceTag">Unique parent device tag.</param>
        /// <param name="parentChannelId">Parent device channelId.</param>
        /// <param name="childUniqueDeviceTag">Unique device tag of the device.</param>
        /// <param name="childDeviceLabel">Display variable of the device.</param>
        /// <param name="protocol">Device communication protocol.</param>
        /// <param name="isValidateAddChild">True or False</param>
        /// <param name="isValidateRemoteTopology">True or False</param>
        /// <param name="addressInfo">Address Info</param>
        /// <returns>Operation status.</returns>
        Guid AddProjectItem(Guid projectId, String parentUniqueDeviceTag, String parentChannelId, String childUniqueDeviceTag, String childDeviceLabel, ProtocolInfo protocol, bool isValidateAddChild=false, bool isValidateRemoteTopology=true, AddressInfo addressInfo=null);

        /// <summary>
        /// Removes the provided device to project.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <returns>Operation status.</returns>
        Guid RemoveProjectItem(Guid projectId, String uniqueDeviceTag);

        /// <summary>
        /// Renames the DTM's Display Label in project.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <param name="newName">New name.</param>
        void RenameDtm(Guid projectId, String uniqueDeviceTag, String newName);

        /// <summary>
        /// Unloads the project without corresponding DTM's.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <returns>Operation status.</returns>
        bool UnloadProject(Guid projectId);

        /// <summary>
        /// Renames the Project Label in project.
        /// </summary>
        /// <param name="uniqueProjectGuid">unique project guid.</param>
        /// <param name="strNewLabel">new project name for the existing project.</param>
        /// <returns></returns>
        bool RenameProject(Guid uniqueProjectGuid, String strNewLabel);

        /// <summary>
        /// Get ProjectItem matching the unique device Tag.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <returns>Project Item.</returns>
        ProjectItem GetProjectItem(String uniqueDeviceTag);

        /// <summary>
        /// Updates Address Info
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="addressInfo"></param>
        void UpdateAddressInfo(string uniqueDeviceTag, AddressInfo addressInfo);

        /// <summary>
        /// Event to notify addition of project item by project service operation.
        /// </summary>
        event ProjectItemAddedDelegate ProjectItemAddedEvent;

        /// <summary>
        /// Event to notify removal of project item by project service operation.
        /// </summary>
        event ProjectItemRemovedDelegate ProjectItemRemovedEvent;

        /// <summary>
        /// Event to notify modification of project item by project service operation.
        /// </summary>
        event ProjectItemModifiedDelegate ProjectItemModifiedEvent;
    }
}
