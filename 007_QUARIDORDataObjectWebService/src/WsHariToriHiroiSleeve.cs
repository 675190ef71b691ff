using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 梁トリ情報/梁拡幅/梁スリーブ取得結果パラメータ
/// </summary>
[DataContract]
public class WsHariToriHiroiSleeve : RcWsBase
{
/// 梁トリ情報
[DataMember]
public IEnumerable<UdtHariToriInfo> HariToriInf { get; set; }
/// 梁拡幅情報
[DataMember]
public IEnumerable<UdtHariHiroi> HariHiroi { get; set; }
/// 梁スリーブ情報
[DataMember]
public IEnumerable<UdtHariSleeve> HariSleeve { get; set; }
/// 梁スリーブ取合数
[DataMember]
public IEnumerable<UdtHariSleeveNum> HariSleeveNum { get; set; }
/// 拡幅,配筋同期取得結果
[DataMember]
public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }
/// トリ情報配筋同期結果数
[DataMember]
public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }
/// 入力情報
[DataMember]
public string InputInf { get; set; }
/// 梁拡幅情報(全拡幅情報)
[DataMember]
public IEnumerable<UdtHariHiroiAll> HariHiroiAll { get; set; }
}
}
