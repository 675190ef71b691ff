using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAddDeleteResult (サービスの戻り値：VE案件の登録・削除の結果)
    /// </summary>
    [DataContract]
    public partial class WsVeAddDeleteResult
    {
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
