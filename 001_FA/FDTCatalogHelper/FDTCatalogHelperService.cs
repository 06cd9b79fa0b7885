/*
 * Serves DTM information to callers over WCF: each requested CLSID becomes a COM instance of the
 * DTM in this process, which is asked for its information XML. BuildPlaceHolderDtm reuses that
 * XML, rewrites its device types so the DTM appears once per required protocol, and returns it
 * serialised again.
 */
using System;
using System.Linq;
using System.ServiceModel;
using FDT;
using FDTDataTypesSchema;
using Jigfdt.Fdt100;

namespace FA.FDTCatalogHelper
{
    /// <summary>
    /// Creates each DTM by CLSID through COM in this process and asks it for its DTMInformation.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class FDTCatalogHelperService : IFDTCatalogHelper
    {
        public string[] GetDtmInformations(string[] clsIds)
        {
            // Results keep the order of clsIds, and an exception for any one CLSID fails the whole
            // call.
            return clsIds.Select(GetDtmInformation).ToArray();
        }

        public string BuildPlaceHolderDtm(string clsid, ProtocolInformation[] requiredProtocolIds)
        {
            DTMInformationSchema.FDT dtmInfo = Fdt1DataTypeUtility.DeserializeFromXml<DTMInformationSchema.FDT>(GetDtmInformation(clsid));
            // Only the first device-types group and its first device type are read; their values
            // are the template for every generated entry.
            DTMInformationSchema.DtmDeviceTypes deviceTypes = dtmInfo.DtmInfo.DtmDeviceTypes[0];
            DtmDeviceType deviceType = deviceTypes.DtmDeviceType[0];

            //One device type of the DTM per required protocol.
            deviceTypes.DtmDeviceType = requiredProtocolIds.Select(protocol => new DtmDeviceType
            {
                VersionInformation = deviceType.VersionInformation,
                DeviceBitmap = deviceType.DeviceBitmap,
                DeviceIcon = deviceType.DeviceIcon,
                manufacturerId = deviceType.manufacturerId,
                deviceTypeId = deviceType.deviceTypeId,
                BusCategories = new BusCategories
                {
                    BusCategory = new[]
                    {
                        new BusCategory
                        {
                            // Example: two protocols in requiredProtocolIds give two device types
                            // that differ only in this bus category, and an empty array leaves the
                            // group with no device types.
                            busCategory = protocol.ProtocolId,
                            busCategoryName = protocol.ProtocolName,
                            CommunicationTypeEntry = new[] { new CommunicationTypeEntry { communicationType = CommunicationTypeEntryCommunicationType.Required } }
                        }
                    }
                }
            }).ToArray();

            return Fdt1DataTypeUtility.SerializeToXml(dtmInfo);
        }

        private static string GetDtmInformation(string clsid)
        {
            // new Guid throws FormatException when clsid is not a GUID string.
            object dtm = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(clsid)));

            return ((IDtmInformation)dtm).GetInformation(string.Empty);
        }
    }
}
