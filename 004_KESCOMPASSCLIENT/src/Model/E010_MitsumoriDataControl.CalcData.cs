/*
 * Writes a calculated value into the detail objects behind the spread's active row. The main view
 * for that row decides whether uchiwake or meisai details are used. Each detail receives the value
 * through reflection on a property named after the column. SetCalcDate forwards to SetCalcData.
 */
using System.Collections;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データ制御: 単価計算の結果を選択行に書き込む
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 計算結果の項目を、選択行の詳細 (内訳詳細・明細詳細) のうちその項目を持つものに書き込みます
        /// </summary>
        /// <param name="colName">項目名</param>
        /// <param name="value">値</param>
        /// <param name="tKbn">単価区分</param>
        /// <param name="sTanka">算出単価</param>
        /// <param name="topX">先頭分の読込中</param>
        public void SetCalcData(string colName, decimal? value, Enums.KBN_TANKA tKbn, decimal? sTanka, bool topX = false)
        {
            var spread = this.Panel.spread;
            // Without a column name or an active cell nothing is written, because the target row
            // comes from the active cell.
            if (colName == null || spread.ActiveCell == null)
            {
                return;
            }

            VmSpreadViewBase vmView = this.GetMainViewByRowIdx(spread, spread.ActiveCell.Position.Row);
            IEnumerable details = null;
            if (vmView is VmUchiwakeView)
            {
                details = ((VmUchiwakeView)vmView).UchiwakeDetail?.Values;
            }
            else if (vmView is VmMeisaiView)
            {
                details = ((VmMeisaiView)vmView).MeisaiDetail?.Values;
            }
            if (details == null)
            {
                return;
            }

            // Null entries are skipped, and details without a property of that name are left
            // unchanged, so one call may update several details or none.
            foreach (object detail in details.Cast<object>().Where(A => A != null))
            {
                var prop = detail.GetType().GetProperty(colName);
                if (prop != null)
                {
                    // If the property's type cannot accept a decimal? value, SetValue throws.
                    prop.SetValue(detail, value);
                }
            }
        }

        /// <summary>
        /// 計算した単価を選択行に書き込みます
        /// </summary>
        public void SetCalcDate(string colName, decimal? tanka, Enums.KBN_TANKA tKbn)
        {
            // The computed price is passed both as the value to write and as the calculated price.
            this.SetCalcData(colName, tanka, tKbn, tanka);
        }
    }
}
