using System.Runtime.Serialization;

namespace FA.FDTCatalogHelper
{
    /// <summary>
    /// A communication protocol (FDT 1.2 bus category) passed to the catalogue helper.
    /// </summary>
    [DataContract]
    public class ProtocolInformation
    {
        [DataMember]
        public string ProtocolId { get; set; }

        [DataMember]
        public string ProtocolName { get; set; }
    }
}
