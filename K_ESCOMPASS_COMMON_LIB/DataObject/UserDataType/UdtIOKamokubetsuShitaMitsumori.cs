using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOKamokubetsu下見積
    /// </summary>
    [DataContract]
    public partial class UdtIOKamokubetsuShitaMitsumori : KUserDataTypeBase
    {
        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get; set; }

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal KEIHI_RT { get; set; }

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal KIBO_KAKE_RT { get; set; }

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public decimal? KIBO_TN { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get; set; }

        /// <summary>
        /// 明細表示No
        /// </summary>
        [DataMember]
        public int MEISAI_DISP_NO { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get; set; }

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public string MITSUMORI_COMMENT { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public long OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal SATEI_KAKE_RT { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }
    }
}
