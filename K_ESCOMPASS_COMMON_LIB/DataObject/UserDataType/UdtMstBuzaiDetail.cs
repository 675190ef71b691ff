using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材Detail
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 部材名称
        /// </summary>
        [DataMember]
        public string BUZAI_MEISHO { get; set; }

        /// <summary>
        /// CHOTATSU分類コード
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_CD { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public int DELETE_FLG { get; set; }

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_TAISHOGAI_FLG { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// HOKYURT
        /// </summary>
        [DataMember]
        public decimal? HOKYU_RT { get; set; }

        /// <summary>
        /// INJI一式SHIKIBETSU区分
        /// </summary>
        [DataMember]
        public int? INJI_ISHIKI_SHIKIBETSU_KBN { get; set; }

        /// <summary>
        /// INSERTコード
        /// </summary>
        [DataMember]
        public string INSERT_CD { get; set; }

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public decimal? JURYO { get; set; }

        /// <summary>
        /// KAI種別区分
        /// </summary>
        [DataMember]
        public int? KAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// KEISANBUNKI区分
        /// </summary>
        [DataMember]
        public int? KEISAN_BUNKI_KBN { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get; set; }

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public decimal? KOKEI { get; set; }

        /// <summary>
        /// KUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool? KUMIAWASE_BUZAI_FLG { get; set; }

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
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 名称分類コード
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_CD { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get; set; }

        /// <summary>
        /// MOTO明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MOTO_MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public decimal? SHUCHO { get; set; }

        /// <summary>
        /// 集計10コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_10_CODE_TXT { get; set; }

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get; set; }

        /// <summary>
        /// 集計2コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_2_CODE_TXT { get; set; }

        /// <summary>
        /// 集計3コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_3_CODE_TXT { get; set; }

        /// <summary>
        /// 集計4コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_4_CODE_TXT { get; set; }

        /// <summary>
        /// 集計5コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_5_CODE_TXT { get; set; }

        /// <summary>
        /// 集計6コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_6_CODE_TXT { get; set; }

        /// <summary>
        /// 集計7コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_7_CODE_TXT { get; set; }

        /// <summary>
        /// 集計8コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_8_CODE_TXT { get; set; }

        /// <summary>
        /// 集計9コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_9_CODE_TXT { get; set; }

        /// <summary>
        /// SOZAIKIKI区分
        /// </summary>
        [DataMember]
        public int? SOZAI_KIKI_KBN { get; set; }

        /// <summary>
        /// 数量KETA区分
        /// </summary>
        [DataMember]
        public int? SURYO_KETA_KBN { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? TEI_MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要コードORG
        /// </summary>
        [DataMember]
        public string TEKIYO_CD_ORG { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// UPDCNT
        /// </summary>
        [DataMember]
        public int UPD_CNT { get; set; }

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get; set; }
    }
}
