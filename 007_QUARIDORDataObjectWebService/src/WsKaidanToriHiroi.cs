using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// "階段トリ情報/階段拡幅取得"結果パラメータ
/// </summary> 
[DataContract]
public class WsKaidanToriHiroi : RcWsBase
{
/// <summary>
/// 階段トリ情報
/// </summary>
[DataMember]
public IEnumerable<UdtKaidanToriInfo> KaidanToriInf { get; set; }
/// <summary>
/// 階段拡幅情報
/// </summary>
[DataMember]
public IEnumerable<UdtKaidanHiroi> KaidanHiroi { get; set; }
/// <summary>
/// 拡幅,配筋同期取得結果
/// </summary>
[DataMember]
public IEnumerable<UdtHiroiNum> KaidanHiroiInfNum { get; set; }
/// <summary>
/// トリ情報配筋同期結果数
/// </summary>
[DataMember]
public IEnumerable<UdtToriInfoNum> KaidanToriInfNum { get; set; }
/// <summary>
/// 入力情報
/// </summary>
[DataMember]
public string InputInf { get; set; }
/// <summary>
/// 階段拡幅情報(全拡幅)
/// </summary>
[DataMember]
public IEnumerable<UdtKaidanHiroiAll> KaidanHiroiAll { get; set; }
}
}
