using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// ◆階別集計表帳票用レスポンスパラメータ
  /// </summary> 
  [DataContract]
  public class WsKaibetsuShukeiChohyoData : RcWsBase
  {
    /// <summary>
    /// ◆印刷用データ
    /// </summary>  
    [DataMember]
    public IEnumerable<UdtKaibetsuShukeihyoChohyoData> KaibetsuShukeihyoChohyoData { get; set; }

    /// <summary>
    /// ◆印刷用設定
    /// </summary> 
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
