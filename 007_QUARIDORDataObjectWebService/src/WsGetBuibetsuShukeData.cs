using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 部位別集計データ取得結果パラメータ
/// </summary>
[DataContract]
public class WsGetBuibetsuShukeData : RcWsBase
{
/// <summary>
/// 建物概要
/// </summary>
[DataMember]
public UdtBukenGaiyo BukenGaiyo { get; set; }

/// <summary>
/// 適用資材
/// </summary>
[DataMember]
public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

/// <summary>
/// 鉄筋・継手協同組合
/// </summary>
[DataMember]
public IEnumerable<UdtConKyodo>  ConKyodo{ get; set; }

/// <summary>
/// 型枠種別
/// </summary>
[DataMember]
public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

/// <summary>
/// ワイヤー資材
/// </summary>
[DataMember]
public IEnumerable<UdtWireZaishu> WireZaishu { get; set; }

/// <summary>
/// 溶接資材
/// </summary>
[DataMember]
public IEnumerable<UdtYosetsuZaishu> YosetsuZaishu { get; set; }

}
}
