using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MitBukkoIchiran一覧 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMit_Bukko_Ichiran_List
    {
        /// <summary>
        /// FIXED単価UMUフラグ
        /// </summary>
        [DataMember]
        public string FIXED_TANKA_UMU_FLG { get; set; }

        /// <summary>
        /// MITNo
        /// </summary>
        [DataMember]
        public int? MIT_NO { get; set; }
    }
}
