/*
 * XmlSerializer classes for an FDT 1.2 function list. The root FDT holds one Functions element,
 * which can nest further Functions elements, standard function groups, single functions and
 * documents, each with an optional Status. Text such as name, label and help is carried as
 * unqualified attributes. Fdt1DataTypeUtility converts these to and from FDT 1.2 XML.
 */
namespace DTMFunctionsSchema
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    [XmlRoot("FDT", Namespace = "DTMFunctionsSchema", IsNullable = false)]
    public partial class FDT
    {
        public Functions Functions { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class Functions
    {
        public Status Status { get; set; }

        /// <summary>
        /// Nested groups are repeated Functions child elements with no wrapper element, so the tree
        /// can go to any depth; FunctionsList is only the property name.
        /// </summary>
        [XmlElement("Functions")]
        public Functions[] FunctionsList { get; set; }

        [XmlElement("StandardFunctions")]
        public StandardFunctions[] StandardFunctions { get; set; }

        [XmlElement("StandardFunction")]
        public StandardFunction[] StandardFunction { get; set; }

        [XmlElement("Function")]
        public Function[] Function { get; set; }

        [XmlElement("Document")]
        public Document[] Document { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string label { get; set; }

        [XmlAttribute]
        public string help { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class StandardFunctions
    {
        public Status Status { get; set; }

        [XmlElement("Functions")]
        public Functions[] Functions { get; set; }

        [XmlElement("Function")]
        public Function[] Function { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string help { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class StandardFunction
    {
        public Status Status { get; set; }

        /// <summary>
        /// The ApplicationId element is in FDTApplicationIdSchema, the same namespace the XmlType
        /// of the ApplicationId class gives.
        /// </summary>
        [XmlElement(Namespace = "FDTApplicationIdSchema")]
        public ApplicationId ApplicationId { get; set; }

        /// <summary>
        /// functionId is a value type, so it is always written, and it reads as 0 when the
        /// attribute is missing.
        /// </summary>
        [XmlAttribute]
        public int functionId { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string help { get; set; }

        [XmlAttribute]
        public bool printableStandardFunction { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class Function
    {
        public Status Status { get; set; }

        [XmlAttribute]
        public int functionId { get; set; }

        [XmlAttribute]
        public string label { get; set; }

        [XmlAttribute]
        public string help { get; set; }

        /// <summary>
        /// These bool attributes have no matching Specified property, so false is still written,
        /// and a missing attribute reads as false.
        /// </summary>
        [XmlAttribute]
        public bool hasGUI { get; set; }

        [XmlAttribute]
        public bool printable { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class Document
    {
        [XmlAttribute]
        public string label { get; set; }

        [XmlAttribute]
        public string help { get; set; }

        [XmlAttribute]
        public string path { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "DTMFunctionsSchema")]
    public partial class Status
    {
        /// <summary>
        /// Each Status flag is written even when false; a null Status omits the element and all
        /// three flags.
        /// </summary>
        [XmlAttribute]
        public bool enabled { get; set; }

        [XmlAttribute]
        public bool hidden { get; set; }

        [XmlAttribute]
        public bool separator { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "FDTApplicationIdSchema")]
    public partial class ApplicationId
    {
        /// <summary>
        /// global:: is needed because inside this namespace the bare name FDT resolves to the root
        /// class DTMFunctionsSchema.FDT, not to the FDT namespace.
        /// </summary>
        [XmlAttribute]
        public global::FDT.ApplicationIdApplicationId applicationId { get; set; }
    }
}
