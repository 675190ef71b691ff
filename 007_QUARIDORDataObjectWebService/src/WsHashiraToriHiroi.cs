using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 柱トリ情報/柱拡幅取得結果パラメータ
/// </summary>
[DataContract]
public class WsHashiraToriHiroi : RcWsBase
{
/// <summary>
/// 柱トリ情報
/// </summary>
[DataMember]
public IEnumerable<UdtHashiraToriInfo> HashiraToriInf { get; set; }

/// <summary>
/// 柱拡幅情報
/// </summary>
[DataMember]
public IEnumerable<UdtHashiraHiroi> HashiraHiroi { get; set; }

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
/// 柱拡幅情報(全拡幅情報)
/// </summary>
[DataMember]
public IEnumerable<UdtHashiraHiroiAll> HashiraHiroiAll { get; set; }
}
}
