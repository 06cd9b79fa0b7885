/*
 * Round-trips objects through BinaryFormatter byte arrays.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// Turns serializable objects into bytes and back.
    /// </summary>
    public static class SerializationHelper
    {
        public static byte[] SerializeObjectToByteStream(Type type, object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                // ToArray copies only the written bytes, not the stream's spare buffer.
                return stream.ToArray();
            }
        }

        public static object DeserializeByteStreamToObject(Type type, byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                object value = new BinaryFormatter().Deserialize(stream);
                // Deserialising yields null rather than an exception when the stored object is not
                // an instance of type, e.g. a string read back with type int.
                return type.IsInstanceOfType(value) ? value : null;
            }
        }
    }
}
