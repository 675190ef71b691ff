using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 端数調整区分明細マスタ
    /// </summary>
    [DataContract]
    public partial class UdtMstHasuKbnDetail
    {
        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 範囲最小値（以上）
        /// </summary>
        [DataMember]
        public decimal? HANI_MIN { get; set; }

        /// <summary>
        /// 範囲最大値（未満）
        /// </summary>
        [DataMember]
        public decimal? HANI_MAX { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 有効桁数（端数丸め単位）
        /// </summary>
        [DataMember]
        public int? YUKO_KETA_NUM { get; set; }

        /// <summary>
        /// 丸め区分
        /// </summary>
        [DataMember]
        public int? MARUME_KBN { get; set; }
    }
}
