/*
 * Wraps XDocument loading and XmlSerializer in both directions. Callers load a file with LoadXml,
 * turn the document back into text with ToString, pass that to Deserialize and cast the result
 * with as. Serializer returns XML in the serializer's default form. XmlSerialize<T> writes
 * unindented XML in a chosen encoding, without the default namespace declarations. Every call
 * builds a new XmlSerializer.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Xml序列化和反序列化帮助类
    /// </summary>
    public class XmlSerializeUtil
    {
        /// <summary>
        /// 载入Xml文档
        /// </summary>
        public static XDocument LoadXml(string fileName)
        {
            try
            {
                // Other exceptions from XDocument.Load, such as a missing file or malformed XML,
                // reach the caller.
                XDocument doc = XDocument.Load(fileName);
                return doc;
            }
            catch (NotFiniteNumberException)
            {
                return null;
            }
        }

        /// <summary>
        /// XML反序列化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static object Deserialize(Type type, string xml)
        {
            // The whole document must already be in the string. The reader is disposed when
            // deserialization ends, and serializer errors reach the caller.
            using (StringReader sr = new StringReader(xml))
            {
                var serializer = new XmlSerializer(type);
                return serializer.Deserialize(sr);
            }
        }

        /// <summary>
        /// XML反序列化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static object Deserialize(Type type, Stream stream)
        {
            var serializer = new XmlSerializer(type);
            // Reading starts at the stream's current position, and the caller keeps ownership of
            // the stream.
            return serializer.Deserialize(stream);
        }

        /// <summary>
        /// XML序列化  
        /// </summary> 
        public static string Serializer(Type type, object obj)
        {
            string data = null;
            try
            {
                MemoryStream stream = new MemoryStream();
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                xmlSerializer.Serialize(stream, obj);
                // Without rewinding, ReadToEnd would start after the written data and return an
                // empty string.
                stream.Position = 0;
                // StreamReader follows a byte order mark if one is present and otherwise reads
                // UTF-8.
                StreamReader sr = new StreamReader(stream);
                data = sr.ReadToEnd();
                sr.Dispose();
                stream.Dispose();
            }
            catch (Exception)
            {
                throw; 
            }
            return data;
        }

        /// <summary>   
        /// XML序列化
        /// </summary>   
        public static string XmlSerialize<T>(T obj, Encoding encoding)
        {
            string xmlString = string.Empty;

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace keeps the serializer from
                    // adding its default xsi and xsd declarations to the root.
                    namespaces.Add("", "");
                    XmlTextWriter writer = new XmlTextWriter(stream, encoding);
                    // No indentation or line breaks are written between elements.
                    writer.Formatting = Formatting.None;
                    serializer.Serialize(writer, obj, namespaces);
                    writer.Flush();
                    // Closing the writer also closes the MemoryStream, but ToArray still returns
                    // its contents afterwards.
                    writer.Close();
                    // Decoded with the same encoding as written; a leading preamble character the
                    // writer emitted is removed. obj must not be null, because GetType is
                    // called on it.
                    xmlString = encoding.GetString(stream.ToArray()).TrimStart('\uFEFF');
                }
            }
            catch
            {
                throw;
            }

            return xmlString;
        }
    }
}
