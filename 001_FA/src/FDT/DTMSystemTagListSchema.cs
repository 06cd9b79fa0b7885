/*
 * XmlSerializer classes for an FDT 1.2 system tag list. The root FDT can hold a parent list and a
 * child list, and each wraps one DtmSystemTagList of DtmSystemTag elements.
 */
namespace DTMSystemTagListSchema
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "DTMSystemTagListSchema")]
    [XmlRoot("FDT", Namespace = "DTMSystemTagListSchema", IsNullable = false)]
    public partial class FDT
    {
        public DtmParentList DtmParentList { get; set; }

        public DtmChildList DtmChildList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMSystemTagListSchema")]
    public partial class DtmParentList
    {
        public DtmSystemTagList DtmSystemTagList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMSystemTagListSchema")]
    public partial class DtmChildList
    {
        public DtmSystemTagList DtmSystemTagList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMSystemTagListSchema")]
    public partial class DtmSystemTagList
    {
        /// <summary>
        /// Tags are repeated DtmSystemTag elements directly inside DtmSystemTagList; a null array
        /// writes none.
        /// </summary>
        [XmlElement("DtmSystemTag")]
        public DtmSystemTag[] DtmSystemTag { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMSystemTagListSchema")]
    public partial class DtmSystemTag
    {
        /// <summary>
        /// systemTag is qualified with the FDTDataTypesSchema namespace, unlike the elements, which
        /// use DTMSystemTagListSchema.
        /// </summary>
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "FDTDataTypesSchema")]
        public string systemTag { get; set; }
    }
}
