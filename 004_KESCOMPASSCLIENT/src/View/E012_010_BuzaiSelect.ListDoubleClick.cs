/*
 * Double-clicking a row in the part list inserts the selected part into the estimate detail lines
 * by calling InsertDetailData.
 */
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect の部材一覧のダブルクリック
    /// </summary>
    public partial class E012_010_BuzaiSelect
    {
        /// <summary>
        /// 部材一覧ダブルクリック：選択している部材を見積明細に挿入します。
        /// </summary>
        private void buzaiList_InsertDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.InsertDetailData();
        }
    }
}
