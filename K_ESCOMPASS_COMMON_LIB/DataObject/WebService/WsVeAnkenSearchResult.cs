using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAnkenSearchResult (サービスの戻り値：VE案件検索の結果)
    /// </summary>
    [DataContract]
    public partial class WsVeAnkenSearchResult
    {
        /// <summary>
        /// 案件情報
        /// </summary>
        [DataMember]
        public IEnumerable<VmVeAnkenInfo> AnkenInfo { get; set; }

        /// <summary>
        /// message
        /// </summary>
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public int status { get; set; }
    }
}
