using System.Xml.Serialization;
using FDTDataTypesSchema;

namespace FDT
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class ItemReference {
        
        private string nodeIdField;
        
        private string idrefField;
        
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
        public string idref {
            get {
                return this.idrefField;
            }
            set {
                this.idrefField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class LowerRangeDescription {
        
        private ItemReference itemReferenceField;
        
        private StringData stringDataField;
        
        private NumberData numberDataField;
        
        private TimeData timeDataField;
        
        private string nodeIdField;
        
        public ItemReference ItemReference {
            get {
                return this.itemReferenceField;
            }
            set {
                this.itemReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public StringData StringData {
            get {
                return this.stringDataField;
            }
            set {
                this.stringDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public NumberData NumberData {
            get {
                return this.numberDataField;
            }
            set {
                this.numberDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public TimeData TimeData {
            get {
                return this.timeDataField;
            }
            set {
                this.timeDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class UpperRangeDescription {
        
        private ItemReference itemReferenceField;
        
        private StringData stringDataField;
        
        private NumberData numberDataField;
        
        private TimeData timeDataField;
        
        private string nodeIdField;
        
        public ItemReference ItemReference {
            get {
                return this.itemReferenceField;
            }
            set {
                this.itemReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public StringData StringData {
            get {
                return this.stringDataField;
            }
            set {
                this.stringDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public NumberData NumberData {
            get {
                return this.numberDataField;
            }
            set {
                this.numberDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public TimeData TimeData {
            get {
                return this.timeDataField;
            }
            set {
                this.timeDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class RangeDescription {
        
        private LowerRangeDescription lowerRangeDescriptionField;
        
        private UpperRangeDescription upperRangeDescriptionField;
        
        private LowerRawValue lowerRawValueField;
        
        private UpperRawValue upperRawValueField;
        
        private string nodeIdField;
        
        public LowerRangeDescription LowerRangeDescription {
            get {
                return this.lowerRangeDescriptionField;
            }
            set {
                this.lowerRangeDescriptionField = value;
            }
        }
        
        public UpperRangeDescription UpperRangeDescription {
            get {
                return this.upperRangeDescriptionField;
            }
            set {
                this.upperRangeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public LowerRawValue LowerRawValue {
            get {
                return this.lowerRawValueField;
            }
            set {
                this.lowerRawValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public UpperRawValue UpperRawValue {
            get {
                return this.upperRawValueField;
            }
            set {
                this.upperRawValueField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class RangeDescriptions {
        
        private RangeDescription[] rangeDescriptionField;
        
        private string nodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("RangeDescription")]
        public RangeDescription[] RangeDescription {
            get {
                return this.rangeDescriptionField;
            }
            set {
                this.rangeDescriptionField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class ValueDescription {
        
        private PossibleEnumerations possibleEnumerationsField;
        
        private string nodeIdField;

        public PossibleEnumerations PossibleEnumerations {
            get {
                return this.possibleEnumerationsField;
            }
            set {
                this.possibleEnumerationsField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class UnitDescription {
        
        private ItemReference itemReferenceField;
        
        private EnumeratorEntry enumeratorEntryField;
        
        private string nodeIdField;
        
        public ItemReference ItemReference {
            get {
                return this.itemReferenceField;
            }
            set {
                this.itemReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public EnumeratorEntry EnumeratorEntry {
            get {
                return this.enumeratorEntryField;
            }
            set {
                this.enumeratorEntryField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemInfo {
        
        private SemanticInformation[] semanticInformationField;
        
        private ItemKind[] itemKindField;
        
        private UnitDescription unitDescriptionField;
        
        private RangeDescriptions rangeDescriptionsField;
        
        private ValueDescription valueDescriptionField;
        
        private string nodeIdField;
        
        private string idField;
        
        private string nameField;
        
        private VariantDataType dataTypeField;
        
        private DtmItemInfoItemType itemTypeField;
        
        private string descriptorField;
        
        private string moduleNameField;
        
        private bool readAccessField = true;
        
        private bool readAccessFieldSpecified;
        
        private bool writeAccessField = false;
        
        private bool writeAccessFieldSpecified;
        
        private string labelField;
        
        [System.Xml.Serialization.XmlElementAttribute("SemanticInformation", Namespace="FDTDataTypesSchema")]
        public SemanticInformation[] SemanticInformation {
            get {
                return this.semanticInformationField;
            }
            set {
                this.semanticInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemKind")]
        public ItemKind[] ItemKind {
            get {
                return this.itemKindField;
            }
            set {
                this.itemKindField = value;
            }
        }
        
        public UnitDescription UnitDescription {
            get {
                return this.unitDescriptionField;
            }
            set {
                this.unitDescriptionField = value;
            }
        }
        
        public RangeDescriptions RangeDescriptions {
            get {
                return this.rangeDescriptionsField;
            }
            set {
                this.rangeDescriptionsField = value;
            }
        }
        
        public ValueDescription ValueDescription {
            get {
                return this.valueDescriptionField;
            }
            set {
                this.valueDescriptionField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public VariantDataType dataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DtmItemInfoItemType itemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string descriptor {
            get {
                return this.descriptorField;
            }
            set {
                this.descriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string moduleName {
            get {
                return this.moduleNameField;
            }
            set {
                this.moduleNameField = value;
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
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemInfoGroup {
        
        private SemanticInformation[] semanticInformationField;
        
        private DtmItemInfo[] dtmItemInfoField;
        
        private DtmItemInfoGroup[] dtmItemInfoGroup1Field;
        
        private string nodeIdField;
        
        private string nameField;
        
        private string labelField;
        
        [System.Xml.Serialization.XmlElementAttribute("SemanticInformation", Namespace="FDTDataTypesSchema")]
        public SemanticInformation[] SemanticInformation {
            get {
                return this.semanticInformationField;
            }
            set {
                this.semanticInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItemInfo")]
        public DtmItemInfo[] DtmItemInfo {
            get {
                return this.dtmItemInfoField;
            }
            set {
                this.dtmItemInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItemInfoGroup")]
        public DtmItemInfoGroup[] DtmItemInfoGroup1 {
            get {
                return this.dtmItemInfoGroup1Field;
            }
            set {
                this.dtmItemInfoGroup1Field = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemSelection {
        
        private string nodeIdField;
        
        private string idField;
        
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
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItem {
        
        private TimeStamp timeStampField;
        
        private Quality qualityField;
        
        private Variant variantField;
        
        private ItemError itemErrorField;
        
        private string nodeIdField;
        
        private string idField;
        
        public TimeStamp TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public Quality Quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="FDTDataTypesSchema")]
        public Variant Variant {
            get {
                return this.variantField;
            }
            set {
                this.variantField = value;
            }
        }
        
        public ItemError ItemError {
            get {
                return this.itemErrorField;
            }
            set {
                this.itemErrorField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="FDTDataTypesSchema")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemInfoList {
        
        private DtmItemInfo[] dtmItemInfoField;
        
        private DtmItemInfoGroup[] dtmItemInfoGroupField;
        
        private string nodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItemInfo")]
        public DtmItemInfo[] DtmItemInfo {
            get {
                return this.dtmItemInfoField;
            }
            set {
                this.dtmItemInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItemInfoGroup")]
        public DtmItemInfoGroup[] DtmItemInfoGroup {
            get {
                return this.dtmItemInfoGroupField;
            }
            set {
                this.dtmItemInfoGroupField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemList {
        
        private DtmItem[] dtmItemField;
        
        private string nodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItem")]
        public DtmItem[] DtmItem {
            get {
                return this.dtmItemField;
            }
            set {
                this.dtmItemField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class DtmItemSelectionList {
        
        private DtmItemSelection[] dtmItemSelectionField;
        
        private string nodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmItemSelection")]
        public DtmItemSelection[] DtmItemSelection {
            get {
                return this.dtmItemSelectionField;
            }
            set {
                this.dtmItemSelectionField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="DTMItemListSchema")]
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="DTMItemListSchema", IsNullable=false)]
    public partial class FDT7 {
        
        private DtmItemInfoList dtmItemInfoListField;
        
        private DtmItemList dtmItemListField;
        
        private DtmItemSelectionList dtmItemSelectionListField;
        
        private string nodeIdField;
        
        public DtmItemInfoList DtmItemInfoList {
            get {
                return this.dtmItemInfoListField;
            }
            set {
                this.dtmItemInfoListField = value;
            }
        }
        
        public DtmItemList DtmItemList {
            get {
                return this.dtmItemListField;
            }
            set {
                this.dtmItemListField = value;
            }
        }
        
        public DtmItemSelectionList DtmItemSelectionList {
            get {
                return this.dtmItemSelectionListField;
            }
            set {
                this.dtmItemSelectionListField = value;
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
