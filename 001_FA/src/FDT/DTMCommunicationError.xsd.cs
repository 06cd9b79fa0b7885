using FDTDataTypesSchema;

namespace FDT {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMCommunicationErrorSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMCommunicationErrorSchema", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDT2 {
        private CommunicationError communicationErrorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public CommunicationError CommunicationError {
            get {
                return this.communicationErrorField;
            }
            set {
                this.communicationErrorField = value;
            }
        }
    }
}
