using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// カテゴリ・品名リスト
    /// </summary>
    [DataContract]
    public class UdtGaikoNm
    {
    }
}
