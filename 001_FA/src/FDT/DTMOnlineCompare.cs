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
    [XmlRoot("FDT", Namespace = "DTMOnlineCompareSchema", IsNullable = false)]
    public partial class FDT8
    {
        private CompareResult compareResultField;

        private CommunicationError communicationErrorField;

        private string nodeIdField;

        public CompareResult CompareResult
        {
            get
            {
                return this.compareResultField;
            }
            set
            {
                this.compareResultField = value;
            }
        }

        [XmlElement(Namespace = "FDTDataTypesSchema")]
        public CommunicationError CommunicationError
        {
            get
            {
                return this.communicationErrorField;
            }
            set
            {
                this.communicationErrorField = value;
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
    }
}
