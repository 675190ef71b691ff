using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiHikakuhyo
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiHikakuhyo : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? BUNSEKIHYO_NO { get; set; }

        /// <summary>
        /// BUNSEKI集計コード
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUKEI_CD { get; set; }

        /// <summary>
        /// BUNSEKI集計名称
        /// </summary>
        [DataMember]
        public object BUNSEKI_SHUKEI_NM { get; set; }

        /// <summary>
        /// DAIRITEN名称
        /// </summary>
        [DataMember]
        public object DAIRITEN_NM { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 原価KG
        /// </summary>
        [DataMember]
        public decimal? GENKA_KG { get; set; }

        /// <summary>
        /// 原価RT
        /// </summary>
        [DataMember]
        public decimal? GENKA_RT { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KIKI名称
        /// </summary>
        [DataMember]
        public string KIKI_NM { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public object MAKER_NM { get; set; }

        /// <summary>
        /// SETSUBIGAIYO
        /// </summary>
        [DataMember]
        public object SETSUBI_GAIYO { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }
    }
}
