namespace FDT {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMSystemGuiLabelSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMSystemGuiLabelSchema", IsNullable=false)]
    public partial class SystemGuiLabel {
        
        private string nodeIdField;
        
        private string systemGuiLabelField;
        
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
        public string systemGuiLabel {
            get {
                return this.systemGuiLabelField;
            }
            set {
                this.systemGuiLabelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMSystemGuiLabelSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMSystemGuiLabelSchema", IsNullable=false)]
    public partial class FDT12 {
        
        private SystemGuiLabel systemGuiLabelField;
        
        private string nodeIdField;
        
        public SystemGuiLabel SystemGuiLabel {
            get {
                return this.systemGuiLabelField;
            }
            set {
                this.systemGuiLabelField = value;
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
}
