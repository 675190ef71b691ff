using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 外構集計表帳票用リスポンスパラメータ
/// </summary>
[DataContract]
public class WsGaikoShukeihyoChohyoData : RcWsBase
{
/// <summary>
/// 印刷用データ
/// </summary>
[DataMember]
public IEnumerable<UdtGaikoShukeihyoChohyoData> GaikoShukeihyoChohyoData { get; set; }
/// <summary>
/// 印刷設定情報
/// </summary>
[DataMember]
public UdtPrintConf PrintConf { get; set; }
}
}
