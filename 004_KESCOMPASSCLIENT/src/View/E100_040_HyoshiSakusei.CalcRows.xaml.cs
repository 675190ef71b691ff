/*
 * Recalculates the amounts of two kinds of summary row in one section's display list,
 * propDispUchiwakeList[mototeiKbn]: subtotal rows (ZOKUSEI_CD "K") and consumption-tax rows ("S").
 * Each method checks that the row at targetRow is of its kind and finds the nearest earlier
 * boundary row. It sums UCHIWAKE_KG over the qualifying detail rows between that boundary and the
 * target, then writes the result into the target row and clears the row's quantity, unit and unit
 * price. calcZeiRow also applies the tax rate and a rounding rule. The spread grid is touched only
 * when the section is the one selected in motoTei.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E100_040_HyoshiSakusei
    {
        /// <summary>
        /// 画面上の表行の計算を行う（引数を指定した行以下のものは合計計算後、削除されているので重計算対象になりません）
        /// 引数指定行は重計算対象になります
        /// </summary>
        /// <param name="targetRow">int:行番号（0オリジン）</param>
        /// <param name="mototeiKbn">int:本体工事区分</param>
        private void calcTotalRow(int targetRow, int mototeiKbn)
        {
            //合計行を取得
            var total = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n }).Where(X => X.index == targetRow && X.n.HyoshiKihon.ZOKUSEI_CD == "K").Select(X => X.n);
            // The method continues only when the row at targetRow is a "K" row; any other row, or
            // an index outside the list, leaves everything unchanged.
            DObjHyoshiView targetHyoshiView;
            if (total.Count() > 0)
            { targetHyoshiView = total.First(); }
            else { return; }

            //レベルが上の行を取得
            var levelT = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n }).Where(X => X.index < targetRow && X.n.HyoshiKihon.ZOKUSEI_CD == "K" && X.n.HyoshiKihon.KEI_KBN >= targetHyoshiView.HyoshiKihon.KEI_KBN).Select(X => X.index);
            // indexMax is the first row of the range to sum: one past the last earlier "K" row
            // whose KEI_KBN is at least the target's. For example, with such rows at 2 and 7 and
            // the target at 10, indexMax is 8 and rows 8 and 9 are candidates; with no such row
            // the range starts at 0.
            int indexMax;
            if (levelT.Count() == 0)
            {
                //ないときは＝０
                indexMax = 0;
            }
            else
            {
                //あるときはMax＋１
                indexMax = levelT.Max() + 1;
            }

            //集計対象の行を算出（同実行区分のみ）
            var keikoku = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n })
                                                          .Where(X => X.index < targetRow && X.index >= indexMax && X.n.KanriRowState == "D" && X.n.KanriRowType == "M" && X.n.HyoshiKihon.ZOKUSEI_CD != "K" && X.n.HyoshiKihon.UPDATE_CD != "D" && X.n.HyoshiKihon.UPDATE_CD != "GD")
                                                          .Select(X => X.n);
            //集計対象がないとき
            if (keikoku.Count() == 0)
            {
                // With nothing to sum, the amount is set to null as well, so the subtotal shows
                // blank rather than 0.
                targetHyoshiView.HyoshiDetail.UCHIWAKE_SU = null;
                targetHyoshiView.HyoshiDetail.TANI_NM = null;
                targetHyoshiView.HyoshiDetail.TANI_CD = null;
                targetHyoshiView.HyoshiDetail.UCHIWAKE_TN = null;
                targetHyoshiView.HyoshiDetail.UCHIWAKE_KG = null;
                // The list entry is always updated. The grid is redrawn only when this section is
                // the one shown, because targetRow indexes the grid only for the displayed list.
                if (mototeiKbn == (int)motoTei.SelectedValue)
                {
                    spread.RefreshCellValue();
                    // After RefreshCellValue, the amount, unit price and quantity cells of the
                    // target row are each assigned their own current value.
                    spread.Cells[targetRow, kingaku.Index].Value = spread.Cells[targetRow, kingaku.Index].Value;
                    spread.Cells[targetRow, tanka.Index].Value = spread.Cells[targetRow, tanka.Index].Value;
                    spread.Cells[targetRow, suryo.Index].Value = spread.Cells[targetRow, suryo.Index].Value;
                }
                return;
            }


            //集計対象の金額を算出
            var kin = keikoku.Sum(X => X.HyoshiDetail.UCHIWAKE_KG.GetValueOrDefault());
            // A subtotal row carries only an amount, so quantity, unit and unit price are cleared
            // before the sum is stored.
            targetHyoshiView.HyoshiDetail.UCHIWAKE_SU = null;
            targetHyoshiView.HyoshiDetail.TANI_NM = null;
            targetHyoshiView.HyoshiDetail.TANI_CD = null;
            targetHyoshiView.HyoshiDetail.UCHIWAKE_TN = null;
            targetHyoshiView.HyoshiDetail.UCHIWAKE_KG = kin;
            if (mototeiKbn == (int)motoTei.SelectedValue)
            {
                spread.RefreshCellValue();
                spread.Cells[targetRow, kingaku.Index].Value = spread.Cells[targetRow, kingaku.Index].Value;
                spread.Cells[targetRow, tanka.Index].Value = spread.Cells[targetRow, tanka.Index].Value;
                spread.Cells[targetRow, suryo.Index].Value = spread.Cells[targetRow, suryo.Index].Value;
            }
        }
        /// <summary>
        /// 画面上の表行の計算を行う（引数を指定した行以下のものは合計計算後、削除されているので重計算対象になりません）
        /// 引数指定行は重計算対象になります
        /// </summary>
        /// <param name="targetRow">int:行番号（0オリジン）</param>
        /// <param name="mototeiKbn">int:本体工事区分</param>
        /// <remarks>消費税計算</remarks>
        private void calcZeiRow(int targetRow, int mototeiKbn)
        {
            //合計行を取得
            var totalzei = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n }).Where(X => X.index == targetRow && X.n.HyoshiKihon.ZOKUSEI_CD == "S").Select(X => X.n);
            // Only an "S" row at targetRow is recalculated; otherwise the method returns with no
            // change.
            DObjHyoshiView targetHyoshiView;
            if (totalzei.Count() > 0)
            { targetHyoshiView = totalzei.First(); }
            else { return; }

            //消費税レベルが上の行を取得
            var levelZei = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n }).Where(X => X.index < targetRow && X.n.HyoshiKihon.ZOKUSEI_CD == "S").Select(X => X.index);
            // Unlike calcTotalRow, any earlier "S" row bounds the range, with no KEI_KBN
            // comparison, so each tax row covers the detail rows since the previous tax row. The
            // filter below also skips "K" rows, so subtotals inside the range are not added on top
            // of their own detail rows.
            int indexMax;
            if (levelZei.Count() == 0)
            {
                //ないときは＝０
                indexMax = 0;
            }
            else
            {
                //あるときはMax＋１
                indexMax = levelZei.Max() + 1;
            }

            //金額集計対象の行を算出（同実行区分のみ）
            var zeiKeikoku = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index = index, n = n })
                                                          .Where(X => X.index < targetRow && X.index >= indexMax && X.n.KanriRowState == "D" && X.n.KanriRowType == "M" && X.n.HyoshiKihon.ZOKUSEI_CD != "S" && X.n.HyoshiKihon.ZOKUSEI_CD != "K" && X.n.HyoshiKihon.UPDATE_CD != "D" && X.n.HyoshiKihon.UPDATE_CD != "GD")
                                                          .Select(X => X.n);
            //集計対象がないとき
            if (zeiKeikoku.Count() == 0)
            {
                // As in calcTotalRow, an empty range clears the tax row to blank.
                targetHyoshiView.HyoshiDetail.UCHIWAKE_SU = null;
                targetHyoshiView.HyoshiDetail.TANI_NM = null;
                targetHyoshiView.HyoshiDetail.TANI_CD = null;
                targetHyoshiView.HyoshiDetail.UCHIWAKE_TN = null;
                targetHyoshiView.HyoshiDetail.UCHIWAKE_KG = null;
                if (mototeiKbn == (int)motoTei.SelectedValue)
                {
                    spread.RefreshCellValue();
                    spread.Cells[targetRow, kingaku.Index].Value = spread.Cells[targetRow, kingaku.Index].Value;
                    spread.Cells[targetRow, tanka.Index].Value = spread.Cells[targetRow, tanka.Index].Value;
                    spread.Cells[targetRow, suryo.Index].Value = spread.Cells[targetRow, suryo.Index].Value;
                }
                return;
            }

            //集計対象の金額を算出
            var zeiKin = zeiKeikoku.Sum(X => X.HyoshiDetail.UCHIWAKE_KG.GetValueOrDefault());
            // A null SHOHIZEI_RT counts as 0, which makes the tax 0 whenever the range has rows.
            zeiKin = zeiKin * ioBukenSetei.SHOHIZEI_RT.GetValueOrDefault();

            // A null rounding code is handled as 9. Codes 0, 1 and 2 call EffectiveDigit with
            // digit argument 0 and ROUND, ROUND_DOWN and ROUND_UP. Code 9 uses ROUND_UP with digit
            // argument 4. Any other code keeps the unrounded product.
            switch (ioBukenSetei.SHOHIZEI_MARUME_KBN ?? 9)
            {
                case 0:
                    zeiKin = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(zeiKin, 0, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND).Value;
                    break;
                case 1:
                    zeiKin = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(zeiKin, 0, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN).Value;
                    break;
                case 2:
                    zeiKin = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(zeiKin, 0, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value;
                    break;
                case 9:
                    zeiKin = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(zeiKin, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value;
                    break;
            }


            // As for subtotals, the tax row keeps only the computed amount in UCHIWAKE_KG.
            targetHyoshiView.HyoshiDetail.UCHIWAKE_SU = null;
            targetHyoshiView.HyoshiDetail.TANI_NM = null;
            targetHyoshiView.HyoshiDetail.TANI_CD = null;
            targetHyoshiView.HyoshiDetail.UCHIWAKE_TN = null;
            targetHyoshiView.HyoshiDetail.UCHIWAKE_KG = zeiKin;
            // The grid refresh matches the one in calcTotalRow and runs only for the section
            // selected in motoTei.
            if (mototeiKbn == (int)motoTei.SelectedValue)
            {
                spread.RefreshCellValue();
                spread.Cells[targetRow, kingaku.Index].Value = spread.Cells[targetRow, kingaku.Index].Value;
                spread.Cells[targetRow, tanka.Index].Value = spread.Cells[targetRow, tanka.Index].Value;
                spread.Cells[targetRow, suryo.Index].Value = spread.Cells[targetRow, suryo.Index].Value;
            }
        }
    }
}
