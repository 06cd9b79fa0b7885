namespace FDT
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTFailSafeDataSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTFailSafeDataSchema", IsNullable=false)]
    public partial class FDTFailSafeData {
        
        private string nodeIdField;
        
        private string fsDeviceTagField;
        
        private string fsBusMasterTagField;
        
        private string fsDeviceFBTagField;
        
        private byte[] fsBulkDataField;
        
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
        public string fsDeviceTag {
            get {
                return this.fsDeviceTagField;
            }
            set {
                this.fsDeviceTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string fsBusMasterTag {
            get {
                return this.fsBusMasterTagField;
            }
            set {
                this.fsBusMasterTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string fsDeviceFBTag {
            get {
                return this.fsDeviceFBTagField;
            }
            set {
                this.fsDeviceFBTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] fsBulkData {
            get {
                return this.fsBulkDataField;
            }
            set {
                this.fsBulkDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTFailSafeDataSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTFailSafeDataSchema", IsNullable=false)]
    public partial class FDT18 {
        
        private FDTFailSafeData fDTFailSafeDataField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public FDTFailSafeData FDTFailSafeData {
            get {
                return this.fDTFailSafeDataField;
            }
            set {
                this.fDTFailSafeDataField = value;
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
