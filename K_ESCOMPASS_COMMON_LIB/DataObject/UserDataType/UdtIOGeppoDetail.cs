using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOGeppoDetail
    /// </summary>
    [DataContract]
    public partial class UdtIOGeppoDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// JOTYUフラグ
        /// </summary>
        [DataMember]
        public bool? JOTYU_FLG { get; set; }

        /// <summary>
        /// 科目DENKI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_DENKI { get; set; }

        /// <summary>
        /// 科目DENKIRT
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_DENKI_RT { get; set; }

        /// <summary>
        /// 科目EISEI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_EISEI { get; set; }

        /// <summary>
        /// 科目EISEIRT
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_EISEI_RT { get; set; }

        /// <summary>
        /// 科目合計
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_GOKEI { get; set; }

        /// <summary>
        /// 科目合計RT
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_GOKEI_RT { get; set; }

        /// <summary>
        /// 科目KUTYO
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_KUTYO { get; set; }

        /// <summary>
        /// 科目KUTYORT
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_KUTYO_RT { get; set; }

        /// <summary>
        /// 科目SYOKOKI
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_SYOKOKI { get; set; }

        /// <summary>
        /// 科目SYOKOKIRT
        /// </summary>
        [DataMember]
        public decimal? KAMOKU_SYOKOKI_RT { get; set; }

        /// <summary>
        /// KANKOKI区分
        /// </summary>
        [DataMember]
        public int KANKOKI_KBN { get; set; }

        /// <summary>
        /// 工事名称
        /// </summary>
        [DataMember]
        public string KOJI_NM { get; set; }

        /// <summary>
        /// MONTH
        /// </summary>
        [DataMember]
        public int MONTH { get; set; }

        /// <summary>
        /// PROGRESSKOJIDAKA
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_KOJIDAKA { get; set; }

        /// <summary>
        /// PROGRESSLASTMONTHKG
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_LAST_MONTH_KG { get; set; }

        /// <summary>
        /// PROGRESSLASTMONTHRT
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_LAST_MONTH_RT { get; set; }

        /// <summary>
        /// PROGRESSTHISMONTHKG
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_THIS_MONTH_KG { get; set; }

        /// <summary>
        /// PROGRESSTHISMONTHRT
        /// </summary>
        [DataMember]
        public decimal? PROGRESS_THIS_MONTH_RT { get; set; }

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
        public decimal? SEKISAN_GOKEI { get; set; }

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
        public decimal? VE_RT { get; set; }

        /// <summary>
        /// YEAR
        /// </summary>
        [DataMember]
        public int YEAR { get; set; }

        /// <summary>
        /// ZOKUSEI
        /// </summary>
        [DataMember]
        public string ZOKUSEI { get; set; }
    }
}
