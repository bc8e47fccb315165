/*
 * Serializes a configuration object of type T to XML with XmlSerializer and keeps the text in
 * XmlString. Unless the resource type is StringStream or no path was given, it also writes the
 * same bytes to the resource path.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 用 XmlSerializer 把配置对象转成 XML 文本；资源为文件时同时写入该文件
    /// </summary>
    public class XmlConfigProvider<T>
    {
        private string _resource;
        private XmlResourceType _resourceType;
        private string _xmlString;

        /// <param name="resource">文件路径（File/FileStream）；为空时只生成 XmlString</param>
        /// <param name="resourceType">资源类型</param>
        public XmlConfigProvider(string resource, XmlResourceType resourceType)
        {
            _resource = resource;
            _resourceType = resourceType;
        }

        /// <summary>
        /// 最近一次 SetConfig 得到的 XML 文本
        /// </summary>
        public string XmlString
        {
            get { return _xmlString; }
        }

        public void SetConfig(T config)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            byte[] bytes;
            using (MemoryStream ms = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte order mark, so neither XmlString nor the file
                // begins with one.
                StreamWriter writer = new StreamWriter(ms, new UTF8Encoding(false));
                serializer.Serialize(writer, config);
                // StreamWriter buffers its output, so without Flush, ToArray would miss the end of
                // the XML.
                writer.Flush();
                bytes = ms.ToArray();
            }
            // XmlString is set before the file is written, so it is already updated even if
            // WriteAllBytes throws.
            _xmlString = Encoding.UTF8.GetString(bytes);
            if (_resourceType != XmlResourceType.StringStream && !string.IsNullOrEmpty(_resource))
            {
                File.WriteAllBytes(_resource, bytes);
            }
        }
    }
}
