using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// COST区分
        /// </summary>
        [DataMember]
        public string COST_KBN { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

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
        /// DETAIL区分
        /// </summary>
        [DataMember]
        public int DETAIL_KBN { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// Display一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> DisplayList { get; set; }

        /// <summary>
        /// GUIDSEQNo
        /// </summary>
        [DataMember]
        public int? GUID_SEQ_NO { get; set; }

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get; set; }

        /// <summary>
        /// HANBAI管理区分
        /// </summary>
        [DataMember]
        public string HANBAI_KANRI_KBN { get; set; }

        /// <summary>
        /// 品名BLOCK区分
        /// </summary>
        [DataMember]
        public string HINMEI_BLOCK_KBN { get; set; }

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int JUZOKU_GYOSU { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// KEISAN経費RT
        /// </summary>
        [DataMember]
        public decimal? KEISAN_KEIHI_RT { get; set; }

        /// <summary>
        /// キーNARABIJUN
        /// </summary>
        [DataMember]
        public string KEY_NARABIJUN { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// KIHON内訳No
        /// </summary>
        [DataMember]
        public long? KIHON_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get; set; }

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// MSPID
        /// </summary>
        [DataMember]
        public string MSP_ID { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// READURI原価区分
        /// </summary>
        [DataMember]
        public string READ_URI_GENKA_KBN { get; set; }

        /// <summary>
        /// REF仮内訳No
        /// </summary>
        [DataMember]
        public long? REF_KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// REF内訳No
        /// </summary>
        [DataMember]
        public long? REF_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 下SUMKG
        /// </summary>
        [DataMember]
        public decimal? SHITA_SUM_KG { get; set; }

        /// <summary>
        /// SU変更RT
        /// </summary>
        [DataMember]
        public decimal? SU_HENKO_RT { get; set; }

        /// <summary>
        /// SU変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? SU_HENKO_SENTAKU_FLG { get; set; }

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
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public decimal? TN_HENKO_RT { get; set; }

        /// <summary>
        /// TN変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? TN_HENKO_SENTAKU_FLG { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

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
        /// 内訳DETAILNo
        /// </summary>
        [DataMember]
        public int UCHIWAKE_DETAIL_NO { get; set; }

        /// <summary>
        /// 内訳KAISONo
        /// </summary>
        [DataMember]
        public int UCHIWAKE_KAISO_NO { get; set; }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳名称RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NM_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳種別区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHUBETSU_KBN_NM { get; set; }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU { get; set; }

        /// <summary>
        /// 内訳SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳SURT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU_RT { get; set; }

        /// <summary>
        /// 内訳SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_UCHI_KBN_NM { get; set; }

        /// <summary>
        /// 内訳単位RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IList<UdtIOUchiwakeTekiyo> UCHIWAKE_TEKIYO_LIST { get; set; }

        /// <summary>
        /// 内訳TEKIRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN { get; set; }

        /// <summary>
        /// 内訳TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳TNRT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get; set; }

        /// <summary>
        /// 内訳TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get; set; }

        /// <summary>
        /// 内訳WEBNo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_WEB_NO { get; set; }

        /// <summary>
        /// UCHITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_TN_KOTEI_FLG { get; set; }

        /// <summary>
        /// UINAコード
        /// </summary>
        [DataMember]
        public long? UINA_CD { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> TEKIYO_LIST { get; set; }

        /// <summary>
        /// 経歴区分
        /// </summary>
        [DataMember]
        public int? KEIREN_KBN { get; set; }

        /// <summary>
        /// 履歴No
        /// </summary>
        [DataMember]
        public int? RIREKI_NO { get; set; }

        /// <summary>
        /// 支給高
        /// </summary>
        [DataMember]
        public decimal? SIKYU_DT { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? KINGAKU { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }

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
        /// VIRTUAL行フラグ
        /// </summary>
        [DataMember]
        public bool VIRTUAL_ROW_FLG { get; set; }

        /// <summary>
        /// WEBNo
        /// </summary>
        [DataMember]
        public int? WEB_NO { get; set; }

        /// <summary>
        /// ZENKAIKINUCHI区分
        /// </summary>
        [DataMember]
        public int? ZENKAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeDetail(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
