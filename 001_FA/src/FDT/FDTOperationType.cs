namespace FDT
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FDT")]
    public partial class FDTOperationType {
        
        private FDTOperationPhase operationPhaseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FDTOperationPhase operationPhase {
            get {
                return this.operationPhaseField;
            }
            set {
                this.operationPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces nameSpaces = new System.Xml.Serialization.XmlSerializerNamespaces(
                new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("", "FDTOperationPhaseSchema.xml")});
    }
}
