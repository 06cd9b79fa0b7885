using FDTDataTypesSchema;

namespace FDT {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FDT")]
    public partial class DTMProtocolsType {
        
        private BusCategories busCategoriesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema.xml")]
        public BusCategories BusCategories {
            get {
                return this.busCategoriesField;
            }
            set {
                this.busCategoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces nameSpaces = 
            new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                new System.Xml.XmlQualifiedName("fdt", "FDTDataTypesSchema.xml"),
                new System.Xml.XmlQualifiedName("", "DTMProtocolsSchema.xml")});
    }
}
