using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 壁式トリ情報/壁式拡幅取得結果パラメータ
/// </summary>
[DataContract]
public class WsKbshikiToriHiroi : RcWsBase
{
/// <summary>
/// 壁式トリ情報
/// </summary>
[DataMember]
public IEnumerable<UdtKbshikiToriInfo> KbshikiToriInfo { get; set; }
/// <summary>
/// 壁式拡幅情報
/// </summary>
[DataMember]
public IEnumerable<UdtKbshikiHiroi> KbshikiHiroi { get; set; }
/// <summary>
/// 拡幅,配筋同期取得結果
/// </summary>
[DataMember]
public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }
/// <summary>
/// トリ情報配筋同期結果数
/// </summary>
[DataMember]
public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }
/// <summary>
/// 入力情報
/// </summary>
[DataMember]
public string InputInf { get; set; }
/// <summary>
/// 壁式拡幅情報(全拡幅情報)
/// </summary>
[DataMember]
public IEnumerable<UdtKbshikiHiroiAll> KbshikiHiroiAll { get; set; }
}
}
