using System.Xml.Serialization;

namespace DTMParameterSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMParameterSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMParameterSchema", IsNullable=false)]
    public partial class SlaveAddress {
        
        private string nodeIdField;
        
        private bool readAccessField = true;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField = false;
        
        private bool writeAccessFieldSpecified;
        
        private uint slaveAddressField;
        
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
        public uint slaveAddress {
            get {
                return this.slaveAddressField;
            }
            set {
                this.slaveAddressField = value;
            }
        }
    }
}
