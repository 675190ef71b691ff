/*
 * Holds the unit-price values of one row as they were before a paste, so that a pasted unit price
 * can be put back; UdtObject keeps the detail object that owns the price.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 貼り付け前の単価情報(貼り付けた単価を戻す時に使う)
    /// </summary>
    public class TankaInfo
    {
        /// <summary>行インデックス</summary>
        public int RowIndex { get; set; }
        /// <summary>元定区分</summary>
        public int? MototeiKbn { get; set; }
        public string TaniCode { get; set; }
        public string TaniName { get; set; }
        public decimal? Tanka { get; set; }
        public string Keisanshiki { get; set; }
        /// <summary>金額内訳区分</summary>
        public int? KinUchiKbn { get; set; }
        /// <summary>単価を持つ明細(内訳)データ</summary>
        public object UdtObject { get; set; }
    }
}
