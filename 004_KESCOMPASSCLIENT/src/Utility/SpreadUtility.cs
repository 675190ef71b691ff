using GrapeCity.Windows.SpreadGrid;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// スプレッド用ユーティリティクラス
    /// </summary>
    public static class SpreadUtility
    {
        /// <summary>
        /// スプレッドが最後に受け取ったマウスイベント引数 (SpreadMouseEventArgs)。未設定の時は null。
        /// </summary>
        public static readonly DependencyProperty MOUSE_ARGS =
            DependencyProperty.RegisterAttached("MouseArgs", typeof(SpreadMouseEventArgs), typeof(SpreadUtility), new PropertyMetadata(null));

        /// <summary>
        /// マウス位置がスプレッドのセル領域内かチェックする
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="e">マウスイベント引数</param>
        /// <returns>セル領域内の場合 true (ヘッダ・スクロールバー・空白部分は false)</returns>
        public static bool checkSpreadArea(GcSpreadGrid spread, MouseEventArgs e)
        {
            HitTestInfo hitInfo = spread.HitTest(e.GetPosition(spread));
            return hitInfo != null && hitInfo.Area == SpreadArea.Cells;
        }

        /// <summary>
        /// 選択列にチェックのある行のレコードを取得する
        /// </summary>
        /// <typeparam name="T">レコードの型</typeparam>
        /// <param name="records">スプレッドにバインドしたレコード (行順)</param>
        /// <param name="spread">スプレッド</param>
        /// <param name="checkColumnIndex">選択 (チェックボックス) 列のインデックス</param>
        /// <returns>チェックのある行のレコード (行順)</returns>
        public static IEnumerable<T> getSelectedRecords<T>(IEnumerable<T> records, GcSpreadGrid spread, int checkColumnIndex)
        {
            return records.Where((record, row) => row < spread.Rows.Count && true.Equals(spread[row, checkColumnIndex].Value)).ToList();
        }
    }
}
