namespace FDTDataTypesSchema
{
    using System;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class DtmDeviceType
    {
        public VersionInformation VersionInformation { get; set; }

        [XmlElement("DeviceBitmap")]
        public DeviceBitmap[] DeviceBitmap { get; set; }

        [XmlElement("DeviceIcon")]
        public DeviceIcon[] DeviceIcon { get; set; }

        public BusCategories BusCategories { get; set; }

        [XmlAttribute]
        public string manufacturerId { get; set; }

        [XmlAttribute]
        public string deviceTypeId { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class VersionInformation
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string vendor { get; set; }

        [XmlAttribute]
        public string version { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class DeviceBitmap
    {
        [XmlAttribute]
        public string path { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class DeviceIcon
    {
        [XmlAttribute]
        public string path { get; set; }

        [XmlAttribute]
        public DeviceIconDeviceGraphicState deviceGraphicState { get; set; }

        [XmlIgnore]
        public bool deviceGraphicStateSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class BusCategories
    {
        [XmlElement("BusCategory")]
        public BusCategory[] BusCategory { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class BusCategory
    {
        [XmlElement("CommunicationTypeEntry")]
        public CommunicationTypeEntry[] CommunicationTypeEntry { get; set; }

        [XmlAttribute]
        public string busCategory { get; set; }

        [XmlAttribute]
        public string busCategoryName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class CommunicationTypeEntry
    {
        [XmlAttribute]
        public CommunicationTypeEntryCommunicationType communicationType { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class DtmVariables
    {
        [XmlElement("DtmVariable")]
        public DtmVariable[] DtmVariable { get; set; }

        [XmlElement("DtmVariables")]
        public DtmVariables[] DtmVariables1 { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class DtmVariable
    {
        public Value Value { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string descriptor { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class Value
    {
        public Variant Variant { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class Variant
    {
        public BTMDataTypes.EnumeratorVariable EnumeratorVariable { get; set; }

        public NumberData NumberData { get; set; }

        public StringData StringData { get; set; }

        public TimeData TimeData { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class NumberData
    {
        [XmlAttribute]
        public double number { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class StringData
    {
        [XmlAttribute]
        public string @string { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class TimeData
    {
        [XmlAttribute]
        public DateTime time { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class Variable
    {
        public EnumeratorEntry EnumeratorEntry { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class EnumeratorEntry
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string descriptor { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class StatusInformation
    {
        [XmlElement("EnumeratorEntry")]
        public EnumeratorEntry[] EnumeratorEntry { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class CommunicationData
    {
        [XmlAttribute]
        public string byteArray { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class CommunicationError { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class ChannelReferences { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class BusRedundancy { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class EnumeratorEntries { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class BitEnumeratorEntries { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class SemanticInformation { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class LowerRawValue { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class UpperRawValue { }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public enum VariantDataType { }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum CommunicationTypeEntryCommunicationType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("supported")]
        Supported,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("required")]
        Required,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum DeviceIconDeviceGraphicState {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("device")]
        Normal,
        
        /// <remarks/>
        diagnosis,
        
        /// <remarks/>
        oem,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTDataTypesSchema")]
    public enum DtmStateMachine {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("communicationSet")]
        StateOffline,
        
        /// <remarks/>
        goingOnline,
        
        /// <remarks/>
        goingOffline,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("online")]
        StateOnline,
    }
}

// FDT data type elements (XML namespace FDTDataTypesSchema) that the code names under BTMDataTypes.
namespace BTMDataTypes
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class Unit
    {
        public EnumeratorVariable EnumeratorVariable { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTDataTypesSchema")]
    public partial class EnumeratorVariable
    {
        public FDTDataTypesSchema.Variable Variable { get; set; }
    }
}
