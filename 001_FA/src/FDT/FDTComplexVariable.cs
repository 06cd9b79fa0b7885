using FDTDataTypesSchema;

namespace FDT
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FDTComplexVariableSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="FDTComplexVariableSchema", IsNullable=false)]
    public partial class FDT17 {
        
        private DtmVariable[] dtmVariableField;
        
        private string nodeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DtmVariable", Namespace="FDTDataTypesSchema")]
        public DtmVariable[] DtmVariable {
            get {
                return this.dtmVariableField;
            }
            set {
                this.dtmVariableField = value;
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
