namespace DTMParameterSchema {
    using System.Xml.Serialization;
    using FDTDataTypesSchema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class FDT {
        
        private DtmDeviceType dtmDeviceTypeField;
        
        private DtmDevice dtmDeviceField;
        
        private string nodeIdField;
        
        private string storageStateField;
        
        private string dataSetStateField;
        
        private bool modifiedInDeviceField;
        
        private bool modifiedInDeviceFieldSpecified;

        public FDT()
        {
            modifiedInDeviceField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public DtmDeviceType DtmDeviceType
        {
            get {
                return this.dtmDeviceTypeField;
            }
            set {
                this.dtmDeviceTypeField = value;
            }
        }
        
        public DtmDevice DtmDevice
        {
            get {
                return this.dtmDeviceField;
            }
            set {
                this.dtmDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId
        {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string storageState
        {
            get {
                return this.storageStateField;
            }
            set {
                this.storageStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string dataSetState
        {
            get {
                return this.dataSetStateField;
            }
            set {
                this.dataSetStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool modifiedInDevice
        {
            get {
                return this.modifiedInDeviceField;
            }
            set {
                this.modifiedInDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifiedInDeviceSpecified
        {
            get {
                return this.modifiedInDeviceFieldSpecified;
            }
            set {
                this.modifiedInDeviceFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class DtmDevice {
        
        private ChannelReferences channelReferencesField;
        
        private BusInformation[] busInformationField;
        
        private InternalTopology internalTopologyField;
        
        private ExportedVariables exportedVariablesField;
        
        private string nodeIdField;
        
        private bool readAccessField;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField;
        
        private bool writeAccessFieldSpecified;
        
        private string tagField;
        
        private bool redundantField;
        
        private bool redundantFieldSpecified;

        public DtmDevice()
        {
            readAccessField = true;
            writeAccessField = false;
        }
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public ChannelReferences ChannelReferences
        {
            get {
                return this.channelReferencesField;
            }
            set {
                this.channelReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BusInformation")]
        public BusInformation[] BusInformation
        {
            get {
                return this.busInformationField;
            }
            set {
                this.busInformationField = value;
            }
        }
        
        public InternalTopology InternalTopology
        {
            get {
                return this.internalTopologyField;
            }
            set {
                this.internalTopologyField = value;
            }
        }
        
        public ExportedVariables ExportedVariables
        {
            get {
                return this.exportedVariablesField;
            }
            set {
                this.exportedVariablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId
        {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool readAccess
        {
            get {
                return this.readAccessField;
            }
            set {
                this.readAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified
        {
            get {
                return this.readAccessFieldSpecified;
            }
            set {
                this.readAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool writeAccess
        {
            get {
                return this.writeAccessField;
            }
            set {
                this.writeAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified
        {
            get {
                return this.writeAccessFieldSpecified;
            }
            set {
                this.writeAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string tag
        {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool redundant
        {
            get {
                return this.redundantField;
            }
            set {
                this.redundantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redundantSpecified
        {
            get {
                return this.redundantFieldSpecified;
            }
            set {
                this.redundantFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class BusInformation {
        
        private BusRedundancy busRedundancyField;
        
        private SlaveAddress slaveAddressField;
        
        private MasterSlaveBus masterSlaveBusField;
        
        private UserDefinedBus userDefinedBusField;
        
        private string nodeIdField;
        
        private string busCategoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public BusRedundancy BusRedundancy {
            get {
                return this.busRedundancyField;
            }
            set {
                this.busRedundancyField = value;
            }
        }
        
        public SlaveAddress SlaveAddress {
            get {
                return this.slaveAddressField;
            }
            set {
                this.slaveAddressField = value;
            }
        }
        
        public MasterSlaveBus MasterSlaveBus {
            get {
                return this.masterSlaveBusField;
            }
            set {
                this.masterSlaveBusField = value;
            }
        }
        
        public UserDefinedBus UserDefinedBus {
            get {
                return this.userDefinedBusField;
            }
            set {
                this.userDefinedBusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string busCategory {
            get {
                return this.busCategoryField;
            }
            set {
                this.busCategoryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class MasterSlaveBus {
        
        private string nodeIdField;
        
        private bool readAccessField;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField;
        
        private bool writeAccessFieldSpecified;
        
        private uint busAddressField;
        
        private byte[] busMasterConfigurationPartField;
        
        public MasterSlaveBus() {
            this.readAccessField = true;
            this.writeAccessField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool readAccess {
            get {
                return this.readAccessField;
            }
            set {
                this.readAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified {
            get {
                return this.readAccessFieldSpecified;
            }
            set {
                this.readAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool writeAccess {
            get {
                return this.writeAccessField;
            }
            set {
                this.writeAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified {
            get {
                return this.writeAccessFieldSpecified;
            }
            set {
                this.writeAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint busAddress {
            get {
                return this.busAddressField;
            }
            set {
                this.busAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] busMasterConfigurationPart {
            get {
                return this.busMasterConfigurationPartField;
            }
            set {
                this.busMasterConfigurationPartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class UserDefinedBus {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class ExportedVariables {
        
        private DtmVariables dtmVariablesField;
        
        private string nodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public DtmVariables DtmVariables {
            get {
                return this.dtmVariablesField;
            }
            set {
                this.dtmVariablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class InternalTopology {
        
        private BusInformation busInformationField;
        
        private InternalChannel[] internalChannelField;
        
        private bool readAccessField;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField;
        
        private bool writeAccessFieldSpecified;
        
        private string nodeIdField;
        
        public InternalTopology() {
            this.readAccessField = true;
            this.writeAccessField = false;
        }
        
        public BusInformation BusInformation {
            get {
                return this.busInformationField;
            }
            set {
                this.busInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InternalChannel")]
        public InternalChannel[] InternalChannel {
            get {
                return this.internalChannelField;
            }
            set {
                this.internalChannelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool readAccess {
            get {
                return this.readAccessField;
            }
            set {
                this.readAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified {
            get {
                return this.readAccessFieldSpecified;
            }
            set {
                this.readAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool writeAccess {
            get {
                return this.writeAccessField;
            }
            set {
                this.writeAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified {
            get {
                return this.writeAccessFieldSpecified;
            }
            set {
                this.writeAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class InternalChannel {
        
        private Module moduleField;
        
        private bool readAccessField;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField;
        
        private bool writeAccessFieldSpecified;
        
        private string nodeIdField;
        
        public InternalChannel()
        {
            readAccessField = true;
            writeAccessField = false;
        }
        public Module Module
        {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool readAccess {
            get {
                return this.readAccessField;
            }
            set {
                this.readAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified {
            get {
                return this.readAccessFieldSpecified;
            }
            set {
                this.readAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool writeAccess {
            get {
                return this.writeAccessField;
            }
            set {
                this.writeAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified {
            get {
                return this.writeAccessFieldSpecified;
            }
            set {
                this.writeAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class Module {
        
        private VersionInformation versionInformationField;
        
        private ChannelReferences channelReferencesField;
        
        private ExportedVariables exportedVariablesField;
        
        private string nodeIdField;
        
        private bool readAccessField;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField;
        
        private bool writeAccessFieldSpecified;
        
        private uint moduleIdField;
        
        private uint moduleTypeIdField;
        
        private bool moduleTypeIdFieldSpecified;
        
        private uint slotField;
        
        private bool slotFieldSpecified;
        
        private bool redundantField;
        
        private bool redundantFieldSpecified;
        
        private byte[] configurationDataField;
        
        public Module() {
            this.readAccessField = true;
            this.writeAccessField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public VersionInformation VersionInformation {
            get {
                return this.versionInformationField;
            }
            set {
                this.versionInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public ChannelReferences ChannelReferences {
            get {
                return this.channelReferencesField;
            }
            set {
                this.channelReferencesField = value;
            }
        }
        
        public ExportedVariables ExportedVariables {
            get {
                return this.exportedVariablesField;
            }
            set {
                this.exportedVariablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool readAccess {
            get {
                return this.readAccessField;
            }
            set {
                this.readAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified {
            get {
                return this.readAccessFieldSpecified;
            }
            set {
                this.readAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool writeAccess {
            get {
                return this.writeAccessField;
            }
            set {
                this.writeAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified {
            get {
                return this.writeAccessFieldSpecified;
            }
            set {
                this.writeAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint moduleId {
            get {
                return this.moduleIdField;
            }
            set {
                this.moduleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint moduleTypeId {
            get {
                return this.moduleTypeIdField;
            }
            set {
                this.moduleTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moduleTypeIdSpecified {
            get {
                return this.moduleTypeIdFieldSpecified;
            }
            set {
                this.moduleTypeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint slot {
            get {
                return this.slotField;
            }
            set {
                this.slotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slotSpecified {
            get {
                return this.slotFieldSpecified;
            }
            set {
                this.slotFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool redundant {
            get {
                return this.redundantField;
            }
            set {
                this.redundantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redundantSpecified {
            get {
                return this.redundantFieldSpecified;
            }
            set {
                this.redundantFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] configurationData {
            get {
                return this.configurationDataField;
            }
            set {
                this.configurationDataField = value;
            }
        }
    }
}
