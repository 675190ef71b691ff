using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// ◆記号図チェックリスト帳票用レスポンスパラメータ
  /// </summary> 
  [DataContract]
  public class WsKigoCheckListChohyoData : RcWsBase
  {
    /// <summary>
    /// ◆印刷用データ
    /// </summary>  
    [DataMember]
    public IEnumerable<UdtKigoCheckChohyoData> KigoCheckListChohyoData { get; set; }

    /// <summary>
    /// ◆印刷用設定
    /// </summary> 
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
