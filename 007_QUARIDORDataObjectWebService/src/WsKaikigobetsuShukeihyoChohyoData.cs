using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// ◆階記号別集計表帳票用パラメータ
  /// </summary>
  [DataContract]
  public class WsKaikigobetsuShukeihyoChohyoData : RcWsBase
  {
    /// <summary> 印刷用データ </summary>  
    [DataMember]
    public IEnumerable<UdtKaikigobetsuShukeihyoChohyoData> KaikigobetsuShukeihyoChohyoData { get; set; }

    /// <summary> 印刷用設定 </summary> 
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
