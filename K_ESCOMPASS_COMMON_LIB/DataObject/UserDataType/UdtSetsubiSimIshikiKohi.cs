using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SetsubiSim一式工費
    /// </summary>
    [DataContract]
    public partial class UdtSetsubiSimIshikiKohi : KUserDataTypeBase
    {
        /// <summary>
        /// 表示金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string DISP_KINGAKU_TAISHOGAI_NM { get; set; }

        /// <summary>
        /// 表示YAKAN名称
        /// </summary>
        [DataMember]
        public object DISP_YAKAN_NM { get; set; }

        /// <summary>
        /// FROMKAKERT
        /// </summary>
        [DataMember]
        public decimal? FROM_KAKE_RT { get; set; }

        /// <summary>
        /// FROMKG
        /// </summary>
        [DataMember]
        public decimal? FROM_KG { get; set; }

        /// <summary>
        /// INITIALTOKAKERT
        /// </summary>
        [DataMember]
        public decimal? INITIAL_TO_KAKE_RT { get; set; }

        /// <summary>
        /// INITIALTO労務単価
        /// </summary>
        [DataMember]
        public decimal? INITIAL_TO_ROMU_TANKA { get; set; }

        /// <summary>
        /// INITIALYAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? INITIAL_YAKAN_WARIMASHI_RT { get; set; }

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool JIDO_SAKUSEI_FLG { get; set; }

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
        /// KINUCHIフラグ
        /// </summary>
        [DataMember]
        public int? KIN_UCHI_FLG { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KOUSU
        /// </summary>
        [DataMember]
        public decimal? KOUSU { get; set; }

        /// <summary>
        /// 明細COUNTSU
        /// </summary>
        [DataMember]
        public object MEISAI_COUNT_SU { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// TEIKAKGKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG_KG { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TOTALフラグ
        /// </summary>
        [DataMember]
        public bool TOTAL_FLG { get; set; }

        /// <summary>
        /// TOKAKERT
        /// </summary>
        [DataMember]
        public decimal? TO_KAKE_RT { get; set; }

        /// <summary>
        /// TOKG
        /// </summary>
        [DataMember]
        public decimal? TO_KG { get; set; }

        /// <summary>
        /// TO労務単価
        /// </summary>
        [DataMember]
        public decimal? TO_ROMU_TANKA { get; set; }

        /// <summary>
        /// YAKANコード
        /// </summary>
        [DataMember]
        public string YAKAN_CD { get; set; }

        /// <summary>
        /// YAKAN名称
        /// </summary>
        [DataMember]
        public object YAKAN_NM { get; set; }

        /// <summary>
        /// YAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? YAKAN_WARIMASHI_RT { get; set; }
    }
}
