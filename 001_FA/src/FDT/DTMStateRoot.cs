namespace DTMStateSchema {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMStateSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMStateSchema", IsNullable=false)]
    public partial class FDT {
        
        private DtmStateTransition dtmStateTransitionField;
        
        private string nodeIdField;
        
        public DtmStateTransition DtmStateTransition {
            get {
                return this.dtmStateTransitionField;
            }
            set {
                this.dtmStateTransitionField = value;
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
