using FDTDataTypesSchema;

namespace FDT {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceStatusSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMDeviceStatusSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DtmDeviceStatus {
        
        private StatusInformation statusInformationField;
        
        private string nodeIdField;
        
        private DtmVariableStatusFlag statusFlagField;
        
        private bool deviceInitiatedCommunicationField;
        
        private bool deviceInitiatedCommunicationFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public StatusInformation StatusInformation {
            get {
                return this.statusInformationField;
            }
            set {
                this.statusInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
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
        public DtmVariableStatusFlag statusFlag {
            get {
                return this.statusFlagField;
            }
            set {
                this.statusFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool deviceInitiatedCommunication {
            get {
                return this.deviceInitiatedCommunicationField;
            }
            set {
                this.deviceInitiatedCommunicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceInitiatedCommunicationSpecified {
            get {
                return this.deviceInitiatedCommunicationFieldSpecified;
            }
            set {
                this.deviceInitiatedCommunicationFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMDeviceStatusSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMDeviceStatusSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDT4 {
        
        private DtmDeviceStatus dtmDeviceStatusField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public DtmDeviceStatus DtmDeviceStatus {
            get {
                return this.dtmDeviceStatusField;
            }
            set {
                this.dtmDeviceStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string nodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }
}
