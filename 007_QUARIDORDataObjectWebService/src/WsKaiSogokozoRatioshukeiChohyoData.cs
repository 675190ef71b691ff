using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// 階構造重量率集計表帳票用パラメータ
/// </summary>
[DataContract]
  public class WsKaiSogokozoRatioshukeiChohyoData : RcWsBase
  {
    /// <summary>
    /// 階構造重量率集計表帳票用
    /// </summary>
    [DataMember]
    public IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> KaiSogokozoRatioshukeiChohyoData { get; set;  }

    /// <summary>
    /// 印刷用設定
    /// </summary>
    [DataMember]
    public UdtPrintConf PrintConf { get; set; }
  }
}
