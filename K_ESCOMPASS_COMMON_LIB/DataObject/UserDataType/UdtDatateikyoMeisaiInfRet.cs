using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo明細InfRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoMeisaiInfRet : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// INJISEKO名称
        /// </summary>
        [DataMember]
        public string INJI_SEKO_NM { get; set; }

        /// <summary>
        /// INJIYOTO名称
        /// </summary>
        [DataMember]
        public string INJI_YOTO_NM { get; set; }

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool KAIPAGE_FLG { get; set; }

        /// <summary>
        /// KAI種別区分
        /// </summary>
        [DataMember]
        public int KAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 計ATO名称
        /// </summary>
        [DataMember]
        public string KEI_ATO_NM { get; set; }

        /// <summary>
        /// 計備考
        /// </summary>
        [DataMember]
        public string KEI_BIKO { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int KEI_KBN { get; set; }

        /// <summary>
        /// 計MAE名称
        /// </summary>
        [DataMember]
        public string KEI_MAE_NM { get; set; }

        /// <summary>
        /// 計名称
        /// </summary>
        [DataMember]
        public string KEI_NM { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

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
        /// 明細表示NoPATH
        /// </summary>
        [DataMember]
        public string MEISAI_DISP_NO_PATH { get; set; }

        /// <summary>
        /// 明細KAISO
        /// </summary>
        [DataMember]
        public int MEISAI_KAISO { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細NoPATH
        /// </summary>
        [DataMember]
        public string MEISAI_NO_PATH { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOINJIKEISHIKI区分
        /// </summary>
        [DataMember]
        public int MOTO_INJI_KEISHIKI_KBN { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int NAIGAI_KBN { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public int? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public int? PRT_KINTOWARI_KBN { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// SEKEISU
        /// </summary>
        [DataMember]
        public decimal? SEKEI_SU { get; set; }

        /// <summary>
        /// SHIAGE一覧コード
        /// </summary>
        [DataMember]
        public string SHIAGE_LIST_CD { get; set; }

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get; set; }

        /// <summary>
        /// SUCHI2
        /// </summary>
        [DataMember]
        public int SUCHI_2 { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public string TEIKA_KG { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TORIKOMIGAIBU部材コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_GAIBU_BUZAI_CD { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE4TXT
        /// </summary>
        [DataMember]
        public string USER_CODE4_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE5TXT
        /// </summary>
        [DataMember]
        public string USER_CODE5_TXT { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoMeisaiInfRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoMeisaiInfRet(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
