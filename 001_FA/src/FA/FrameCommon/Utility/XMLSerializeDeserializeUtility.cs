using System;
using FDT;

namespace FA.FrameCommon.Utility
{
    /// <summary>
    /// Reads and writes the FDT 1.2 XML documents of the schema classes.
    /// </summary>
    public static class XMLSerializeDeserializeUtility
    {
        public static T XmlDeserializeFromString<T>(string xml)
        {
            return Fdt1DataTypeUtility.DeserializeFromXml<T>(xml);
        }

        public static string XMLSerializerFromObject(Type type, object value)
        {
            return Fdt1DataTypeUtility.SerializeToXml(type, value);
        }
    }
}
