using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeInf : KUserDataTypeBase
    {
        /// <summary>
        /// 販売価格
        /// </summary>
        [DataMember]
        public decimal? HANBAI_KAKAKU { get; set; }

        /// <summary>
        /// 仕入先発注No
        /// </summary>
        [DataMember]
        public string SIIRESAKI_ORDER_NO { get; set; }

        /// <summary>
        /// 様式区分
        /// </summary>
        [DataMember]
        public int? YOUSHIKI_KBN { get; set; }

        /// <summary>
        /// 明細フラグ (明細タイプの内訳)
        /// </summary>
        [DataMember]
        public bool MEISAI_FLG { get; set; }

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> TEKIYO_LIST { get; set; }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> DETAIL_LIST { get; set; }

        /// <summary>
        /// 地区コード
        /// </summary>
        [DataMember]
        public string AREA_CD { get; set; }

        /// <summary>
        /// 内訳ヘッドコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_HEAD_CD { get; set; }

        /// <summary>
        /// 内訳ボディコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_CD { get; set; }

        /// <summary>
        /// 内訳ボディ枝番コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_EDA_CD { get; set; }

        /// <summary>
        /// BEFORE仮内訳No
        /// </summary>
        [DataMember]
        public int? BEFORE_KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// BEFORE内訳No
        /// </summary>
        [DataMember]
        public int? BEFORE_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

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
        /// DENPYOID
        /// </summary>
        [DataMember]
        public string DENPYO_ID { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// GAICHUフラグ
        /// </summary>
        [DataMember]
        public bool? GAICHU_FLG { get; set; }

        /// <summary>
        /// GUIDSEQNo
        /// </summary>
        [DataMember]
        public int? GUID_SEQ_NO { get; set; }

        /// <summary>
        /// HOKYURTUMUフラグ
        /// </summary>
        [DataMember]
        public bool? HOKYU_RT_UMU_FLG { get; set; }

        /// <summary>
        /// KAHENキーURIAGEID
        /// </summary>
        [DataMember]
        public string KAHEN_KEY_URIAGE_ID { get; set; }

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool? KAIPAGE_FLG { get; set; }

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
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// KARAGYOフラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// KEISAN経費区分
        /// </summary>
        [DataMember]
        public int? KEISAN_KEIHI_KBN { get; set; }

        /// <summary>
        /// 計コード
        /// </summary>
        [DataMember]
        public string KEI_CD { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

        /// <summary>
        /// 計区分名称
        /// </summary>
        [DataMember]
        public string KEI_KBN_NM { get; set; }

        /// <summary>
        /// KIJUNSU
        /// </summary>
        [DataMember]
        public string KIJUN_SU { get; set; }

        /// <summary>
        /// KIJUNSU表示フラグ
        /// </summary>
        [DataMember]
        public bool KIJUN_SU_DISP_FLG { get; set; }

        /// <summary>
        /// KIJUNSU単位コード
        /// </summary>
        [DataMember]
        public string KIJUN_SU_TANI_CD { get; set; }

        /// <summary>
        /// KIJUNSU単位名称
        /// </summary>
        [DataMember]
        public string KIJUN_SU_TANI_NM { get; set; }

        /// <summary>
        /// 金額FMF
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_F { get; set; }

        /// <summary>
        /// 金額FMF区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_F_KBN { get; set; }

        /// <summary>
        /// 金額FMI区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_I_KBN { get; set; }

        /// <summary>
        /// 金額FMU区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_U_KBN { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHA名称
        /// </summary>
        [DataMember]
        public string KYOURYOKU_GYOUSHA_NM { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }

        /// <summary>
        /// レベルNo
        /// </summary>
        [DataMember]
        public int LEVEL_NO { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get; set; }

        /// <summary>
        /// 見積種別
        /// </summary>
        [DataMember]
        public string MITSUMORI_SHUBETSU { get; set; }

        /// <summary>
        /// MOTO
        /// </summary>
        [DataMember]
        public int MOTO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// MainChuKomoku一覧
        /// </summary>
        [DataMember]
        public string MainChuKomokuList { get; set; }

        /// <summary>
        /// 見積ShousaiDetail
        /// </summary>
        [DataMember]
        public List<DObjMitsumoriShousaiDetail> MitsumoriShousaiDetail { get; set; }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get; set; }

        /// <summary>
        /// OYAKAMOKUSARYO
        /// </summary>
        [DataMember]
        public string OYAKAMOKU_SARYO { get; set; }

        /// <summary>
        /// 親仮内訳No
        /// </summary>
        [DataMember]
        public long? OYA_KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// PRINTAUTOKIGOSKIPフラグ
        /// </summary>
        [DataMember]
        public bool? PRINT_AUTOKIGO_SKIP_FLG { get; set; }

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public string PRT_KINTOWARI_KBN { get; set; }

        /// <summary>
        /// REMARK摘要
        /// </summary>
        [DataMember]
        public string REMARK_TEKIYO { get; set; }

        /// <summary>
        /// 労務単価RT
        /// </summary>
        [DataMember]
        public decimal? ROMU_TANKA_RT { get; set; }

        /// <summary>
        /// 労務TEHAI区分
        /// </summary>
        [DataMember]
        public string ROMU_TEHAI_KBN { get; set; }

        /// <summary>
        /// SAGAKU
        /// </summary>
        [DataMember]
        public decimal? SAGAKU { get; set; }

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
        /// SAIHIHYOJIフラグ
        /// </summary>
        [DataMember]
        public bool? SAI_HIHYOJI_FLG { get; set; }

        /// <summary>
        /// SEKOOPコード
        /// </summary>
        [DataMember]
        public string SEKO_OP_CD { get; set; }

        /// <summary>
        /// SHOHIZEIフラグ
        /// </summary>
        [DataMember]
        public bool? SHOHIZEI_FLG { get; set; }

        /// <summary>
        /// 集計範囲
        /// </summary>
        [DataMember]
        public string SHUKEI_HANI { get; set; }

        /// <summary>
        /// 集計区分
        /// </summary>
        [DataMember]
        public string SHUKEI_KBN { get; set; }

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
        /// SLEEVEUMUフラグ
        /// </summary>
        [DataMember]
        public bool? SLEEVE_UMU_FLG { get; set; }

        /// <summary>
        /// SUCHI1
        /// </summary>
        [DataMember]
        public string SUCHI_1 { get; set; }

        /// <summary>
        /// SUCHI2
        /// </summary>
        [DataMember]
        public string SUCHI_2 { get; set; }

        /// <summary>
        /// SUCHI3
        /// </summary>
        [DataMember]
        public string SUCHI_3 { get; set; }

        /// <summary>
        /// SUCHI4
        /// </summary>
        [DataMember]
        public string SUCHI_4 { get; set; }

        /// <summary>
        /// SUCHI5
        /// </summary>
        [DataMember]
        public string SUCHI_5 { get; set; }

        /// <summary>
        /// 数量KETA区分
        /// </summary>
        [DataMember]
        public int? SURYO_KETA_KBN { get; set; }

        /// <summary>
        /// SYOKEI区分
        /// </summary>
        [DataMember]
        public int? SYOKEI_KBN { get; set; }

        /// <summary>
        /// Seq
        /// </summary>
        [DataMember]
        public string Seq { get; set; }

        /// <summary>
        /// SynoMex
        /// </summary>
        [DataMember]
        public string SynoMex { get; set; }

        /// <summary>
        /// 単価SEQ
        /// </summary>
        [DataMember]
        public decimal? TANKA_SEQ { get; set; }

        /// <summary>
        /// 内訳BANGO
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BANGO { get; set; }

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
        public int? UCHIWAKE_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 内訳ID
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ID { get; set; }

        /// <summary>
        /// 内訳KEISAN区分
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KEISAN_KBN { get; set; }

        /// <summary>
        /// 内訳KIN端数調整コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIN_HASU_CHOSEI_CD { get; set; }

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
        /// 内訳SEQ
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SEQ { get; set; }

        /// <summary>
        /// 内訳SHIWAKE1
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_1 { get; set; }

        /// <summary>
        /// 内訳SHIWAKE2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_2 { get; set; }

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 内訳種別区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHUBETSU_KBN_NM { get; set; }

        /// <summary>
        /// 内訳SUMARUME区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_KBN { get; set; }

        /// <summary>
        /// 内訳SUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// 内訳TN端数調整コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ZOKUSEI_KBN_NM { get; set; }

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
        /// 内訳DetailEdit
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail UchiwakeDetailEdit { get; set; }

        /// <summary>
        /// 内訳Information
        /// </summary>
        [DataMember]
        public DObjUchiwakeRec UchiwakeInformation { get; set; }

        /// <summary>
        /// VIRTUAL行フラグ
        /// </summary>
        [DataMember]
        public bool? VIRTUAL_ROW_FLG { get; set; }

        /// <summary>
        /// YOBI2
        /// </summary>
        [DataMember]
        public string YOBI_2 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 名前で示すプロパティに入力値を設定します。
        /// </summary>
        /// <param name="propertyName">プロパティ名（列名）</param>
        /// <param name="value">入力値</param>
        /// <returns>設定前の値の文字列</returns>
        public string SetPropertyValue(string propertyName, string value)
        {
            object before = DataObjectProperty.SetValue(this, propertyName, value);
            return before == null ? null : before.ToString();
        }
    }
}
