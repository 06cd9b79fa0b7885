using FDTDataTypesSchema;

#pragma warning disable 1591

namespace FDT {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class CommandResponse {
        
        private string nodeIdField;
        
        private byte valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDTHARTCommunicationStatus {
        
        private CommunicationStatus communicationStatusField;
        
        private CommandResponse commandResponseField;
        
        private string nodeIdField;
        
        private byte deviceStatusField;
        
        /// <remarks/>
        public CommunicationStatus CommunicationStatus {
            get {
                return this.communicationStatusField;
            }
            set {
                this.communicationStatusField = value;
            }
        }
        
        /// <remarks/>
        public CommandResponse CommandResponse {
            get {
                return this.commandResponseField;
            }
            set {
                this.commandResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte deviceStatus {
            get {
                return this.deviceStatusField;
            }
            set {
                this.deviceStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class LongAddress {
        
        private string nodeIdField;
        
        private ushort manufacturerIdField;
        
        private ushort deviceTypeIdField;
        
        private byte address1Field;
        
        private byte address2Field;
        
        private byte address3Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ushort manufacturerId {
            get {
                return this.manufacturerIdField;
            }
            set {
                this.manufacturerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ushort deviceTypeId {
            get {
                return this.deviceTypeIdField;
            }
            set {
                this.deviceTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte address3 {
            get {
                return this.address3Field;
            }
            set {
                this.address3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class ShortAddress {
        
        private string nodeIdField;
        
        private byte shortAddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte shortAddress {
            get {
                return this.shortAddressField;
            }
            set {
                this.shortAddressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1ConnectRequest {
        
        private LongAddress longAddressField;
        
        private ShortAddress shortAddressField;
        
        private string nodeIdField;
        
        private string tagField;
        
        private byte preambleCountField;
        
        private bool preambleCountFieldSpecified;
        
        private bool primaryMasterField;
        
        private bool primaryMasterFieldSpecified;
        
        private bool longFrameRequiredField;
        
        private bool longFrameRequiredFieldSpecified;
        
        private string systemTagField;
        
        /// <remarks/>
        public LongAddress LongAddress {
            get {
                return this.longAddressField;
            }
            set {
                this.longAddressField = value;
            }
        }
        
        /// <remarks/>
        public ShortAddress ShortAddress {
            get {
                return this.shortAddressField;
            }
            set {
                this.shortAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte preambleCount {
            get {
                return this.preambleCountField;
            }
            set {
                this.preambleCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool preambleCountSpecified {
            get {
                return this.preambleCountFieldSpecified;
            }
            set {
                this.preambleCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool primaryMaster {
            get {
                return this.primaryMasterField;
            }
            set {
                this.primaryMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryMasterSpecified {
            get {
                return this.primaryMasterFieldSpecified;
            }
            set {
                this.primaryMasterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool longFrameRequired {
            get {
                return this.longFrameRequiredField;
            }
            set {
                this.longFrameRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool longFrameRequiredSpecified {
            get {
                return this.longFrameRequiredFieldSpecified;
            }
            set {
                this.longFrameRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string systemTag {
            get {
                return this.systemTagField;
            }
            set {
                this.systemTagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1ConnectResponse {
        
        private LongAddress longAddressField;
        
        private ShortAddress shortAddressField;
        
        private string nodeIdField;
        
        private string tagField;
        
        private byte preambleCountField;
        
        private bool primaryMasterField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        public LongAddress LongAddress {
            get {
                return this.longAddressField;
            }
            set {
                this.longAddressField = value;
            }
        }
        
        /// <remarks/>
        public ShortAddress ShortAddress {
            get {
                return this.shortAddressField;
            }
            set {
                this.shortAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte preambleCount {
            get {
                return this.preambleCountField;
            }
            set {
                this.preambleCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool primaryMaster {
            get {
                return this.primaryMasterField;
            }
            set {
                this.primaryMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1DisconnectRequest {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1DisconnectResponse {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1DataExchangeRequest {
        
        private CommunicationData communicationDataField;
        
        private string nodeIdField;
        
        private byte commandNumberField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public CommunicationData CommunicationData {
            get {
                return this.communicationDataField;
            }
            set {
                this.communicationDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte commandNumber {
            get {
                return this.commandNumberField;
            }
            set {
                this.commandNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1DataExchangeResponse {
        
        private CommunicationData communicationDataField;
        
        private FDTHARTCommunicationStatus statusField;
        
        private string nodeIdField;
        
        private byte commandNumberField;
        
        private string communicationReferenceField;
        
        private bool burstFrameField;
        
        private bool burstFrameFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public CommunicationData CommunicationData {
            get {
                return this.communicationDataField;
            }
            set {
                this.communicationDataField = value;
            }
        }
        
        /// <remarks/>
        public FDTHARTCommunicationStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte commandNumber {
            get {
                return this.commandNumberField;
            }
            set {
                this.commandNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool burstFrame {
            get {
                return this.burstFrameField;
            }
            set {
                this.burstFrameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstFrameSpecified {
            get {
                return this.burstFrameFieldSpecified;
            }
            set {
                this.burstFrameFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1SequenceBegin {
        
        private uint sequenceTimeField;
        
        private bool sequenceTimeFieldSpecified;
        
        private uint delayTimeField;
        
        private bool delayTimeFieldSpecified;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint sequenceTime {
            get {
                return this.sequenceTimeField;
            }
            set {
                this.sequenceTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sequenceTimeSpecified {
            get {
                return this.sequenceTimeFieldSpecified;
            }
            set {
                this.sequenceTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public uint delayTime {
            get {
                return this.delayTimeField;
            }
            set {
                this.delayTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayTimeSpecified {
            get {
                return this.delayTimeFieldSpecified;
            }
            set {
                this.delayTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1SequenceEnd {
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1SequenceStart {
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1Abort {
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1SubscribeRequest {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1SubscribeResponse {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        private bool burstModeDetectedField;
        
        private CommunicationErrorCommunicationError communicationErrorField;
        
        private bool communicationErrorFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool burstModeDetected {
            get {
                return this.burstModeDetectedField;
            }
            set {
                this.burstModeDetectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public CommunicationErrorCommunicationError communicationError {
            get {
                return this.communicationErrorField;
            }
            set {
                this.communicationErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool communicationErrorSpecified {
            get {
                return this.communicationErrorFieldSpecified;
            }
            set {
                this.communicationErrorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1UnsubscribeRequest {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTHARTCommunicationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTHARTCommunicationSchema", IsNullable=false)]
    public class FDT1UnsubscribeResponse {
        
        private string nodeIdField;
        
        private string communicationReferenceField;
        
        private CommunicationErrorCommunicationError communicationErrorField;
        
        private bool communicationErrorFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema", DataType="ID")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string communicationReference {
            get {
                return this.communicationReferenceField;
            }
            set {
                this.communicationReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public CommunicationErrorCommunicationError communicationError {
            get {
                return this.communicationErrorField;
            }
            set {
                this.communicationErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool communicationErrorSpecified {
            get {
                return this.communicationErrorFieldSpecified;
            }
            set {
                this.communicationErrorFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
