using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// ◆階別比較表帳票用レスポンスパラメータ
/// </summary> 
[DataContract]
public class WsKaibetsuHikakuChohyoData : RcWsBase
{
/// <summary>
/// ◆印刷用データ
/// </summary>  
[DataMember]
public IEnumerable<UdtKaibetsuHikakuChohyoData> KaiHikakuChohyoData { get; set; }

/// <summary>
/// ◆印刷用設定
/// </summary> 
[DataMember]
public UdtPrintConf PrintConf { get; set; }
}
}
