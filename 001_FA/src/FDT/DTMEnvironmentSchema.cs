namespace DTMEnvironmentSchema
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "DTMEnvironmentSchema")]
    [XmlRoot("FDT", Namespace = "DTMEnvironmentSchema", IsNullable = false)]
    public partial class FDT
    {
        public FrameVersion FrameVersion { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMEnvironmentSchema")]
    public partial class FrameVersion
    {
        [XmlElement(Namespace = "DTMInformationSchema")]
        public FDTVersion FDTVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMInformationSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMInformationSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDTVersion {
        
        private string nodeIdField;
        
        private decimal majorField;
        
        private decimal minorField;
        
        private decimal releaseField;
        
        private bool releaseFieldSpecified;
        
        private decimal buildField;
        
        private bool buildFieldSpecified;
        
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool releaseSpecified {
            get {
                return this.releaseFieldSpecified;
            }
            set {
                this.releaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buildSpecified {
            get {
                return this.buildFieldSpecified;
            }
            set {
                this.buildFieldSpecified = value;
            }
        }
    }
}
