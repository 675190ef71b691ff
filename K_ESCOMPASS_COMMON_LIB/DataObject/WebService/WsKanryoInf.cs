using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 完了情報 (物件検索パラメータ WsBukkenSelectInf_NT.WsKanryoInf)
    /// </summary>
    [DataContract]
    public partial class WsKanryoInf
    {
        /// <summary>
        /// 完了情報の値
        /// </summary>
        [DataMember]
        public List<string> VALUE { get; set; }
    }
}
