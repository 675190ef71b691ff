using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu下見積明細
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuShitaMitsumoriMeisai : KUserDataTypeBase
    {
        /// <summary>
        /// AFTER部位名称
        /// </summary>
        [DataMember]
        public string AFTER_BUI_NM { get; set; }

        /// <summary>
        /// AFTER明細名称
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_NM { get; set; }

        /// <summary>
        /// AFTER明細TN
        /// </summary>
        [DataMember]
        public decimal? AFTER_MEISAI_TN { get; set; }

        /// <summary>
        /// AFTER単位名称
        /// </summary>
        [DataMember]
        public string AFTER_TANI_NM { get; set; }

        /// <summary>
        /// AKAGYU区分
        /// </summary>
        [DataMember]
        public int AKA_GYU_KBN { get; set; }

        /// <summary>
        /// BEFORE明細TN
        /// </summary>
        [DataMember]
        public object BEFORE_MEISAI_TN { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

        /// <summary>
        /// COW区分
        /// </summary>
        [DataMember]
        public int? COW_KBN { get; set; }

        /// <summary>
        /// DATASHUTOKUHOHO区分
        /// </summary>
        [DataMember]
        public object DATA_SHUTOKU_HOHO_KBN { get; set; }

        /// <summary>
        /// FORMULA
        /// </summary>
        [DataMember]
        public object FORMULA { get; set; }

        /// <summary>
        /// HYOJISHODENSHUBUN
        /// </summary>
        [DataMember]
        public object HYOJISHO_DENSHU_BUN { get; set; }

        /// <summary>
        /// HYOJISHO科目コード
        /// </summary>
        [DataMember]
        public object HYOJISHO_KAMOKU_CD { get; set; }

        /// <summary>
        /// HYOJISHO科目名称
        /// </summary>
        [DataMember]
        public object HYOJISHO_KAMOKU_NM { get; set; }

        /// <summary>
        /// ITEM
        /// </summary>
        [DataMember]
        public object ITEM { get; set; }

        /// <summary>
        /// JOKEN一覧
        /// </summary>
        [DataMember]
        public object JOKEN_LIST { get; set; }

        /// <summary>
        /// KAGEN見積TAN
        /// </summary>
        [DataMember]
        public string KAGEN_MITSUMORI_TAN { get; set; }

        /// <summary>
        /// KANSANJOKEN一覧
        /// </summary>
        [DataMember]
        public object KANSAN_JOKEN_LIST { get; set; }

        /// <summary>
        /// KARAGYOフラグ
        /// </summary>
        [DataMember]
        public bool KARAGYO_FLG { get; set; }

        /// <summary>
        /// KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object KENSAKU_JOKEN { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? KINGAKU { get; set; }

        /// <summary>
        /// KINGAKU1
        /// </summary>
        [DataMember]
        public decimal? KINGAKU1 { get; set; }

        /// <summary>
        /// 金額CALC
        /// </summary>
        [DataMember]
        public object KINGAKU_CALC { get; set; }

        /// <summary>
        /// 金額KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object KINGAKU_KENSAKU_JOKEN { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 明細CALC
        /// </summary>
        [DataMember]
        public object MEISAI_CALC { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// 明細属性区分 (MEISAI_ZOKUSEI_KBN の値)
        /// </summary>
        public enum MEISAI_ZOKUSEI_KBN_ENUM
        {
            /// <summary>指定無し</summary>
            NONE = 0,
            /// <summary>計算（計の行）</summary>
            KEISAN = 3,
        }

        /// <summary>
        /// 見積金額
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU { get; set; }

        /// <summary>
        /// 見積RECNO1
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO1 { get; set; }

        /// <summary>
        /// 見積RECNO2
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO2 { get; set; }

        /// <summary>
        /// 見積RECNO3
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO3 { get; set; }

        /// <summary>
        /// 見積RECNO4
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO4 { get; set; }

        /// <summary>
        /// 見積TAN
        /// </summary>
        [DataMember]
        public string MITSUMORI_TAN { get; set; }

        /// <summary>
        /// 見積単価
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA { get; set; }

        /// <summary>
        /// 見積単価HOHOTAISHOGAI
        /// </summary>
        [DataMember]
        public object MITSUMORI_TANKA_HOHO_TAISHOGAI { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 行ID
        /// </summary>
        [DataMember]
        public object ROW_ID { get; set; }

        /// <summary>
        /// SAIYOGYOSHA区分
        /// </summary>
        [DataMember]
        public int? SAIYOGYOSHA_KBN { get; set; }

        /// <summary>
        /// SEKISANRECORDNo
        /// </summary>
        [DataMember]
        public object SEKISAN_RECORD_NO { get; set; }

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public int? SEQ_NO { get; set; }

        /// <summary>
        /// SHITAMI明細区分
        /// </summary>
        [DataMember]
        public int SHITAMI_MEISAI_KBN { get; set; }

        /// <summary>
        /// 下見積明細区分 (SHITAMI_MEISAI_KBN の値)
        /// </summary>
        public enum SHITAMI_MEISAI_KBN_ENUM
        {
            /// <summary>通常</summary>
            NORMAL = 0,
            /// <summary>法定</summary>
            HOTEI = 1,
            /// <summary>経費</summary>
            KEIHI = 2,
            /// <summary>取込外</summary>
            TORIKOMIGAI = 3,
        }

        /// <summary>
        /// SHIYOUNIT
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT { get; set; }

        /// <summary>
        /// SHIYOUNITCALC
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_CALC { get; set; }

        /// <summary>
        /// SHIYOUNIT単位
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_TANI { get; set; }

        /// <summary>
        /// SHIYOUNIT単位CALC
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_TANI_CALC { get; set; }

        /// <summary>
        /// SHOYO数量
        /// </summary>
        [DataMember]
        public decimal? SHOYO_SURYO { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal? SURYO { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? TANKA { get; set; }

        /// <summary>
        /// TANKA1
        /// </summary>
        [DataMember]
        public decimal? TANKA1 { get; set; }

        /// <summary>
        /// 単価CALC
        /// </summary>
        [DataMember]
        public object TANKA_CALC { get; set; }

        /// <summary>
        /// 単価KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object TANKA_KENSAKU_JOKEN { get; set; }

        /// <summary>
        /// TEI日付
        /// </summary>
        [DataMember]
        public string TEI_DATE { get; set; }

        /// <summary>
        /// TORIHIKISAKIITEMコード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_ITEM_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKIITEM名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_ITEM_NM { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目コード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_KAMOKU_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_KAMOKU_NM { get; set; }

        /// <summary>
        /// TORIHIKISAKISEDEコード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_SEDE_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKISEDE名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_SEDE_NM { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
