using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細DetailYuko
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiDetailYuko : KUserDataTypeBase
    {
        /// <summary>
        /// BAISU
        /// </summary>
        [DataMember]
        public decimal? BAISU { get; set; }

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN { get; set; }

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public decimal? JUZOKU_GYOSU { get; set; }

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get; set; }

        /// <summary>
        /// 金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get; set; }

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get; set; }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN { get; set; }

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
        /// 明細SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細SURT
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_RT { get; set; }

        /// <summary>
        /// 明細SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 明細SUUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get; set; }

        /// <summary>
        /// 明細TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get; set; }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT { get; set; }

        /// <summary>
        /// TNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TNKA_KAKE_RT { get; set; }
    }
}
