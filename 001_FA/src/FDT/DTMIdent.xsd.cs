namespace FDT {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMIdentSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMIdentSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RegExpr {
        
        private string matchField;
        
        private string nomatchField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string match {
            get {
                return this.matchField;
            }
            set {
                this.matchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string nomatch {
            get {
                return this.nomatchField;
            }
            set {
                this.nomatchField = value;
            }
        }
    }
}
