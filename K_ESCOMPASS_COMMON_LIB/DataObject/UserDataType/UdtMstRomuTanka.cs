using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst労務単価
    /// </summary>
    [DataContract]
    public partial class UdtMstRomuTanka : KUserDataTypeBase
    {
        /// <summary>
        /// HASEISAKI名称コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_MEISHO_CD { get; set; }

        /// <summary>
        /// HASEISAKI摘要コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_TEKIYO_CD { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// MOTO労務TN
        /// </summary>
        [DataMember]
        public decimal? MOTO_ROMU_TN { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
