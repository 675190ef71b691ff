using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 換算鉄筋重量計算書帳票用レスポンスパラメータ
/// </summary>
[DataContract]
public class WsKanzasikinKeisanshoChohyoData : RcWsBase
{
/// <summary>
/// 印刷用データ
/// </summary>
[DataMember]
public IEnumerable<UdtSRCKanzashikinKeisanshoChohyoData> KanzaikinKesanshoChohyoData { get; set; }
}
}
