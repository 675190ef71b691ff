using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用名称レスポンス
    /// </summary>
    [DataContract]
    public partial class UdtHanyoNameRet
    {
        /// <summary>
        /// カテゴリNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_KBN { get; set; }

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HANYO_NM { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 汎用名称種別
        /// </summary>
        [DataMember]
        public int? HANYO_NAME_TYPE { get; set; }

        /// <summary>
        /// キーNo
        /// </summary>
        [DataMember]
        public int? KEY_NO { get; set; }

        /// <summary>
        /// 見出し行フラグ
        /// </summary>
        [DataMember]
        public bool? HEADER_FLG { get; set; }

        /// <summary>
        /// 固定区分
        /// </summary>
        [DataMember]
        public int? KOTEI_KBN { get; set; }
    }
}
