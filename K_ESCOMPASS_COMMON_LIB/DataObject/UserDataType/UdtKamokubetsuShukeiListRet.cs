using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu集計一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuShukeiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// AKAGYU区分
        /// </summary>
        [DataMember]
        public int AKA_GYU_KBN { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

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
        /// HAITALOCK区分
        /// </summary>
        [DataMember]
        public string HAITA_LOCK_KBN { get; set; }

        /// <summary>
        /// HAITALOCK区分UPDDT
        /// </summary>
        [DataMember]
        public string HAITA_LOCK_KBN_UPD_DT { get; set; }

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
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目表示No
        /// </summary>
        [DataMember]
        public int? KAMOKU_DISP_NO { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? KINGAKU { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_COLOR_2 { get; set; }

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
        /// 行ID
        /// </summary>
        [DataMember]
        public object ROW_ID { get; set; }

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
        /// SHIYOUNIT
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT { get; set; }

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
        /// 集計KG
        /// </summary>
        [DataMember]
        public decimal? SHUKEI_KG { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal? SURYO { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? TANKA { get; set; }

        /// <summary>
        /// TEI日付
        /// </summary>
        [DataMember]
        public string TEI_DATE { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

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
    }
}
