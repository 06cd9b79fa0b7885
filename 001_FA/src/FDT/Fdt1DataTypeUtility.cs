namespace FDT
{
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializes the FDT 1.2 schema classes to FDT 1.2 XML and back. The classes name their XML namespaces
    /// "XSchema" or "XSchema.xml"; FDT 1.2 XML names them "x-schema:XSchema.xml".
    /// </summary>
    public static class Fdt1DataTypeUtility
    {
        public static string SerializeToXml<T>(T data)
        {
            return SerializeToXml(typeof(T), data);
        }

        public static string SerializeToXml(System.Type type, object data)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(type).Serialize(writer, data);
            return Regex.Replace(writer.ToString(), "xmlns(:\\w+)?=\"(\\w+?)(\\.xml)?\"", "xmlns$1=\"x-schema:$2.xml\"");
        }

        public static T DeserializeFromXml<T>(string xml)
        {
            xml = Regex.Replace(xml, "x-schema:(\\w+)\\.xml", "$1");
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}
