using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用名称取得パラメータ
    /// </summary>
    [DataContract]
    public partial class UdtHanyoNamePrm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtHanyoNamePrm()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="categoryNo">カテゴリNo</param>
        public UdtHanyoNamePrm(int categoryNo)
        {
            this.CATEGORY_NO = categoryNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="categoryNo">カテゴリNo（null も可）</param>
        public UdtHanyoNamePrm(int? categoryNo)
        {
            this.CATEGORY_NO = categoryNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="categoryCode">カテゴリNo の文字列（数値でない時はカテゴリNo なし）</param>
        public UdtHanyoNamePrm(string categoryCode)
        {
            int categoryNo;
            if (int.TryParse(categoryCode, out categoryNo))
            {
                this.CATEGORY_NO = categoryNo;
            }
        }

        /// <summary>
        /// カテゴリNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }

        /// <summary>
        /// 汎用コード種別
        /// </summary>
        [DataMember]
        public int? HanyoCodeSyu { get; set; }

        /// <summary>
        /// テーブルキーNo
        /// </summary>
        [DataMember]
        public int? TableKeyNo { get; set; }

        /// <summary>
        /// 項目No
        /// </summary>
        [DataMember]
        public int? FieldNo { get; set; }

        /// <summary>
        /// 汎用コード
        /// </summary>
        [DataMember]
        public string HanyoCode { get; set; }

        /// <summary>
        /// 区分コード
        /// </summary>
        [DataMember]
        public string KBN_CD { get; set; }

        /// <summary>
        /// コード1
        /// </summary>
        [DataMember]
        public string CD_1 { get; set; }

        /// <summary>
        /// 汎用区分2
        /// </summary>
        [DataMember]
        public string HANYO_KUBUN_2 { get; set; }

        /// <summary>
        /// 入力書式1
        /// </summary>
        [DataMember]
        public string IN_FORMAT_1 { get; set; }

        /// <summary>
        /// マスタ区分を取得対象のカテゴリNoにして、このパラメータを返します。
        /// </summary>
        /// <param name="masterKubun">マスタ区分</param>
        /// <returns>このパラメータ</returns>
        public UdtHanyoNamePrm MasterKubun(int masterKubun)
        {
            this.CATEGORY_NO = masterKubun;
            return this;
        }
    }
}
