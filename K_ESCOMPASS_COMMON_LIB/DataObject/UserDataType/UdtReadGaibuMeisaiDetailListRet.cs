using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadGaibu明細Detail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadGaibuMeisaiDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get; set; }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get; set; }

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
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SHOCHITYOKUSETSU区分
        /// </summary>
        [DataMember]
        public short? SHOCHI_TYOKUSETSU_KBN { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// TORIKOMIGAIBU部材コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_GAIBU_BUZAI_CD { get; set; }

        /// <summary>
        /// TORIKOMIGAIBUSYSTEM区分
        /// </summary>
        [DataMember]
        public int? TORIKOMI_GAIBU_SYSTEM_KBN { get; set; }

        /// <summary>
        /// TORIKOMIGAIBUSYSTEM名称
        /// </summary>
        [DataMember]
        public string TORIKOMI_GAIBU_SYSTEM_NM { get; set; }
    }
}
