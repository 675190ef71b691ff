using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 壁リスト情報取得結果パラメータ
/// </summary>
[DataContract]
public class WsKabeListInf : RcWsBase
{
/// <summary>
/// 壁リスト情報
/// </summary>
[DataMember]
public IEnumerable<UdtKabeList> KabeList { get; set; }
/// <summary>
/// 表示行数情報
/// </summary>
[DataMember]
public IEnumerable<UdtListDispNum> ListDispNum { get; set; }
}
}
