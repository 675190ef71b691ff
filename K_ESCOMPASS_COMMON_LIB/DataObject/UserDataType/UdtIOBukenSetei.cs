using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO物件設定
    /// </summary>
    [DataContract]
    public partial class UdtIOBukenSetei : KUserDataTypeBase
    {
        /// <summary>
        /// AMIKAKEPRINTCOMMENTフラグ
        /// </summary>
        [DataMember]
        public bool AMIKAKE_PRINT_COMMENT_FLG { get; set; }

        /// <summary>
        /// AMIKAKEPRINTFUSENフラグ
        /// </summary>
        [DataMember]
        public bool AMIKAKE_PRINT_FUSEN_FLG { get; set; }

        /// <summary>
        /// BESHI明細JIKOUSHITEIフラグ
        /// </summary>
        [DataMember]
        public string BESHI_MEISAI_JIKOU_SHITEI_FLG { get; set; }

        /// <summary>
        /// 物件COLOR
        /// </summary>
        [DataMember]
        public int BUKEN_COLOR { get; set; }

        /// <summary>
        /// 物件EDANo
        /// </summary>
        [DataMember]
        public int? BUKEN_EDA_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CHUKEI名称
        /// </summary>
        [DataMember]
        public string CHUKEI_NM { get; set; }

        /// <summary>
        /// コードKENSAKUJOKEN区分
        /// </summary>
        [DataMember]
        public int? CODE_KENSAKU_JOKEN_KBN { get; set; }

        /// <summary>
        /// COMMENTPRINTフラグ
        /// </summary>
        [DataMember]
        public bool COMMENT_PRINT_FLG { get; set; }

        /// <summary>
        /// DAIDAIKEI5名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI5_NM { get; set; }

        /// <summary>
        /// DAIDAIKEI6名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI6_NM { get; set; }

        /// <summary>
        /// DAIDAIKEI7名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI7_NM { get; set; }

        /// <summary>
        /// DAIDAIKEI8名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI8_NM { get; set; }

        /// <summary>
        /// DAIDAIKEI9名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI9_NM { get; set; }

        /// <summary>
        /// DAIKEI名称
        /// </summary>
        [DataMember]
        public string DAIKEI_NM { get; set; }

        /// <summary>
        /// DEFAULT端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// DEFAULTKIN端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// DEFAULTSATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_SATEI_TN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// DEFAULTSUMARUME区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MARUME_KBN { get; set; }

        /// <summary>
        /// DEFAULTSUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// EXCEPTIONMSG
        /// </summary>
        [DataMember]
        public string EXCEPTION_MSG { get; set; }

        /// <summary>
        /// ExceptionKindEnum
        /// </summary>
        [DataMember]
        public int? ExceptionKindEnum { get; set; }

        /// <summary>
        /// GAIBUKEI名称
        /// </summary>
        [DataMember]
        public string GAIBUKEI_NM { get; set; }

        /// <summary>
        /// GAKUSHUKAIHINo
        /// </summary>
        [DataMember]
        public decimal? GAKUSHU_KAIHI_NO { get; set; }

        /// <summary>
        /// GAKUSHUKAIHINo単位
        /// </summary>
        [DataMember]
        public decimal? GAKUSHU_KAIHI_NO_TANI { get; set; }

        /// <summary>
        /// 合計名称
        /// </summary>
        [DataMember]
        public string GOKEI_NM { get; set; }

        /// <summary>
        /// 表示GAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? HYOJI_GAKUSHU_KBN { get; set; }

        /// <summary>
        /// KAIKEI名称
        /// </summary>
        [DataMember]
        public string KAIKEI_NM { get; set; }

        /// <summary>
        /// 科目明細UMU
        /// </summary>
        [DataMember]
        public uint KAMOKU_MEISAI_UMU { get; set; }

        /// <summary>
        /// 計名称
        /// </summary>
        [DataMember]
        public string KEI_NM { get; set; }

        /// <summary>
        /// KETASUSEIRIフラグ
        /// </summary>
        [DataMember]
        public string KETASU_SEIRI_FLG { get; set; }

        /// <summary>
        /// 工事ED
        /// </summary>
        [DataMember]
        public string KOJI_ED { get; set; }

        /// <summary>
        /// 工事STRecord
        /// </summary>
        [DataMember]
        public string KOJI_STRecord { get; set; }

        /// <summary>
        /// KYOTSUGAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? KYOTSU_GAKUSHU_KBN { get; set; }

        /// <summary>
        /// MARUME区分
        /// </summary>
        [DataMember]
        public int? MARUME_KBN { get; set; }

        /// <summary>
        /// MARUMESHOSUKETA
        /// </summary>
        [DataMember]
        public int MARUME_SHOSU_KETA { get; set; }

        /// <summary>
        /// MARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// MASTER単位SETフラグ
        /// </summary>
        [DataMember]
        public string MASTER_TANI_SET_FLG { get; set; }

        /// <summary>
        /// 明細単価SETJOKEN区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TANKA_SET_JOKEN_KBN { get; set; }

        /// <summary>
        /// 名称MOJISU区分
        /// </summary>
        [DataMember]
        public int? MEISHO_MOJISU_KBN { get; set; }

        /// <summary>
        /// MITOROKU単位TAISHOフラグ
        /// </summary>
        [DataMember]
        public bool MITOROKU_TANI_TAISHO_FLG { get; set; }

        /// <summary>
        /// NAIBUKEI名称
        /// </summary>
        [DataMember]
        public string NAIBUKEI_NM { get; set; }

        /// <summary>
        /// SAIYOTN区分
        /// </summary>
        [DataMember]
        public int? SAIYO_TN_KBN { get; set; }

        /// <summary>
        /// SAIYOTNMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SAIYO_TN_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SAIYOTNRT
        /// </summary>
        [DataMember]
        public decimal? SAIYO_TN_RT { get; set; }

        /// <summary>
        /// SANKOUKEI名称
        /// </summary>
        [DataMember]
        public string SANKOUKEI_NM { get; set; }

        /// <summary>
        /// 設定掛率
        /// </summary>
        [DataMember]
        public decimal? SETEI_KAKERITSU { get; set; }

        /// <summary>
        /// 設定掛率GAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? SETEI_KAKERITSU_GAKUSHU_KBN { get; set; }

        /// <summary>
        /// SHIIRESAKI名称FILE区分
        /// </summary>
        [DataMember]
        public int SHIIRESAKI_NAME_FILE_KBN { get; set; }

        /// <summary>
        /// SHITAMI端数調整コード
        /// </summary>
        [DataMember]
        public string SHITAMI_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// SHOHIZEIMARUME区分
        /// </summary>
        [DataMember]
        public int? SHOHIZEI_MARUME_KBN { get; set; }

        /// <summary>
        /// SHOHIZEI名称
        /// </summary>
        [DataMember]
        public string SHOHIZEI_NM { get; set; }

        /// <summary>
        /// SHOHIZEIRT
        /// </summary>
        [DataMember]
        public decimal? SHOHIZEI_RT { get; set; }

        /// <summary>
        /// SHOKEI名称
        /// </summary>
        [DataMember]
        public string SHOKEI_NM { get; set; }

        /// <summary>
        /// SHOSHOKEI名称
        /// </summary>
        [DataMember]
        public string SHOSHOKEI_NM { get; set; }

        /// <summary>
        /// SOKEI名称
        /// </summary>
        [DataMember]
        public string SOKEI_NM { get; set; }

        /// <summary>
        /// SUCOPYフラグ
        /// </summary>
        [DataMember]
        public bool SU_COPY_FLG { get; set; }

        /// <summary>
        /// SYUKEIKANRISAKIHYOJINIHON
        /// </summary>
        [DataMember]
        public bool SYUKEIKANRISAKI_HYOJINIHON { get; set; }

        /// <summary>
        /// SYUKEIKANRISAKI名称
        /// </summary>
        [DataMember]
        public string SYUKEIKANRISAKI_MEISHO { get; set; }

        /// <summary>
        /// SYUKEIKANRISAKINo
        /// </summary>
        [DataMember]
        public int? SYUKEIKANRISAKI_NO { get; set; }

        /// <summary>
        /// 単位COPYフラグ
        /// </summary>
        [DataMember]
        public bool TANI_COPY_FLG { get; set; }

        /// <summary>
        /// 単価COPYフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_COPY_FLG { get; set; }

        /// <summary>
        /// 単価MARUME単位
        /// </summary>
        [DataMember]
        public decimal? TANKA_MARUME_TANI { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// 摘要MOJISU区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_MOJISU_KBN { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// WARIKAKE端数調整コード
        /// </summary>
        [DataMember]
        public string WARIKAKE_HASU_CHOSEI_CD { get; set; }
    }
}
