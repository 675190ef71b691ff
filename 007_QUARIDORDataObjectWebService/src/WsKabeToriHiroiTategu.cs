using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 壁トリ情報/壁拡幅/壁建具取得結果パラメータ
/// </summary>
[DataContract]
public class WsKabeToriHiroiTategu : RcWsBase
{
/// <summary>
/// 壁トリ情報
/// </summary>
[DataMember]
public IEnumerable<UdtKabeToriInfo> KabeToriInf { get; set; }
/// <summary>
/// 壁拡幅情報
/// </summary>
[DataMember]
public IEnumerable<UdtKabeHiroi> KabeHiroi { get; set; }
/// <summary>
/// 壁建具取得結果
/// </summary>
[DataMember]
public IEnumerable<UdtKabeTategu> KabeTategu { get; set; }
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
/// 壁建具配筋同期取得結果数
/// </summary>
[DataMember]
public IEnumerable<UdtKabeTateguNum> KabeTateguNum { get; set; }
/// <summary>
/// 入力情報
/// </summary>
[DataMember]
public string InputInf { get; set; }
/// <summary>
/// 壁拡幅情報(全拡幅情報)
/// </summary>
[DataMember]
public IEnumerable<UdtKabeHiroiAll> KabeHiroiAll { get; set; }
}
}
