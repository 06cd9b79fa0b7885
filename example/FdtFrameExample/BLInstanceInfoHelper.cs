/*
 * Keeps the BL instance records, their GUI labels and the communication topology in memory for the
 * frame. Each record is keyed by a BLKey built by GenerateBLKey, and the key's session and
 * device-tag parts are read back by splitting it. The topology is a flat list of (parent, channel,
 * child) triples, and the parent, child and sibling queries all scan that list. Several lookups
 * return only null or a default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fdt.Dtm;
using FA.FdtFacilitation;

namespace FdtFrameExample
{
    /// <summary>
    /// The frame's record of BL instances and of the communication topology, kept in memory.
    /// A BLKey is "sessionId_uniqueDeviceTag".
    /// </summary>
    internal class BLInstanceInfoHelper : IBLInstanceInfoHelper
    {
        /// <summary>
        /// Keyed by BLKey; adding a record whose key already exists replaces the old record.
        /// </summary>
        private readonly Dictionary<string, BLInstanceInfo> mInstances = new Dictionary<string, BLInstanceInfo>();
        private readonly Dictionary<string, string> mSystemGuiLabels = new Dictionary<string, string>();
        /// <summary>
        /// Nothing stops the same triple being added twice, and then the child appears twice in
        /// GetChildrenInfo.
        /// </summary>
        private readonly List<(string Parent, string Channel, string Child)> mTopology = new List<(string, string, string)>();

        /// <summary>
        /// A Guid's default text has hyphens but no underscores, so the first '_' separates the
        /// parts: a tag "PT_101" is read back whole as "PT_101".
        /// </summary>
        public string GenerateBLKey(Guid sessionId, string uniqueDeviceTag) => sessionId + "_" + uniqueDeviceTag;
        /// <summary>
        /// If the key has no '_' or its first part is not a GUID, TryParse leaves id as Guid.Empty.
        /// </summary>
        public Guid GetSessionId(string BLKey) { Guid.TryParse(KeyPart(BLKey, 0), out Guid id); return id; }
        public string GetUniqueDeviceTag(string BLKey) => KeyPart(BLKey, 1);
        /// <summary>
        /// Split with count 2 cuts only at the first underscore; a key with none gives null for
        /// both parts.
        /// </summary>
        private static string KeyPart(string key, int index) { var parts = key.Split(new[] { '_' }, 2); return parts.Length == 2 ? parts[index] : null; }
        public string GetServiceProviderBLKey(string blKey) => null;

        public void AddBLInstanceInfo(BLInstanceInfo instanceInfo) => mInstances[instanceInfo.BLKey] = instanceInfo;
        public void RemoveBLInstanceInfo(string BLKey) => mInstances.Remove(BLKey);
        public BLInstanceInfo GetBLInstanceInfo(string BLKey) => mInstances.TryGetValue(BLKey, out var info) ? info : null;
        /// <summary>
        /// Re-parses every stored key on each call; records with unparsable keys match only
        /// Guid.Empty.
        /// </summary>
        public List<BLInstanceInfo> GetBLInstanceInfosFromSessionId(Guid SessionId) => mInstances.Values.Where(i => GetSessionId(i.BLKey) == SessionId).ToList();
        public List<BLInstanceInfo> GetBLInstanceInfosFromUniqueDeviceTag(string udt) => mInstances.Values.Where(i => GetUniqueDeviceTag(i.BLKey) == udt).ToList();

        public ConnectionType GetConnectionType(string strBLKey) => default(ConnectionType);
        public TypeInfo GetTypeInfo(string strBLKey) => null;
        public string GetCatalogItemKey(string strBLKey) => null;
        public string GetSystemGuiLabel(string strBLKey) => mSystemGuiLabels.TryGetValue(strBLKey, out var label) ? label : null;
        public void UpdateSystemGuiLabel(string strBLKey, string systemGuiLabel) => mSystemGuiLabels[strBLKey] = systemGuiLabel;
        public string GetUniqueDeviceTagFromDatasetKey(string datasetKey) => null;
        public string GetDBKeyFromDatasetKey(string datasetKey) => null;

        public void AddToTopology(string parentBLKey, string parentChannelId, string childBLKey) => mTopology.Add((parentBLKey, parentChannelId, childBLKey));
        /// <summary>
        /// Removes every link of the child, across all parents and channels.
        /// </summary>
        public void RemoveFromTopology(string childBLKey) => mTopology.RemoveAll(t => t.Child == childBLKey);
        public List<CommTopologyInfo> GetParentInfo(string childBLKey) => mTopology.Where(t => t.Child == childBLKey).Select(t => new CommTopologyInfo { BLKey = t.Parent, ChannelId = t.Channel }).ToList();
        /// <summary>
        /// Collects the children of every parent of the key and excludes the key itself; Distinct
        /// drops repeats. Example: A and B under P on two channels yield B once.
        /// </summary>
        public List<string> GetSiblingsInfo(string BLKey) => GetParentInfo(BLKey).SelectMany(p => GetChildrenInfo(p.BLKey)).Where(c => c != BLKey).Distinct().ToList();
        public List<string> GetChildrenInfo(string parentBLKey) => mTopology.Where(t => t.Parent == parentBLKey).Select(t => t.Child).ToList();
        /// <summary>
        /// Matches only links on that exact channel, compared as ordinal strings.
        /// </summary>
        public List<string> GetChildrenInfo(string parentBLKey, string parentChannelId) => mTopology.Where(t => t.Parent == parentBLKey && t.Channel == parentChannelId).Select(t => t.Child).ToList();
    }
}
