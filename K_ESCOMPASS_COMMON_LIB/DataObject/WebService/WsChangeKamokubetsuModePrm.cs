using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ChangeKamokubetsuモードPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsChangeKamokubetsuModePrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCd { get; set; }

        /// <summary>
        /// Kamokubetsuモードフラグ
        /// </summary>
        [DataMember]
        public int KamokubetsuModeFlg { get; set; }

        /// <summary>
        /// モードフラグ
        /// </summary>
        [DataMember]
        public string ModeFlg { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCd { get; set; }
    }
}
