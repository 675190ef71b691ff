using System.Collections.Generic;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
  /// <summary>
  /// 階段リスト情報レスポンスパラメータ
  /// </summary>
  [DataContract]
    public class WsKaidanListInf : RcWsBase
    {
        /// <summary>
        /// 階段リスト情報
        /// </summary>  
        [DataMember]
        public IEnumerable<UdtKaidanList> KaidanList { get; set; }
        /// <summary>
        /// 表示行数情報
        /// </summary>
        [DataMember]
        public IEnumerable<UdtListDispNum> ListDispNum { get; set; }
    }
}
