namespace FDT
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FDT")]
    public partial class FDTDatatype {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FDTUserInformation")]
        public FDTUserInformation fDTUserInformation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces nameSpaces = new System.Xml.Serialization.XmlSerializerNamespaces(
                new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("fdt", "x-schema:FDTDataTypesSchema.xml"),
                    new System.Xml.XmlQualifiedName("", "x-schema:FDTUserInformationSchema.xml")});
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDTUserInformation {
        
        private string nodeIdField;
        
        private string projectNameField;
        
        private string userNameField;
        
        private FDTUserInformationUserLevel userLevelField;
        
        private bool oemServiceField;
        
        private bool oemServiceFieldSpecified;
        
        private bool administratorField;
        
        private bool administratorFieldSpecified;
        
        private System.DateTime loginTimeField;
        
        private bool loginTimeFieldSpecified;
        
        private string loginLocationField;
        
        private string sessionDescriptionField;
        
        public FDTUserInformation() {
            this.oemServiceField = false;
            this.administratorField = false;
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
        public string projectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTUserInformationUserLevel userLevel {
            get {
                return this.userLevelField;
            }
            set {
                this.userLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="oemService")]
        public string oemServiceString {
            get {
                if ((this.oemServiceField == false)) {
                    return "0";
                }
                else {
                    return "1";
                }
            }
            set {
                bool parsedValue;
                if ((bool.TryParse(value, out parsedValue) == false)) {
                    parsedValue = System.Xml.XmlConvert.ToBoolean(value);
                }
                this.oemServiceField = parsedValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oemService {
            get {
                return this.oemServiceField;
            }
            set {
                this.oemServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oemServiceSpecified {
            get {
                return this.oemServiceFieldSpecified;
            }
            set {
                this.oemServiceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool administrator {
            get {
                return this.administratorField;
            }
            set {
                this.administratorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="administrator")]
        public string administratorString {
            get {
                if ((this.administratorField == false)) {
                    return "0";
                }
                else {
                    return "1";
                }
            }
            set {
                bool parsedValue;
                if ((bool.TryParse(value, out parsedValue) == false)) {
                    parsedValue = System.Xml.XmlConvert.ToBoolean(value);
                }
                this.administratorField = parsedValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool administratorSpecified {
            get {
                return this.administratorFieldSpecified;
            }
            set {
                this.administratorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="time")]
        public System.DateTime loginTime {
            get {
                return this.loginTimeField;
            }
            set {
                this.loginTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loginTimeSpecified {
            get {
                return this.loginTimeFieldSpecified;
            }
            set {
                this.loginTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string loginLocation {
            get {
                return this.loginLocationField;
            }
            set {
                this.loginLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sessionDescription {
            get {
                return this.sessionDescriptionField;
            }
            set {
                this.sessionDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTUserInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTUserInformationSchema", IsNullable=false)]
    public partial class FDT22 {
        
        private FDTUserInformation fDTUserInformationField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public FDTUserInformation FDTUserInformation {
            get {
                return this.fDTUserInformationField;
            }
            set {
                this.fDTUserInformationField = value;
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
