using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// "柱・梁本数集計表帳票用"取得用データパラメータ
  /// </summary>
  [DataContract]
  public class WsHasiraHariDaisuChohyoData : RcWsBase
  {
    /// <summary>
    /// 印刷用データ
    /// </summary>
    [DataMember]
    public IEnumerable<UdtTekotsuHashiraHariDaisuChohyoData> TekotsuHashiraHariDaisuChohyoData { get; set; }

    /// <summary>
    /// 印刷設定情報
    /// </summary>
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
