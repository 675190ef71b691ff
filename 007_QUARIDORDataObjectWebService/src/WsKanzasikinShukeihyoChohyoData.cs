using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 換算鉄筋重量集計表帳票用レスポンスパラメータ
/// </summary>
[DataContract]
public class WsKanzasikinShukeihyoChohyoData : RcWsBase
{
/// <summary>
/// 印刷用データ
/// </summary>
[DataMember]
public ObservableCollection<UdtSRCKanzashikinShukeihyoChohyoData> KanzasikinShukehyoChohyoData { get; set; }
}
}
