using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using FDTDataTypesSchema;

namespace FDT
{
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "DTMOnlineCompareSchema")]
    [XmlRoot(Namespace = "DTMOnlineCompareSchema", IsNullable = false)]
    public partial class CompareResult
    {
        private StatusInformation statusInformationField;

        private string nodeIdField;

        private CompareResultStatusFlag statusFlagField;

        [XmlElement(Namespace = "FDTDataTypesSchema")]
        public StatusInformation StatusInformation
        {
            get
            {
                return this.statusInformationField;
            }
            set
            {
                this.statusInformationField = value;
            }
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "FDTDataTypesSchema",
            DataType = "ID")]
        public string nodeId
        {
            get
            {
                return this.nodeIdField;
            }
            set
            {
                this.nodeIdField = value;
            }
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CompareResultStatusFlag statusFlag
        {
            get
            {
                return this.statusFlagField;
            }
            set
            {
                this.statusFlagField = value;
            }
        }
    }
}
