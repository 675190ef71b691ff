using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu明細一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuMeisaiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// AFTER部位名称
        /// </summary>
        [DataMember]
        public string AFTER_BUI_NM { get; set; }

        /// <summary>
        /// AFTER明細備考
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_BIKO { get; set; }

        /// <summary>
        /// AFTER明細COMMENT
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_COMMENT { get; set; }

        /// <summary>
        /// AFTER明細COMMENT2
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_COMMENT_2 { get; set; }

        /// <summary>
        /// AFTER明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? AFTER_MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// AFTER明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? AFTER_MEISAI_COMMENT_COLOR_2 { get; set; }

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
        /// AFTER単位コード
        /// </summary>
        [DataMember]
        public string AFTER_TANI_CD { get; set; }

        /// <summary>
        /// AFTER単位名称
        /// </summary>
        [DataMember]
        public string AFTER_TANI_NM { get; set; }

        /// <summary>
        /// AFTER摘要名称
        /// </summary>
        [DataMember]
        public string AFTER_TEKIYO_NM { get; set; }

        /// <summary>
        /// AKAGYU区分
        /// </summary>
        [DataMember]
        public int AKA_GYU_KBN { get; set; }

        /// <summary>
        /// BECBKNICHIITEM区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_ITEM_KBN { get; set; }

        /// <summary>
        /// BECBKNICHI科目区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_KAMOKU_KBN { get; set; }

        /// <summary>
        /// BECBKNICHISEDE区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_SEDE_KBN { get; set; }

        /// <summary>
        /// BECBKYAGO区分
        /// </summary>
        [DataMember]
        public object BECBK_YAGO_KBN { get; set; }

        /// <summary>
        /// BEFORE部位名称
        /// </summary>
        [DataMember]
        public string BEFORE_BUI_NM { get; set; }

        /// <summary>
        /// BEFORE明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? BEFORE_MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// BEFORE明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? BEFORE_MEISAI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// BEFORE明細名称
        /// </summary>
        [DataMember]
        public string BEFORE_MEISAI_NM { get; set; }

        /// <summary>
        /// BEFORE明細TN
        /// </summary>
        [DataMember]
        public decimal? BEFORE_MEISAI_TN { get; set; }

        /// <summary>
        /// BEFORE名称コード
        /// </summary>
        [DataMember]
        public string BEFORE_MEISHO_CD { get; set; }

        /// <summary>
        /// BEFORE単位コード
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_CD { get; set; }

        /// <summary>
        /// BEFORE単位名称
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_NM { get; set; }

        /// <summary>
        /// BEFORE摘要コード
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_CD { get; set; }

        /// <summary>
        /// BEFORE摘要名称
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public object BUKKEN_NO { get; set; }

        /// <summary>
        /// COW区分
        /// </summary>
        [DataMember]
        public int? COW_KBN { get; set; }

        /// <summary>
        /// CTRL単価金額
        /// </summary>
        [DataMember]
        public object CTRL_TANKA_KINGAKU { get; set; }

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
        /// ITEMKANSANフラグ
        /// </summary>
        [DataMember]
        public string ITEM_KANSAN_FLG { get; set; }

        /// <summary>
        /// ITEMSHIYOUNIT
        /// </summary>
        [DataMember]
        public object ITEM_SHIYO_UNIT { get; set; }

        /// <summary>
        /// JOKEN一覧
        /// </summary>
        [DataMember]
        public object JOKEN_LIST { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KANSANJOKEN一覧
        /// </summary>
        [DataMember]
        public object KANSAN_JOKEN_LIST { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public object KINGAKU { get; set; }

        /// <summary>
        /// 金額CALC
        /// </summary>
        [DataMember]
        public object KINGAKU_CALC { get; set; }

        /// <summary>
        /// 金額KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_KAKUTEI { get; set; }

        /// <summary>
        /// 金額KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object KINGAKU_KENSAKU_JOKEN { get; set; }

        /// <summary>
        /// 金額SEIKYU
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_SEIKYU { get; set; }

        /// <summary>
        /// KYODOKUBUN区分
        /// </summary>
        [DataMember]
        public object KYODOKUBUN_KBN { get; set; }

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public int Key { get; set; }

        /// <summary>
        /// 明細CALC
        /// </summary>
        [DataMember]
        public decimal? MEISAI_CALC { get; set; }

        /// <summary>
        /// 明細COUNT
        /// </summary>
        [DataMember]
        public int? MEISAI_COUNT { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// 見積金額
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU { get; set; }

        /// <summary>
        /// 見積RECNO1
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO1 { get; set; }

        /// <summary>
        /// 見積RECNO2
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO2 { get; set; }

        /// <summary>
        /// 見積RECNO3
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO3 { get; set; }

        /// <summary>
        /// 見積RECNO4
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO4 { get; set; }

        /// <summary>
        /// 見積単価
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN { get; set; }

        /// <summary>
        /// 行ID
        /// </summary>
        [DataMember]
        public object ROW_ID { get; set; }

        /// <summary>
        /// SEIKYURECORDNo
        /// </summary>
        [DataMember]
        public object SEIKYU_RECORD_NO { get; set; }

        /// <summary>
        /// SEKISANRECORDNo
        /// </summary>
        [DataMember]
        public object SEKISAN_RECORD_NO { get; set; }

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public long? SEQ_NO { get; set; }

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
        /// SHIYOUNITSEIKYU
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_SEIKYU { get; set; }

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
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 数量KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? SURYO_KAKUTEI { get; set; }

        /// <summary>
        /// 単価CALC
        /// </summary>
        [DataMember]
        public decimal? TANKA_CALC { get; set; }

        /// <summary>
        /// 単価KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? TANKA_KAKUTEI { get; set; }

        /// <summary>
        /// 単価KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object TANKA_KENSAKU_JOKEN { get; set; }

        /// <summary>
        /// TEISEKISHUTOKUJOKEN
        /// </summary>
        [DataMember]
        public object TEISEKI_SHUTOKU_JOKEN { get; set; }

        /// <summary>
        /// TEI日付
        /// </summary>
        [DataMember]
        public string TEI_DATE { get; set; }

        /// <summary>
        /// TORIHIKISAKIITEMコード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_ITEM_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKIITEM名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_ITEM_NM { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目コード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_KAMOKU_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_KAMOKU_NM { get; set; }

        /// <summary>
        /// TORIHIKISAKISEDEコード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_SEDE_CD { get; set; }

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

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// 予算UNIT区分
        /// </summary>
        [DataMember]
        public object YOSAN_UNIT_KBN { get; set; }
    }
}
