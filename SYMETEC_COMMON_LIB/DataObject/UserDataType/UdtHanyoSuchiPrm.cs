using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用数値取得パラメータ
    /// </summary>
    [DataContract]
    public partial class UdtHanyoSuchiPrm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtHanyoSuchiPrm()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="categoryNo">カテゴリNo</param>
        public UdtHanyoSuchiPrm(int categoryNo)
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
