/*
 * Converts data objects to and from text for exchange with the server. It covers JSON through
 * DataContractJsonSerializer, DataContract XML that never yields null, and XmlSerializer XML that
 * also accepts IEnumerable<X> as a target. Each call builds its own serializer for the type it
 * needs and works through an in-memory stream or reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SYMETEC_COMMON_LIB.Utility
{
    /// <summary>
    /// 共通ユーティリティ: サーバーとやり取りするデータの変換
    /// </summary>
    public static partial class CommonUtility
    {
        /// <summary>
        /// データオブジェクトを JSON 文字列にします（DataContract の名前で）。
        /// </summary>
        /// <param name="value">変換するオブジェクト</param>
        /// <returns>JSON 文字列</returns>
        public static string SerializeJson<T>(T value)
        {
            using (var ms = new MemoryStream())
            {
                // The runtime type is used so that a derived object writes its own members. A null
                // value falls back to T and writes the JSON literal null.
                new DataContractJsonSerializer(value == null ? typeof(T) : value.GetType()).WriteObject(ms, value);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// サーバーが返した DataContract の XML をオブジェクトにします。中身が無い時も null を返さず、
        /// 空の配列（配列型）か新しいインスタンスを返します。
        /// </summary>
        /// <param name="xml">XML 文字列</param>
        /// <returns>変換結果</returns>
        public static T DeserializeXmlNotNull<T>(string xml)
        {
            object result = null;
            // Null, empty or whitespace-only text skips parsing entirely and goes straight to the
            // fallback below.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                using (var reader = XmlReader.Create(new StringReader(xml)))
                {
                    result = new DataContractSerializer(typeof(T)).ReadObject(reader);
                }
            }
            if (result != null)
            {
                return (T)result;
            }
            if (typeof(T).IsArray)
            {
                // An array target gets a zero-length array of its element type, so callers can
                // iterate the result directly.
                return (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0);
            }
            // Any other target needs a public parameterless constructor; a value type gets its
            // default.
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// XML 文字列（XmlSerializer 形式）をオブジェクトにします。IEnumerable&lt;X&gt; を求められた時は
        /// X の配列として読みます。
        /// </summary>
        /// <param name="xml">XML 文字列</param>
        /// <returns>変換結果</returns>
        public static T convertXmlToObject<T>(string xml)
        {
            Type type = typeof(T);
            if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                // XmlSerializer cannot create an interface, so IEnumerable<X> is read as X[]. The
                // array implements that interface, which lets the cast back to T succeed.
                type = type.GetGenericArguments()[0].MakeArrayType();
            }
            using (var sr = new StringReader(xml))
            {
                return (T)new XmlSerializer(type).Deserialize(sr);
            }
        }
    }
}
