/*
 * Provides one shared helper that loads XML files and converts objects to and from XML with
 * XmlSerializer. LoadXml, Deserialize from a string and the two generic serializers catch every
 * exception and return null or an empty string, so callers must test the result. Deserialize from
 * a stream and Serializer let exceptions propagate. The instance holds no state, so its lock only
 * guards creation.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class XmlHelper
    {
        #region 单例模式
        private static readonly object syncLock = new object();
        private static XmlHelper uniqueInstance;
        /// <summary>
        /// The private constructor leaves GetInstance as the only way to get an instance.
        /// </summary>
        private XmlHelper()
        { }
        public static XmlHelper GetInstance()
        {
            lock (syncLock)
            {
                if (uniqueInstance == null)
                {
                    uniqueInstance = new XmlHelper();
                }
                return uniqueInstance;
            }
        }
        #endregion 单例模式

        /// <summary>
        /// 加载Xml文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>XMLDocument</returns>
        public XDocument LoadXml(string fileName)
        {
            XDocument doc = null;
            try
            {
                doc = XDocument.Load(fileName);
            }
            catch (Exception)
            { }
            // Null when the file is missing, cannot be read, or is not well-formed XML.
            return doc;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="xml">XML字符串</param>
        /// <returns>反序列化对象</returns>
        public object Deserialize(Type type, string xml)
        {
            object obj = null;
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    // Any failure, such as a root element that does not match the type, leaves obj
                    // null instead of throwing.
                    obj = xmldes.Deserialize(sr);
                }
            }
            catch (Exception)
            { }
            return obj;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="stream">XML文件流</param>
        /// <returns>反序列化对象</returns>
        public object Deserialize(Type type, Stream stream)
        {
            // The stream is neither rewound nor disposed here. The caller owns it and must
            // position it at the start of the XML.
            XmlSerializer xmldes = new XmlSerializer(type);
            return xmldes.Deserialize(stream);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="obj">对象</param>
        /// <returns>XML字符串</returns>
        public string Serializer(Type type, object obj)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer xmlser = new XmlSerializer(type);
            xmlser.Serialize(ms, obj);
            // Rewinding is required because Serialize leaves the position at the end, where
            // ReadToEnd would return an empty string.
            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            string result = sr.ReadToEnd();
            sr.Dispose();
            ms.Dispose();
            return result;
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="obj">对象</param>
        /// <param name="encoding">编码格式,Encoding.UTF8</param>
        /// <returns>序列化后的字符串</returns>
        public string XmlSerialize<T>(T obj, Encoding encoding)
        {
            string serializeStr = string.Empty;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // obj.GetType() uses the runtime type rather than T, so a derived object
                    // serializes with its own members. A null obj throws, the exception is caught,
                    // and the result is an empty string.
                    XmlSerializer xmlser = new XmlSerializer(obj.GetType());

                    //设置序列化命名空间为空值
                    XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                    // Mapping an empty prefix to an empty namespace suppresses the xsi and xsd
                    // declarations on the root element.
                    xsn.Add("", "");

                    //不缩进
                    XmlTextWriter xtw = new XmlTextWriter(ms, encoding);
                    xtw.Formatting = System.Xml.Formatting.None;

                    //XML序列化
                    xmlser.Serialize(xtw, obj, xsn);
                    xtw.Flush();
                    // Flushing and closing before ToArray moves all buffered output into the
                    // stream. MemoryStream.ToArray still works after the writer has closed it.
                    xtw.Close();

                    // The bytes are decoded with the same encoding; a leading byte order mark the
                    // writer emitted is removed.
                    serializeStr = encoding.GetString(ms.ToArray()).TrimStart('\uFEFF');
                }
            }
            catch (Exception)
            { }

            return serializeStr;
        }
        /// <summary>
        /// 序列化XML字符串且自动空格
        /// </summary>
        /// <typeparam name="T">泛型类</typeparam>
        /// <param name="obj">对象</param>
        /// <param name="encoding">编码格式,Encoding.UTF8</param>
        /// <returns>序列化后的字符串</returns>
        public string XmlSerializeIndented<T>(T obj, Encoding encoding)
        {
            string serializeStr = string.Empty;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xmlser = new XmlSerializer(obj.GetType());

                    //设置序列化命名空间为空值
                    XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                    xsn.Add("", "");

                    //缩进
                    XmlTextWriter xtw = new XmlTextWriter(ms, encoding);
                    // Same steps as XmlSerialize, except that child elements go on their own
                    // indented lines.
                    xtw.Formatting = System.Xml.Formatting.Indented;

                    //XML序列化
                    xmlser.Serialize(xtw, obj, xsn);
                    xtw.Flush();
                    xtw.Close();

                    serializeStr = encoding.GetString(ms.ToArray()).TrimStart('\uFEFF');
                }
            }
            catch (Exception)
            { }

            return serializeStr;
        }
    }
}
