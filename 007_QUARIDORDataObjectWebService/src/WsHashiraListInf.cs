using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 柱リスト情報取得結果パラメータ
/// </summary>  
[DataContract]
public class WsHashiraListInf : RcWsBase
{
/// <summary>
/// ★柱リスト情報
/// </summary>  
[DataMember]
public IEnumerable<UdtHashiraList> HashiraList { get; set; }

/// <summary>
/// 表示行数情報
/// </summary>
[DataMember]
public IEnumerable<UdtListDispNum> ListDispNum { get; set; }

}
}
