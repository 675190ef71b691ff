using System.CodeDom;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// サービス通信用ユーティリティ
    /// Requests and responses are the [DataContract] objects as JSON; the service reports its
    /// result in the response header x-status.
    /// </summary>
    public static partial class ServiceUtility
    {
        /// <summary>処理結果を返すレスポンスヘッダ</summary>
        private const string STATUS_HEADER = "x-status";

        /// <summary>
        /// パラメータオブジェクトを JSON の HttpContent にします。
        /// A parameter handed over as object is written as its own type.
        /// </summary>
        public static HttpContent GetHttpContent<Type>(Type obj)
        {
            var serializer = new DataContractJsonSerializer(typeof(Type) == typeof(object) && obj != null ? obj.GetType() : typeof(Type));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return new StringContent(Encoding.UTF8.GetString(ms.ToArray()), Encoding.UTF8, "application/json");
            }
        }

        /// <summary>
        /// ストリームをそのまま送る HttpContent にします。
        /// </summary>
        public static HttpContent GetHttpStreamContent(Stream stream)
        {
            var content = new StreamContent(stream);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return content;
        }

        /// <summary>
        /// レスポンスの処理結果 (x-status) を返します。無い時は空文字です。
        /// </summary>
        public static string GetStatus(HttpResponseMessage response)
        {
            if (response.Headers.TryGetValues(STATUS_HEADER, out var values))
            {
                return values.FirstOrDefault() ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// レスポンスの JSON をオブジェクトにします。本文が無い時は既定値です。
        /// IEnumerable/ICollection/IList&lt;T&gt; は答え自体もその中のメンバーも List&lt;T&gt; で読みます (呼出し側が IList にして Insert/Remove します)。
        /// </summary>
        public static Type GetResponseObject<Type>(HttpResponseMessage response)
        {
            var body = response.Content == null ? null : response.Content.ReadAsByteArrayAsync().Result;
            if (body == null || body.Length == 0)
            {
                return default(Type);
            }
            using (var ms = new MemoryStream(body))
            {
                return (Type)new DataContractJsonSerializer(typeof(Type), new DataContractJsonSerializerSettings { DataContractSurrogate = new ListSurrogate() }).ReadObject(ms);
            }
        }

        /// <summary>
        /// 読み込みで IEnumerable/ICollection/IList&lt;T&gt; を List&lt;T&gt; に置き換えます (既定では T[] になります)。
        /// 書き出しとスキーマの出入りには何も加えません。
        /// </summary>
        private class ListSurrogate : IDataContractSurrogate
        {
            public System.Type GetDataContractType(System.Type type) => type.IsInterface && type.IsGenericType && new[] { typeof(IEnumerable<>), typeof(ICollection<>), typeof(IList<>) }.Contains(type.GetGenericTypeDefinition()) ? typeof(List<>).MakeGenericType(type.GetGenericArguments()) : type;
            public object GetDeserializedObject(object obj, System.Type targetType) => obj;
            public object GetObjectToSerialize(object obj, System.Type targetType) => obj;
            public object GetCustomDataToExport(MemberInfo memberInfo, System.Type dataContractType) => null;
            public object GetCustomDataToExport(System.Type clrType, System.Type dataContractType) => null;
            public void GetKnownCustomDataTypes(Collection<System.Type> customDataTypes) { }
            public System.Type GetReferencedTypeOnImport(string typeName, string typeNamespace, object customData) => null;
            public CodeTypeDeclaration ProcessImportedType(CodeTypeDeclaration typeDeclaration, CodeCompileUnit compileUnit) => typeDeclaration;
        }
    }
}
