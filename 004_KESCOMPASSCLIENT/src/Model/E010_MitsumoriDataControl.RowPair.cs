/*
 * Holds a row index paired with its detail in one private generic object whose two fields stay
 * writable after construction.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（行番号と詳細の組）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>行番号と、その行の詳細</summary>
        private sealed class abu<TIdx, TDetail>
        {
            public TIdx Idx;
            public TDetail Detail;

            public abu(TIdx idx, TDetail detail)
            {
                this.Idx = idx;
                this.Detail = detail;
            }
        }
    }
}
