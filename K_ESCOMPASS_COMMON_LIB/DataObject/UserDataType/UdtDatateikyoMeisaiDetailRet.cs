using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo明細DetailRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoMeisaiDetailRet : KUserDataTypeBase
    {
        /// <summary>
        /// BESHIBUNBOSHOSU
        /// </summary>
        [DataMember]
        public int BESHI_BUNBO_SHOSU { get; set; }

        /// <summary>
        /// BESHIBUNBO単位SU
        /// </summary>
        [DataMember]
        public decimal? BESHI_BUNBO_TANI_SU { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get; set; }

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int? JUZOKU_GYOSU { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// KG名称
        /// </summary>
        [DataMember]
        public string KG_NM { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get; set; }

        /// <summary>
        /// KOSU
        /// </summary>
        [DataMember]
        public decimal? KOSU { get; set; }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get; set; }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// 明細SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 明細SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get; set; }

        /// <summary>
        /// 明細TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// SAGYOKUBUN
        /// </summary>
        [DataMember]
        public int SAGYO_KUBUN { get; set; }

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
        /// 単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// 単価名称
        /// </summary>
        [DataMember]
        public string TANKA_NM { get; set; }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public string TEIKA_RT { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// TNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoMeisaiDetailRet()
        {
        }

        /// <summary>
        /// 元訂区分ごとの明細詳細から同名の項目を写すコンストラクタ
        /// </summary>
        /// <param name="source">元訂区分と明細詳細の組</param>
        public UdtDatateikyoMeisaiDetailRet(System.Collections.Generic.KeyValuePair<int, UdtIOMeisaiDetail> source)
        {
            if (source.Value != null)
            {
                DataObjectProperty.CopyProperties(source.Value, this);
            }
            this.MOTO_TEI_KBN = source.Key;
        }
    }
}
