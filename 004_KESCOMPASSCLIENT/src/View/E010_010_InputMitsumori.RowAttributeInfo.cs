/*
 * Opens a modal row-attribute dialog for the active row of the active panel's spread and saves
 * what the user accepts. rowAttributeInfoExecute fills a VmRowAttribute from the row's main view,
 * choosing the UCHIWAKE or MEISAI path by the panel's DataKbn. If the dialog returns true, it
 * hands the attribute and the dialog's view model to SetRowAttributeAsync. After a successful save
 * it calls renewRibbonRow, which recolors the row through RenewRowZokusei and refreshes the
 * ribbon's row flags. Last, it redraws the spread design only when the row's attribute kind moves
 * to or from 2.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_見積入力画面
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region 行属性情報表示

        /// <summary>
        /// 行属性情報表示
        /// </summary>
        private async void rowAttributeInfoExecute()
        {
            // The panel is captured once, so the finally block re-enables this same panel and its
            // tree.
            var panel = ActivePanel;
            var grid = panel.Spread;
            try
            {
                // 属性画面表示中はパネルとツリーを操作不可にする
                panel.IsEnabled = false;
                // Both stay disabled until the finally block runs, which happens on every early
                // return, on a cancelled dialog and on an exception.
                panel.Tree.IsEnabled = false;

                // 行属性を収集
                var attr = new VmRowAttribute
                {
                    BukenSetei = panel.BukenInitData.BukenSetei.First(),
                    CanEdit = panel.CanEdit
                };

                // アクティブ行を取得
                int rowIdx = grid.ActiveRowIndex;

                // If DataKbn matches neither case, the dialog still opens with only BukenSetei and
                // CanEdit set.
                switch (panel.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // 内訳の場合

                        // 内訳メイン情報取得
                        VmUchiwakeView uMain = panel.DataControl.GetUMainViewByRowIdx(grid, 
                                                            rowIdx, false);
                        // No main view for the active row means no dialog; the finally block still
                        // restores the panel.
                        if (uMain == null) { return; }

                        // 内訳をセット
                        attr.UchiwakeInf = uMain.UchiwakeKihon;
                        // The detail entries are sorted by key so the list has a fixed order; for
                        // example, keys 3, 1, 2 give the values for 1, 2, 3.
                        attr.UchiwakeDetail = uMain.UchiwakeDetail
                            .OrderBy(A => A.Key)
                            .Select(A => A.Value)
                            .ToList();

                        // 会データのチェックを行う
                        attr.HasKaiData = panel.MitsumoriCalc.HasKaiUchiwake(
                            attr.UchiwakeInf);
                        // A null result stops the whole action without a dialog, while true and
                        // false both go on.
                        if (!attr.HasKaiData.HasValue) { return; }
                        foreach (UdtIOUchiwakeDetail uchiwake
                            in attr.UchiwakeDetail)
                        {
                            // A null flag counts as false. The loop stops at the first true flag,
                            // and if no flag is true, HaijoData is not assigned here.
                            if (uchiwake.HAIJO_FLG ?? false)
                            {
                                // 1件でも除外対象設定のある明細がある場合は、見積り全体にtrueをセットし処理を終える
                                attr.HaijoData = true;
                                break;
                            }
                        }

                        // 属性区分取得
                        attr.ZokuseiKbn = uMain.UchiwakeZokuseiKeiKbn;
                        // The break ends this case so control does not fall through to MEISAI.
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        // 明細の場合

                        // 明細メイン情報取得
                        VmMeisaiView mMain = panel.DataControl.GetMMainViewByRowIdx(grid, 
                                                                  rowIdx, false);
                        // This is the same early exit as on the UCHIWAKE path, here for a row with
                        // no MEISAI main view.
                        if (mMain == null) { return; }

                        // 明細をセット
                        attr.MeisaiInf = mMain.MeisaiKihon;
                        attr.MeisaiDetail = mMain.MeisaiDetail
                            .OrderBy(A => A.Key)
                            .Select(A => A.Value)
                            .ToList();

                        // 会データのチェックを行う
                        attr.HasKaiData = panel.MitsumoriCalc.HasKaiMeisai(
                            attr.MeisaiInf);
                        // The same check as on the UCHIWAKE path: null aborts, true or false
                        // continues.
                        if (!attr.HasKaiData.HasValue) { return; }
                        foreach (UdtIOMeisaiDetail meisai in attr.MeisaiDetail)
                        {
                            // As in the UCHIWAKE loop, one true HAIJO_FLG is enough and scanning
                            // stops there.
                            if (meisai.HAIJO_FLG ?? false)
                            {
                                // 1件でも除外対象設定のある明細がある場合は、見積り全体にtrueをセットし処理を終える
                                attr.HaijoData = true;
                                break;
                            }
                        }

                        // 属性区分取得
                        attr.ZokuseiKbn = mMain.MeisaiZokuseiKeiKbn;
                        break;
                }

                // 行属性画面起動
                E010_140_RowAttribute rowDlgWin
                    = new E010_140_RowAttribute(this.ActivePanel)
                    {
                        Owner = this,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                // The collected attributes are passed into the dialog, and its result is compared
                // with true below, so any other result counts as a cancel.
                var dlgResult = rowDlgWin.ShowDialog(attr);

                if (dlgResult != true) { return; }
                // If the save reports false, the ribbon refresh and the design redraw are both
                // skipped.
                if (!await panel.SetRowAttributeAsync(attr, rowDlgWin.ViewModel)) { return; }
                renewRibbonRow();

                // 属性区分が 2 へ、または 2 から変更された場合のみ罫線を再描画する
                switch (panel.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // A redraw happens when exactly one side is 2. Tracing the values in attr
                        // against those in the dialog view model: 1 to 2 redraws, 2 to 0 redraws,
                        // and 2 to 2 or 1 to 3 skips the costly redesign.
                        if ((attr.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 2
                            && rowDlgWin.ViewModel.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2)
                            || (attr.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2
                            && rowDlgWin.ViewModel.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 2))
                        {
                            ActivePanel.SetSpreadDesign();
                        }
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        // This is the same crossing test on MEISAI_ZOKUSEI_KBN: one side must be 2
                        // and the other not.
                        if ((attr.MeisaiInf.MEISAI_ZOKUSEI_KBN != 2
                            && rowDlgWin.ViewModel.MeisaiInf.MEISAI_ZOKUSEI_KBN == 2)
                           || (attr.MeisaiInf.MEISAI_ZOKUSEI_KBN == 2
                           && rowDlgWin.ViewModel.MeisaiInf.MEISAI_ZOKUSEI_KBN != 2))
                        {
                            ActivePanel.SetSpreadDesign();
                        }
                        break;
                }
            }
            finally
            {
                panel.IsEnabled = true;
                panel.Tree.IsEnabled = true;
            }
        }
        #endregion

    

        /// <summary>
        /// Brings the ribbon's row toggles in line with the active cell after a change. Without an
        /// active cell, every row toggle is cleared.
        /// </summary>
        private void renewRibbonRow()
        {
            if (this.ActivePanel.Spread.ActiveCell == null)
            {
                // リボンボタン制御
                this.MitViewModel.IsRowMeisai = false;
                this.MitViewModel.IsRowCommentC = false;
                this.MitViewModel.IsRowCommentP = false;
                this.MitViewModel.IsRowShoKei = false;
                this.MitViewModel.IsRowChuKei = false;
                this.MitViewModel.IsRowDaiKei = false;
                this.MitViewModel.IsRowSankoKei = false;
                this.MitViewModel.IsRowShohizei = false;
                this.MitViewModel.IsRowRelationOff = false;
                this.MitViewModel.IsRowKaiPage = false;
                this.MitViewModel.IsRowNoNumber = false;

                // 行委託表示制御
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.S:
                        this.MitViewModel.IsRowShoshoKei = false;
                        this.MitViewModel.IsRowKei = false;
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        this.MitViewModel.IsRowSoKei = false;
                        break;
                    case ClientConstant.OPT_CODE.B:
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        break;
                    default:
                        this.MitViewModel.IsRowShoshoKei = false;
                        this.MitViewModel.IsRowKei = false;
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        this.MitViewModel.IsRowSoKei = false;
                        break;
                }
            }
            else
            {
                // Only the row color and four toggles are recomputed here. IsRowMeisai, the
                // comment toggles, the total toggles and the rest keep their previous values.
                var rowIdx = this.ActivePanel.Spread.ActiveCell.Position.Row;
                //セルの背景色
                this.RenewRowZokusei(rowIdx);
                // リボンボタン制御
                this.MitViewModel.IsRowShohizei = this.ActivePanel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOHIZEI);
                this.MitViewModel.IsRowRelationOff = this.ActivePanel.DataControl.IsRowRelationOff(rowIdx);
                this.MitViewModel.IsRowKaiPage = this.ActivePanel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_PAGE);
                this.MitViewModel.IsRowNoNumber = this.ActivePanel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NO_NUMBER);
            }
        }

        /// <summary>
        /// 行の属性に応じてセルの背景色を更新する
        /// </summary>
        /// <param name="rowIdx">行</param>
        public void RenewRowZokusei(int rowIdx)
        {
            // The color comes from the active panel's SetRowColor, so the row index must be valid
            // for that panel's spread.
            this.ActivePanel.SetRowColor(rowIdx);
        }
    }
}
