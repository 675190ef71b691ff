using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu下見積明細Detail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 業者BANGO
        /// </summary>
        [DataMember]
        public string GYOSHA_BANGO { get; set; }

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get; set; }

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal? KEIHI_RT { get; set; }

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal? KIBO_KAKE_RT { get; set; }

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public decimal? KIBO_TN { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SUUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public object MITSUMORI_COMMENT { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SATEI_KAKE_RT { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get; set; }

        /// <summary>
        /// SATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string SATEI_TN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }
}
