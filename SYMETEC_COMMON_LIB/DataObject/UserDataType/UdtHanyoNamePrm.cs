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
        /// カテゴリNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }
    }
}
