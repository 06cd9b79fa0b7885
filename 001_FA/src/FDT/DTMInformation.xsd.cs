namespace DTMInformationSchema {
    using FDTDataTypesSchema;
    using DTMEnvironmentSchema;
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DtmDeviceTypes {
        
        private DtmDeviceType[] dtmDeviceTypeField;
        
        private string nodeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DtmDeviceType", Namespace="FDTDataTypesSchema")]
        public DtmDeviceType[] DtmDeviceType {
            get {
                return this.dtmDeviceTypeField;
            }
            set {
                this.dtmDeviceTypeField = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DtmSchemaPath {
        
        private string nodeIdField;
        
        private string busCategoryField;
        
        private string pathField;
        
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
        public string busCategory {
            get {
                return this.busCategoryField;
            }
            set {
                this.busCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DtmSchemaPaths {
        
        private DtmSchemaPath[] dtmSchemaPathField;
        
        private string nodeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DtmSchemaPath")]
        public DtmSchemaPath[] DtmSchemaPath {
            get {
                return this.dtmSchemaPathField;
            }
            set {
                this.dtmSchemaPathField = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DtmInfo {
        
        private FDTVersion fDTVersionField;
        
        private VersionInformation versionInformationField;
        
        private DtmSchemaPaths dtmSchemaPathsField;
        
        private DtmDeviceTypes[] dtmDeviceTypesField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public FDTVersion FDTVersion {
            get {
                return this.fDTVersionField;
            }
            set {
                this.fDTVersionField = value;
            }
        }
        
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
        public DtmSchemaPaths DtmSchemaPaths {
            get {
                return this.dtmSchemaPathsField;
            }
            set {
                this.dtmSchemaPathsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DtmDeviceTypes")]
        public DtmDeviceTypes[] DtmDeviceTypes {
            get {
                return this.dtmDeviceTypesField;
            }
            set {
                this.dtmDeviceTypesField = value;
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDT {
        
        private DtmInfo dtmInfoField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public DtmInfo DtmInfo {
            get {
                return this.dtmInfoField;
            }
            set {
                this.dtmInfoField = value;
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
