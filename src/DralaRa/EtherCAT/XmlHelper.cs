/*
 * Reads and writes objects of any type as XML files through XmlSerializer, without catching
 * exceptions.
 */
using System.IO;
using System.Xml.Serialization;

namespace DralaRa.EtherCAT
{
    public class XmlHelper
    {
        public static T XmlRead<T>(string sXmlFileName)
        {
            T reVal;
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            // StreamReader throws if the file does not exist; the using block closes the reader
            // after deserializing.
            using (TextReader reader = new StreamReader(sXmlFileName))
            {
                reVal = (T)serializer.Deserialize(reader);
            }

            return reVal;
         }

        public static void XmlWrite<T>(T src, string des)
        {
            var ns = new XmlSerializerNamespaces();
            // Adding an empty prefix and namespace stops the serializer from writing the default
            // xsi and xsd declarations on the root element.
            ns.Add(string.Empty, string.Empty);

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            // StreamWriter creates the file or overwrites an existing one.
            using (TextWriter writer = new StreamWriter(des))
            {
                serializer.Serialize(writer, src, ns);
            }
        }
    }
}
