namespace DTMInitSchema {
    using FDTDataTypesSchema;
    [System.Xml.Serialization.XmlRootAttribute("FDT")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FDT {
        
        private DtmDeviceType dtmDeviceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema.xml")]
        public DtmDeviceType DtmDeviceType {
            get {
                return this.dtmDeviceTypeField;
            }
            set {
                this.dtmDeviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces nameSpaces = 
        new System.Xml.Serialization.XmlSerializerNamespaces(
        new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("fdt", "FDTDataTypesSchema.xml"),
                    new System.Xml.XmlQualifiedName("", "DTMInitSchema.xml"),
                    new System.Xml.XmlQualifiedName("dtminfo", "DTMInformationSchema.xml")});
    }
}
