using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOGeppo
    /// </summary>
    [DataContract]
    public partial class UdtIOGeppo : KUserDataTypeBase
    {
        /// <summary>
        /// GENBATANTOSYAAMMOUNT
        /// </summary>
        [DataMember]
        public decimal? GENBATANTOSYA_AMMOUNT { get; set; }

        /// <summary>
        /// HEIKINJYOTYUGENBAAMMOUNT
        /// </summary>
        [DataMember]
        public decimal HEIKINJYOTYUGENBA_AMMOUNT { get; set; }

        /// <summary>
        /// HIJYOTYUGENBAAMMOUNT
        /// </summary>
        [DataMember]
        public decimal? HIJYOTYUGENBA_AMMOUNT { get; set; }

        /// <summary>
        /// HIJYOTYUTANTOAMMOUNT
        /// </summary>
        [DataMember]
        public decimal? HIJYOTYUTANTO_AMMOUNT { get; set; }

        /// <summary>
        /// JYOTYUGENBAAMMOUNT
        /// </summary>
        [DataMember]
        public decimal? JYOTYUGENBA_AMMOUNT { get; set; }

        /// <summary>
        /// JYOTYUTANTOAMMOUNT
        /// </summary>
        [DataMember]
        public decimal? JYOTYUTANTO_AMMOUNT { get; set; }

        /// <summary>
        /// 科目DENKI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_DENKI { get; set; }

        /// <summary>
        /// 科目EISEI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_EISEI { get; set; }

        /// <summary>
        /// 科目合計
        /// </summary>
        [DataMember]
        public decimal KAMOKU_GOKEI { get; set; }

        /// <summary>
        /// 科目KUTYO
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_KUTYO { get; set; }

        /// <summary>
        /// 科目SYOKOKI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_SYOKOKI { get; set; }

        /// <summary>
        /// KANKOKI1
        /// </summary>
        [DataMember]
        public string KANKOKI_1 { get; set; }

        /// <summary>
        /// KANKOKI2
        /// </summary>
        [DataMember]
        public string KANKOKI_2 { get; set; }

        /// <summary>
        /// KANKOKI3
        /// </summary>
        [DataMember]
        public string KANKOKI_3 { get; set; }

        /// <summary>
        /// MONTH
        /// </summary>
        [DataMember]
        public int MONTH { get; set; }

        /// <summary>
        /// PROGRESSKOJIDAKA
        /// </summary>
        [DataMember]
        public decimal PROGRESS_KOJIDAKA { get; set; }

        /// <summary>
        /// PROGRESSLASTMONTH
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_LAST_MONTH { get; set; }

        /// <summary>
        /// PROGRESSTHISMONTH
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_THIS_MONTH { get; set; }

        /// <summary>
        /// SEKISANDENKI
        /// </summary>
        [DataMember]
        public decimal? SEKISAN_DENKI { get; set; }

        /// <summary>
        /// SEKISANEISEI
        /// </summary>
        [DataMember]
        public decimal? SEKISAN_EISEI { get; set; }

        /// <summary>
        /// SEKISAN合計
        /// </summary>
        [DataMember]
        public decimal SEKISAN_GOKEI { get; set; }

        /// <summary>
        /// SEKISANKUTYO
        /// </summary>
        [DataMember]
        public decimal? SEKISAN_KUTYO { get; set; }

        /// <summary>
        /// SEKISANSYOKOUKI
        /// </summary>
        [DataMember]
        public decimal? SEKISAN_SYOKOUKI { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get; set; }

        /// <summary>
        /// SYOKADAKA1
        /// </summary>
        [DataMember]
        public decimal SYOKADAKA_1 { get; set; }

        /// <summary>
        /// SYOKADAKA2
        /// </summary>
        [DataMember]
        public decimal SYOKADAKA_2 { get; set; }

        /// <summary>
        /// TUIKA工事MONEY
        /// </summary>
        [DataMember]
        public decimal? TUIKA_KOJI_MONEY { get; set; }

        /// <summary>
        /// VEMONEY
        /// </summary>
        [DataMember]
        public decimal? VE_MONEY { get; set; }

        /// <summary>
        /// VERT
        /// </summary>
        [DataMember]
        public decimal VE_RT { get; set; }

        /// <summary>
        /// YEAR
        /// </summary>
        [DataMember]
        public int YEAR { get; set; }
    }
}
