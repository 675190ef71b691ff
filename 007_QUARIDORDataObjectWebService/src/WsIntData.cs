using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 整数値レスポンスパラメータ
/// </summary>
[DataContract]
public class WsIntData : RcWsBase
{
/// <summary> 整数値 </summary>
[DataMember]
public int data { get; set; }
}
}
