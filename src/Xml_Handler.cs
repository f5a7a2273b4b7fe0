/*
 * Converts objects to and from XML with XmlSerializer: two extension methods write any object to a
 * string or a file, and a generic method reads a file back into type T.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Xml_Functions
{
    public static class Xml_Handler
    {
        // Serializes an object of a public class, with its public members, to an XML string.
        public static string SerializeObjectToString<T>(this T toSerialize)
        {
            // The instance's runtime type, not T, picks the serializer, so a derived object keeps
            // its own members.
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            using (TextWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }

        public static T DeserializeXMLFileToObject<T>(FileInfo XmlFile)
        {
            T report = default(T);

            // A missing file is rejected before any read is attempted.
            if (!XmlFile.Exists)
            {
                throw new ArgumentNullException("File not exists");
            }

            // Any failure while opening or deserializing is replaced by an ArgumentNullException
            // carrying a fixed message.
            try
            {
                using (StreamReader streamReader = new StreamReader(XmlFile.FullName))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    report = (T)xmlSerializer.Deserialize(streamReader);
                }
            }
            catch
            {
                throw new ArgumentNullException("XML file correupted, not able to deserialize.");
            }

            return report;
        }

        public static void SerializeToFile<T>(this T toSerialize, FileInfo file)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            // StreamWriter with a path creates the file or overwrites it.
            using (TextWriter textWriter = new StreamWriter(file.FullName))
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
            }
        }
    }
}
