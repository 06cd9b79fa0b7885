using FDTDataTypesSchema;

namespace FDT
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTBasicChannelParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTBasicChannelParameterSchema", IsNullable=false)]
    public partial class FDTBasicChannel {
        
        private string nodeIdField;
        
        private string tagField;
        
        private string idField;
        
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTBasicChannelParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTBasicChannelParameterSchema", IsNullable=false)]
    public partial class FDTChannelType {
        
        private VersionInformation versionInformationField;
        
        private string nodeIdField;
        
        private string gatewayBusCategoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public VersionInformation VersionInformation {
            get {
                return this.versionInformationField;
            }
            set {
                this.versionInformationField = value;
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
        public string gatewayBusCategory {
            get {
                return this.gatewayBusCategoryField;
            }
            set {
                this.gatewayBusCategoryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTBasicChannelParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTBasicChannelParameterSchema", IsNullable=false)]
    public partial class FDT16 {
        
        private FDTChannelType fDTChannelTypeField;
        
        private FDTBasicChannel fDTBasicChannelField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public FDTChannelType FDTChannelType {
            get {
                return this.fDTChannelTypeField;
            }
            set {
                this.fDTChannelTypeField = value;
            }
        }
        
        /// <remarks/>
        public FDTBasicChannel FDTBasicChannel {
            get {
                return this.fDTBasicChannelField;
            }
            set {
                this.fDTBasicChannelField = value;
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
    }
}
