namespace FDTTopologyScanRequestSchema
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTTopologyScanRequestSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTTopologyScanRequestSchema", IsNullable=false)]
    public partial class BusAddressRange {
        
        private string busAddressBeginField;
        
        private string busAddressEndField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string busAddressBegin {
            get {
                return this.busAddressBeginField;
            }
            set {
                this.busAddressBeginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string busAddressEnd {
            get {
                return this.busAddressEndField;
            }
            set {
                this.busAddressEndField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTTopologyScanRequestSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTTopologyScanRequestSchema", IsNullable=false)]
    public partial class BusAddressRanges {
        
        private BusAddressRange[] busAddressRangeField;
        
        private string nodeIdField;
        
        private string busCategoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BusAddressRange")]
        public BusAddressRange[] BusAddressRange {
            get {
                return this.busAddressRangeField;
            }
            set {
                this.busAddressRangeField = value;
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
        public string busCategory {
            get {
                return this.busCategoryField;
            }
            set {
                this.busCategoryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTTopologyScanRequestSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="FDTTopologyScanRequestSchema", IsNullable=false)]
    public partial class ScanMode {
        
        private string nodeIdField;
        
        private ScanModeScanMode scanModeField;
        
        private string busCategoryField;
        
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
        public ScanModeScanMode scanMode {
            get {
                return this.scanModeField;
            }
            set {
                this.scanModeField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTTopologyScanRequestSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTTopologyScanRequestSchema", IsNullable=false)]
    public partial class FDT {
        
        private BusAddressRanges busAddressRangesField;
        
        private ScanMode scanModeField;
        
        private string nodeIdField;
        
        /// <remarks/>
        public BusAddressRanges BusAddressRanges {
            get {
                return this.busAddressRangesField;
            }
            set {
                this.busAddressRangesField = value;
            }
        }
        
        /// <remarks/>
        public ScanMode ScanMode {
            get {
                return this.scanModeField;
            }
            set {
                this.scanModeField = value;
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTTopologyScanRequestSchema")]
    public enum ScanModeScanMode {
        
        /// <remarks/>
        address,
    }
}
