using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// グラウト帳票用レスポンスパラメータ
/// </summary>
[DataContract]
public class WsGroutChohyoData : RcWsBase
{
/// <summary>
/// 印刷用データ
/// </summary>
[DataMember]
public IEnumerable<UdtGroutChohyoData> GroutChohyoData { get; set; }

/// <summary>
/// 印刷用設定
/// </summary>
[DataMember]
public UdtPrintConf PrintConf { get; set; }
}
}
