using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read明細All
    /// </summary>
    [DataContract]
    public partial class UdtReadMeisaiAll : KUserDataTypeBase
    {
        /// <summary>
        /// BAISU0
        /// </summary>
        [DataMember]
        public decimal? BAISU_0 { get; set; }

        /// <summary>
        /// BAISU1
        /// </summary>
        [DataMember]
        public decimal? BAISU_1 { get; set; }

        /// <summary>
        /// BAISU90
        /// </summary>
        [DataMember]
        public decimal? BAISU_90 { get; set; }

        /// <summary>
        /// BUGAKARI0
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI_0 { get; set; }

        /// <summary>
        /// BUGAKARI0STR
        /// </summary>
        [DataMember]
        public string BUGAKARI_0_STR { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// FILTERHIDDENフラグ
        /// </summary>
        [DataMember]
        public bool FILTER_HIDDEN_FLG { get; set; }

        /// <summary>
        /// FILTERREASONCOLUMN
        /// </summary>
        [DataMember]
        public string FILTER_REASON_COLUMN { get; set; }

        /// <summary>
        /// HAIJOフラグ0
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG_0 { get; set; }

        /// <summary>
        /// HAIJOフラグ1
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG_1 { get; set; }

        /// <summary>
        /// HAIJOフラグ90
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG_90 { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// Haijoフラグ0
        /// </summary>
        [DataMember]
        public string HaijoFlg0 { get; set; }

        /// <summary>
        /// INHERITHAIJOフラグ0
        /// </summary>
        [DataMember]
        public int INHERIT_HAIJO_FLG_0 { get; set; }

        /// <summary>
        /// INHERITHAIJOフラグ1
        /// </summary>
        [DataMember]
        public int INHERIT_HAIJO_FLG_1 { get; set; }

        /// <summary>
        /// INHERITHAIJOフラグ90
        /// </summary>
        [DataMember]
        public int INHERIT_HAIJO_FLG_90 { get; set; }

        /// <summary>
        /// IS明細フラグ
        /// </summary>
        [DataMember]
        public bool IS_MEISAI_FLG { get; set; }

        /// <summary>
        /// KIJUNKG
        /// </summary>
        [DataMember]
        public int? KIJUN_KG { get; set; }

        /// <summary>
        /// KIJUNTEIKART
        /// </summary>
        [DataMember]
        public int? KIJUN_TEIKA_RT { get; set; }

        /// <summary>
        /// KIJUNTN
        /// </summary>
        [DataMember]
        public decimal? KIJUN_TN { get; set; }

        /// <summary>
        /// KIJUNTNSTR
        /// </summary>
        [DataMember]
        public string KIJUN_TN_STR { get; set; }

        /// <summary>
        /// 規格MST名称
        /// </summary>
        [DataMember]
        public string KIKAKU_MST_NM { get; set; }

        /// <summary>
        /// 金額TAISHOGAIBUGAKARIKEISU0
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_BUGAKARI_KEISU_0 { get; set; }

        /// <summary>
        /// 金額TAISHOGAIBUGAKARIKEISU90
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_BUGAKARI_KEISU_90 { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称0
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM_0 { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称1
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM_1 { get; set; }

        /// <summary>
        /// KOSU種別コード0
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD_0 { get; set; }

        /// <summary>
        /// 明細備考0
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_0 { get; set; }

        /// <summary>
        /// 明細備考1
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_1 { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 明細KG0
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_0 { get; set; }

        /// <summary>
        /// 明細KG1
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_1 { get; set; }

        /// <summary>
        /// 明細KG90
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_90 { get; set; }

        /// <summary>
        /// 明細KINUCHI区分0
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN_0 { get; set; }

        /// <summary>
        /// 明細KINUCHI区分1
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN_1 { get; set; }

        /// <summary>
        /// 明細MST名称
        /// </summary>
        [DataMember]
        public string MEISAI_MST_NM { get; set; }

        /// <summary>
        /// 明細名称0
        /// </summary>
        [DataMember]
        public string MEISAI_NM_0 { get; set; }

        /// <summary>
        /// 明細名称1
        /// </summary>
        [DataMember]
        public string MEISAI_NM_1 { get; set; }

        /// <summary>
        /// 明細名称90
        /// </summary>
        [DataMember]
        public string MEISAI_NM_90 { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU0
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_0 { get; set; }

        /// <summary>
        /// 明細SU0STR
        /// </summary>
        [DataMember]
        public string MEISAI_SU_0_STR { get; set; }

        /// <summary>
        /// 明細SU1
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_1 { get; set; }

        /// <summary>
        /// 明細SU1STR
        /// </summary>
        [DataMember]
        public string MEISAI_SU_1_STR { get; set; }

        /// <summary>
        /// 明細SUSHOSUKETA0
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA_0 { get; set; }

        /// <summary>
        /// 明細SUSHOSUKETA1
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA_1 { get; set; }

        /// <summary>
        /// 明細TN0
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_0 { get; set; }

        /// <summary>
        /// 明細TN0STR
        /// </summary>
        [DataMember]
        public string MEISAI_TN_0_STR { get; set; }

        /// <summary>
        /// 明細TN1
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_1 { get; set; }

        /// <summary>
        /// 明細TN1STR
        /// </summary>
        [DataMember]
        public string MEISAI_TN_1_STR { get; set; }

        /// <summary>
        /// 明細TN90
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_90 { get; set; }

        /// <summary>
        /// 明細TNSHOSUKETA0
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_SHOSU_KETA_0 { get; set; }

        /// <summary>
        /// 明細TNSHOSUKETA1
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_SHOSU_KETA_1 { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// MEI名称COLOR0
        /// </summary>
        [DataMember]
        public int? MEI_MEISHO_COLOR_0 { get; set; }

        /// <summary>
        /// MEI名称COLOR1
        /// </summary>
        [DataMember]
        public int? MEI_MEISHO_COLOR_1 { get; set; }

        /// <summary>
        /// MEI数量COLOR0
        /// </summary>
        [DataMember]
        public int? MEI_SURYO_COLOR_0 { get; set; }

        /// <summary>
        /// MEI数量COLOR1
        /// </summary>
        [DataMember]
        public int? MEI_SURYO_COLOR_1 { get; set; }

        /// <summary>
        /// MEITEIKACOLOR
        /// </summary>
        [DataMember]
        public int? MEI_TEIKA_COLOR { get; set; }

        /// <summary>
        /// MEI摘要COLOR0
        /// </summary>
        [DataMember]
        public int? MEI_TEKIYO_COLOR_0 { get; set; }

        /// <summary>
        /// MEI摘要COLOR1
        /// </summary>
        [DataMember]
        public int? MEI_TEKIYO_COLOR_1 { get; set; }

        /// <summary>
        /// ORDER表示No
        /// </summary>
        [DataMember]
        public int? ORDER_DISP_NO { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_MEISHO { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_NM { get; set; }

        /// <summary>
        /// 単位名称0
        /// </summary>
        [DataMember]
        public string TANI_NM_0 { get; set; }

        /// <summary>
        /// 単位名称1
        /// </summary>
        [DataMember]
        public string TANI_NM_1 { get; set; }

        /// <summary>
        /// 単位名称90
        /// </summary>
        [DataMember]
        public string TANI_NM_90 { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEIKAKGKG
        /// </summary>
        [DataMember]
        public int? TEIKA_KG_KG { get; set; }

        /// <summary>
        /// TEIKAKGSTR
        /// </summary>
        [DataMember]
        public string TEIKA_KG_STR { get; set; }

        /// <summary>
        /// TEIKART0
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT_0 { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// 摘要名称0
        /// </summary>
        [DataMember]
        public string TEKIYO_NM_0 { get; set; }

        /// <summary>
        /// 摘要名称1
        /// </summary>
        [DataMember]
        public string TEKIYO_NM_1 { get; set; }

        /// <summary>
        /// 摘要名称90
        /// </summary>
        [DataMember]
        public string TEKIYO_NM_90 { get; set; }

        /// <summary>
        /// TORIKOMIJI備考1
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_BIKO_1 { get; set; }

        /// <summary>
        /// TORIKOMIJI備考2
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_BIKO_2 { get; set; }

        /// <summary>
        /// TORIKOMIJI備考3
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_BIKO_3 { get; set; }

        /// <summary>
        /// TORIKOMIJIKOSU種別コード
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// TORIKOMIJITEI掛率コード
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TORIKOMIBUGAKARI
        /// </summary>
        [DataMember]
        public string TORIKOMI_BUGAKARI { get; set; }

        /// <summary>
        /// TREE表示NoPATH
        /// </summary>
        [DataMember]
        public string TREE_DISP_NO_PATH { get; set; }

        /// <summary>
        /// 内訳名称PATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM_PATH { get; set; }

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
        /// 内訳明細名称
        /// </summary>
        [DataMember]
        public string UchiwakeMeisaiName { get; set; }

        /// <summary>
        /// YAKAN名称
        /// </summary>
        [DataMember]
        public string YAKAN_NM { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_MEISHO { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get; set; }

        /// <summary>
        /// 子SU
        /// </summary>
        [DataMember]
        public decimal? KO_SU { get; set; }

        /// <summary>
        /// 明細SU90
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_90 { get; set; }

        /// <summary>
        /// TORIKOMIJITEIKA
        /// </summary>
        [DataMember]
        public decimal? TORIKOMIJI_TEIKA { get; set; }
    }
}
