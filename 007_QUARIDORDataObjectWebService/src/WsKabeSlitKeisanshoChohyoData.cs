using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// ◆壁スリット計算書帳票用レスポンスパラメータ
  /// </summary>
  [DataContract]
  public class WsKabeSlitKeisanshoChohyoData : RcWsBase
  {
    /// <summary>
    /// ◆印刷用データ
    /// </summary>  
    [DataMember]
    public IEnumerable<UdtKabeSlitKeisanshoChohyoData> KabeSlitKeisanshoChohyoData { get; set; }

    /// <summary>
    /// ◆印刷用設定
    /// </summary> 
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
