/*
 * Converts an object of type T to XML text and back with XmlSerializer; passing XmlSerialize's
 * output to XmlDeserializeStr builds a new, separate object, which is how objects are copied.
 */
using System.IO;
using System.Xml.Serialization;

namespace VALVAFEN.Common
{
    /// <summary>
    /// XML序列化帮助类(用于对象与XML字符串之间的转换，例如复制对象)
    /// </summary>
    public static class SerializerHelper<T>
    {
        /// <summary>
        /// 把对象序列化为XML字符串
        /// </summary>
        public static string XmlSerialize(T obj)
        {
            // XmlSerializer needs T to be public with a parameterless constructor and writes only
            // public read/write members, so a copy made this way carries only those members.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 从XML字符串反序列化对象
        /// </summary>
        public static T XmlDeserializeStr(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
