/*
 * XmlSerializer classes for an FDT 1.2 audit trail document. The root FDT holds one
 * AuditTrailEvent, which can carry a function, variable or device status event.
 * Fdt1DataTypeUtility converts these plain namespace names to and from the x-schema form of FDT
 * 1.2 XML. Null properties are not written, and elements missing on read stay null.
 */
namespace DTMAuditTrailSchema
{
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using FDTDataTypesSchema;

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    [XmlRoot("FDT", Namespace = "DTMAuditTrailSchema", IsNullable = false)]
    public partial class FDT
    {
        public AuditTrailEvent AuditTrailEvent { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class AuditTrailEvent
    {
        public AuditTrailFunctionEvent AuditTrailFunctionEvent { get; set; }

        public AuditTrailVariableEvent AuditTrailVariableEvent { get; set; }

        public AuditTrailDeviceStatusEvent AuditTrailDeviceStatusEvent { get; set; }

        /// <summary>
        /// The qualified form puts descriptor in the FDTDataTypesSchema namespace, so it carries
        /// that namespace's prefix, unlike the unqualified display attributes.
        /// </summary>
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "FDTDataTypesSchema")]
        public string descriptor { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class AuditTrailFunctionEvent
    {
        [XmlAttribute]
        public string display { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class AuditTrailVariableEvent
    {
        /// <summary>
        /// ChangedFrom and ChangedTo share the ChangedValue type, so both elements have the same
        /// content: one AuditTrailVariable.
        /// </summary>
        public ChangedValue ChangedFrom { get; set; }

        public ChangedValue ChangedTo { get; set; }

        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "FDTDataTypesSchema")]
        public string name { get; set; }

        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "FDTDataTypesSchema")]
        public string descriptor { get; set; }
    }

    /// <summary>Content of ChangedFrom and ChangedTo.</summary>
    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class ChangedValue
    {
        public AuditTrailVariable AuditTrailVariable { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class AuditTrailVariable
    {
        [XmlElement(Namespace = "FDTDataTypesSchema")]
        public BTMDataTypes.Unit Unit { get; set; }

        [XmlAttribute]
        public string display { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMAuditTrailSchema")]
    public partial class AuditTrailDeviceStatusEvent
    {
        /// <summary>
        /// The element is written and read as StatusInformation in FDTDataTypesSchema; the property
        /// name StstusInformation never appears in the XML.
        /// </summary>
        [XmlElement("StatusInformation", Namespace = "FDTDataTypesSchema")]
        public StatusInformation StstusInformation { get; set; }
    }
}
