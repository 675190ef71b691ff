/*
 * Switches the estimate screen between the per-contractor view and the normal per-subject view.
 * ChangeToGyoushabetsuAsync first runs the save step, ChangeToGyoushabetsuBeforeAsync, and runs
 * the switch step only if that succeeds; the switch step turns exclusive mode off, loads column
 * headers, sets ShoriMode and the header, re-initialises the panel and hides three tabs.
 * ChangeToNormalAsync commits any open cell edit and saves. It then clears the exclusive flags,
 * closes the unit-price and quantity check windows, empties the tree and grid, reloads the
 * estimate by option code and shows the tabs again. Each step returns false on failure, and the
 * remaining steps do not run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        /// <summary>数量/単価の状態</summary>
        public enum SURYO_TANKA_KBN
        {
            SURYO,
            TANKA,
            EACH
        }

        /// <summary>ツリーのノードの状態</summary>
        public enum TREE_NODE
        {
            NONE,
            TOP,
            SECOND
        }

        /// <summary>
        /// 行者別表示に遷移する処理
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuAsync()
        {
            // 行者別移行の前処理
            if (await ChangeToGyoushabetsuBeforeAsync())
            {
                // 行者別表示に切り替える処理
                if (await ChangeToGyoushabetsuAfterAsync())
                {
                    // True only when both the save step and the switch step succeed.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 保存確認ダイアログ(ダイアログ表示あり)
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuBeforeAsync()
        {
            // 明細編集状態の場合、確認ダイアログを表示して、明細の変更内容を登録する
            if (this.Panel.IsHaitaOn)
            {
                // Saving runs only while the detail edit lock is held; otherwise nothing is saved
                // and the method returns true.
                if (!await Panel.SaveMitsumoriDataAsync())
                {
                    // A failed save stops the switch step from running, so the current view is
                    // kept.
                    return false;
                }
            }

            return true;
        }

        /// <summary>行者別表示に切り替える処理（後処理）</summary>
        private async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuAfterAsync()
        {
            // 排他モード解除
            Panel.BukenInfo.HAITA_MODE_KBN = (int)E010_MitsumoriCommon.HAITA_MODE.OFF;

            // Headers are fetched before the mode changes, so a null result aborts with exclusive
            // mode already off but ShoriMode and the header untouched.
            Panel.ColPatternHeaderList = await Panel.GetDispColHeaderAsync();
            if (Panel.ColPatternHeaderList == null)
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 行者別表示に切り替える
            this.freeFixedBorder();
            // ShoriMode is set before changeHeader and initControlAsync run.
            Panel.ShoriMode = E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU;
            this.changeHeader(E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU);

            if (!await Panel.initControlAsync())
            {
                // If initialisation fails, the mode and header have already been changed and the
                // tabs are left as they were.
                return false;
            }

            // 下見積ボタンを非表示にする
            Win.comShitamitsumoriTab.Visibility = System.Windows.Visibility.Collapsed;

            // The simulation and attribute tabs are hidden along with the pre-estimate tab, and
            // ChangeToNormalAsync makes the same three visible again.
            Win.comSimulationTab.Visibility = System.Windows.Visibility.Collapsed;

            Win.comAttributeTab.Visibility = System.Windows.Visibility.Collapsed;
            return true;
        }

        /// <summary>科目別表示に遷移する処理</summary>
        /// <param name="requestAutoKaragyo">空行作成を要求するかどうか</param>
        public async System.Threading.Tasks.Task<bool> ChangeToNormalAsync(bool requestAutoKaragyo)
        {
            var spread = this.Spread;
            // An open cell edit is committed to its row first, so the save that follows includes
            // it.
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            // 明細の変更内容を登録する
            if (!await Panel.SaveMitsumoriDataAsync())
            {
                // Nothing has been reset yet on a save failure, so the grid and mode stay as they
                // were.
                return false;
            }

            // 科目別表示に切り替える
            this.Panel.IsKamokuHaitaOn = false;
            this.Panel.BukenInfo.HAITA_MODE_KBN = (int)E010_MitsumoriCommon.HAITA_MODE.OFF;
            // 単価チェック画面が開いている場合は閉じる
            if (this.winTankaCheck != null)
            {
                // The reference is cleared even when the window is no longer loaded, so a closed
                // window is not reused later.
                if (this.winTankaCheck.IsLoaded)
                    this.winTankaCheck.Close();

                this.winTankaCheck = null;
            }
            // 過不足チェック画面が開いている場合は閉じる
            if (this.winSuryoCheck != null)
            {
                if (this.winSuryoCheck.IsLoaded)
                    this.winSuryoCheck.Close();

                this.winSuryoCheck = null;
            }
            this.freeFixedBorder();
            Panel.ShoriMode = E010_MitsumoriCommon.SHORI_MODE.NORMAL;
            this.changeHeader(E010_MitsumoriCommon.SHORI_MODE.NORMAL);

            // ツリー・SpreadGridを初期化する
            Tree.ItemsSource = null;
            // Data sources are detached before RowCount and Columns are reset, so the grid is
            // empty when the estimate is rebuilt.
            Spread.ItemsSource = null;

            Spread.RowCount = 0;
            Spread.Columns.Clear();

            // ヘッダーの表示項目を初期化する
            this.clearHeaderValue();

            // オプションに応じて見積を再表示する
            bool ret;
            // Only the garretia option takes the OP5 refresh, which is the only path that receives
            // requestAutoKaragyo.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
            {
                ret = await Panel.RefreshMitsumori_OP5(requestAutoKaragyo);
            }
            else
            {
                ret = await Panel.RefreshMitsumori();
            }

            if (!ret)
            {
                // On refresh failure the tree and grid stay cleared and the tabs are not made
                // visible.
                return false;
            }

            // The status path is reset only after a successful refresh.
            Win.ResetStatusPath();

            if (this.Panel.ViewModel.CmdKamokubetsuFunc != null)
            {
                // 科目別機能を実行する
                this.Panel.ViewModel.CmdKamokubetsuFunc.CanExecute(E010_MitsumoriCommon.KAMOKUBETSU_FUNC.TRANSITION);
            }

            // 下見積ボタンを表示する
            Win.comShitamitsumoriTab.Visibility = System.Windows.Visibility.Visible;

            Win.comSimulationTab.Visibility = System.Windows.Visibility.Visible;

            Win.comAttributeTab.Visibility = System.Windows.Visibility.Visible;
            return true;
        }
    }
}
