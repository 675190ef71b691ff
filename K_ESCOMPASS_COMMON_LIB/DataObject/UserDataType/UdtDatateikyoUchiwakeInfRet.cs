using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo内訳InfRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoUchiwakeInfRet : KUserDataTypeBase
    {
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
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool KAIPAGE_FLG { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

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
        public int? KEI_KBN { get; set; }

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
        /// K品名コード
        /// </summary>
        [DataMember]
        public int? K_HINMEI_CD { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// PRINTAUTOKIGOSKIPフラグ
        /// </summary>
        [DataMember]
        public bool PRINT_AUTOKIGO_SKIP_FLG { get; set; }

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
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// SHOHIZEIフラグ
        /// </summary>
        [DataMember]
        public bool? SHOHIZEI_FLG { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }

        /// <summary>
        /// SUCHI1
        /// </summary>
        [DataMember]
        public string SUCHI_1 { get; set; }

        /// <summary>
        /// 数量KETA区分
        /// </summary>
        [DataMember]
        public decimal? SURYO_KETA_KBN { get; set; }

        /// <summary>
        /// 内訳COMMENT
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT { get; set; }

        /// <summary>
        /// 内訳COMMENT2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT_2 { get; set; }

        /// <summary>
        /// 内訳COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 内訳COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 内訳表示NoPATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_DISP_NO_PATH { get; set; }

        /// <summary>
        /// 内訳KAISONo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KAISO_NO { get; set; }

        /// <summary>
        /// 内訳KIGO区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_KBN { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳NoPATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO_PATH { get; set; }

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get; set; }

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
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoUchiwakeInfRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoUchiwakeInfRet(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
