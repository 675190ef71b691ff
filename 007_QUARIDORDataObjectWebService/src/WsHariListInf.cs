using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 梁リスト情報取得結果パラメータ
/// </summary>
[DataContract]
public class WsHariListInf : RcWsBase
{
/// 梁リスト情報
[DataMember]
public IEnumerable<UdtHariList> HariListData { get; set; }
/// 表示行数情報
[DataMember]
public IEnumerable<UdtListDispNum> ListDispNum { get; set; }
}
}
