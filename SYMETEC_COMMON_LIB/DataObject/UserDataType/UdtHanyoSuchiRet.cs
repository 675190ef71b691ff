using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用数値レスポンス
    /// </summary>
    [DataContract]
    public partial class UdtHanyoSuchiRet
    {
        /// <summary>
        /// カテゴリNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }

        /// <summary>
        /// 汎用数値区分
        /// </summary>
        [DataMember]
        public int? HANYO_SUCHI_KBN { get; set; }

        /// <summary>
        /// 汎用数値名称
        /// </summary>
        [DataMember]
        public string HANYO_SUCHI_NM { get; set; }

        /// <summary>
        /// 汎用数値1
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_1_VAL { get; set; }

        /// <summary>
        /// 汎用数値2
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_2_VAL { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 既定値フラグ
        /// </summary>
        [DataMember]
        public bool? DEFAULT_FLG { get; set; }
    }
}
