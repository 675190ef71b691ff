using System.Runtime.Serialization;

namespace BRATEFEN.DataObject
{
    /// <summary>
    /// Webサービスの処理状態（戻り値配列の先頭要素）
    /// </summary>
    [DataContract]
    public class StatResult
    {
    }
}
