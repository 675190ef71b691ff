using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SetsubiSim一式一式
    /// </summary>
    [DataContract]
    public partial class UdtSetsubiSimIshikiIshiki : KUserDataTypeBase
    {
        /// <summary>
        /// FROMKAKERT
        /// </summary>
        [DataMember]
        public string FROM_KAKE_RT { get; set; }

        /// <summary>
        /// FROMKG
        /// </summary>
        [DataMember]
        public decimal? FROM_KG { get; set; }

        /// <summary>
        /// INITIALTO一式RT
        /// </summary>
        [DataMember]
        public decimal? INITIAL_TO_ISHIKI_RT { get; set; }

        /// <summary>
        /// INITIALTOKAKERT
        /// </summary>
        [DataMember]
        public decimal? INITIAL_TO_KAKE_RT { get; set; }

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool? JIDO_SAKUSEI_FLG { get; set; }

        /// <summary>
        /// KIJUN単価
        /// </summary>
        [DataMember]
        public decimal? KIJUN_TANKA { get; set; }

        /// <summary>
        /// 明細COUNTSU
        /// </summary>
        [DataMember]
        public object MEISAI_COUNT_SU { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public object SEKO_NM { get; set; }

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
        public object TOTAL_FLG { get; set; }

        /// <summary>
        /// TO一式RT
        /// </summary>
        [DataMember]
        public decimal? TO_ISHIKI_RT { get; set; }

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
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public object YOTO_NM { get; set; }
    }
}
