using System;
using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用名称レスポンス
    /// </summary>
    [DataContract]
    [Serializable]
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
        /// 汎用コード（画面の SelectedValuePath が読む区分の値）
        /// </summary>
        public int? HANYO_CD { get { return HANYO_MEISHO_KBN; } }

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

        /// <summary>
        /// 管理コード
        /// </summary>
        [DataMember]
        public string KANRI_CD { get; set; }

        /// <summary>
        /// 管理サブコード
        /// </summary>
        [DataMember]
        public string KANRI_SUB_CD { get; set; }

        /// <summary>
        /// 小グループID
        /// </summary>
        [DataMember]
        public string SMALL_GROUP_ID { get; set; }

        /// <summary>
        /// 会社No
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get; set; }

        /// <summary>
        /// 汎用項目2
        /// </summary>
        [DataMember]
        public string HANYO_2 { get; set; }

        /// <summary>
        /// 汎用項目5
        /// </summary>
        [DataMember]
        public int? HANYO_5 { get; set; }

        /// <summary>
        /// 数値キー1
        /// </summary>
        [DataMember]
        public string num_key1 { get; set; }

        /// <summary>
        /// 汎用区分1
        /// </summary>
        [DataMember]
        public string HANYO_KBN1 { get; set; }

        /// <summary>
        /// 汎用区分2
        /// </summary>
        [DataMember]
        public string HANYO_KBN2 { get; set; }

        /// <summary>
        /// 汎用区分3
        /// </summary>
        [DataMember]
        public string HANYO_KBN3 { get; set; }

        /// <summary>
        /// 値1（拠点コードなど、名称に付く値）
        /// </summary>
        [DataMember]
        public string VALUE1 { get; set; }
    }
}
