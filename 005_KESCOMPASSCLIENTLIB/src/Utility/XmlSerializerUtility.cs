/*
 * Converts objects to and from XML text with XmlSerializer, building a new serializer for the
 * generic type on every call. Serializing writes UTF-8 into memory and then decodes those bytes
 * back into a string, while deserializing reads directly from the given string.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    public class XmlSerializerUtility
    {
        public static string InstanceToString<TType>(TType value)
        {
            using (var ms = new MemoryStream())
            {
                // Passing false leaves out the byte order mark, so the returned string does not
                // begin with U+FEFF.
                UTF8Encoding utf8Encoding = new UTF8Encoding(false);

                using (StreamWriter sw = new StreamWriter(ms, utf8Encoding))
                {
                    Type type = typeof(TType);
                    XmlSerializer serializer = new XmlSerializer(type);
                    serializer.Serialize(sw, value);
                }

                // The writer is disposed first so that its buffered output is flushed. ToArray
                // still works after disposal closes the MemoryStream.
                byte[] binary = ms.ToArray();

                char[] chars = new char[utf8Encoding.GetCharCount(binary, 0, binary.Length)];
                utf8Encoding.GetDecoder().GetChars(binary, 0, binary.Length, chars, 0);

                StringBuilder result = new StringBuilder();
                result.Append(chars);

                return result.ToString();
            }
        }

        /// <summary>
        /// Deserialize throws InvalidOperationException on malformed XML or on a root element that
        /// does not match TType.
        /// </summary>
        public static TType StringToInstance<TType>(string value)
        {
            using (StringReader sr = new StringReader(value))
            {
                Type type = typeof(TType);
                XmlSerializer serializer = new XmlSerializer(type);
                return (TType)serializer.Deserialize(sr);
            }
        }

    }
}
