using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi設定Prm
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiSeteiPrm : KUserDataTypeBase
    {
        /// <summary>
        /// BUBUNICHICOLOR
        /// </summary>
        [DataMember]
        public int BUBUN_ICHI_COLOR { get; set; }

        /// <summary>
        /// 部位フラグ
        /// </summary>
        [DataMember]
        public bool BUI_FLG { get; set; }

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CINETTORIKOMIJOKEN
        /// </summary>
        [DataMember]
        public int CINET_TORIKOMI_JOKEN { get; set; }

        /// <summary>
        /// コードHENKANフラグ
        /// </summary>
        [DataMember]
        public bool CODE_HENKAN_FLG { get; set; }

        /// <summary>
        /// COMMENT2SONOTA1
        /// </summary>
        [DataMember]
        public bool COMMENT2_SONOTA1 { get; set; }

        /// <summary>
        /// COMPASSTORIKOMIフラグ
        /// </summary>
        [DataMember]
        public bool COMPASS_TORIKOMI_FLG { get; set; }

        /// <summary>
        /// DATAKEISHIKI
        /// </summary>
        [DataMember]
        public int? DATA_KEISHIKI { get; set; }

        /// <summary>
        /// DIRECTORYPATH
        /// </summary>
        [DataMember]
        public string DIRECTORY_PATH { get; set; }

        /// <summary>
        /// HON単位KANSAN
        /// </summary>
        [DataMember]
        public bool HON_TANI_KANSAN { get; set; }

        /// <summary>
        /// 科目JOKEN
        /// </summary>
        [DataMember]
        public bool KAMOKU_JOKEN { get; set; }

        /// <summary>
        /// KANZENICHICOLOR
        /// </summary>
        [DataMember]
        public int KANZEN_ICHI_COLOR { get; set; }

        /// <summary>
        /// MEISAIGAKUSHUSHIYOフラグ
        /// </summary>
        [DataMember]
        public bool MEISAIGAKUSHU_SHIYO_FLG { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// MOJININSHIKISHIYOフラグ
        /// </summary>
        [DataMember]
        public bool MOJININSHIKI_SHIYO_FLG { get; set; }

        /// <summary>
        /// NAIGAI区分変更COMMENTJOKEN
        /// </summary>
        [DataMember]
        public bool NAIGAI_KBN_HENKO_COMMENT_JOKEN { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// SHIAGE区分変更COMMENTJOKEN
        /// </summary>
        [DataMember]
        public bool SHIAGE_KBN_HENKO_COMMENT_JOKEN { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// SYSTEMタイプ
        /// </summary>
        [DataMember]
        public int SYSTEM_TYPE { get; set; }

        /// <summary>
        /// TORIKOMIJOKENフラグ
        /// </summary>
        [DataMember]
        public bool TORIKOMI_JOKEN_FLG { get; set; }

        /// <summary>
        /// 追加明細FUSENFUYO
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_FUSEN_FUYO { get; set; }

        /// <summary>
        /// 追加明細FUSENKAKIKAE
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_FUSEN_KAKIKAE { get; set; }

        /// <summary>
        /// 追加明細NYURYOKUICHI
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_NYURYOKU_ICHI { get; set; }

        /// <summary>
        /// VERSION
        /// </summary>
        [DataMember]
        public int? VERSION { get; set; }
    }
}
