/*
 * Supports the estimate input window's detail grid and its Excel import and export. The copy
 * routine takes a value from the row above into the active cell, records undo data before and
 * after the change, and runs the grid update for the column. For five displayed numeric columns it
 * also copies the hidden value cell and formula cell behind them, then recalculates the row. The
 * two formula handlers keep an open text editor showing the formula. Excel import and export both
 * first call confirmSaveMitsumoriPanel and stop when it returns false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using SymetecSystem.Framework.Windows.Controls;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region イベント

        #region 上の行のセルをコピー

        ///<summary>
        /// 上の行のセル値をアクティブセルにコピーする
        ///</summary>
        ///<remarks></remarks>
        private async void spreadMitsumoriInitialize()
        {
            // sd and ActivePanel.spreadMeisho are the same grid and are used interchangeably
            // below.
            KSpreadGrid sd = ActivePanel.spreadMeisho;
            int activerow = ActivePanel.spreadMeisho.ActiveRowIndex;

            int activeColumn = ActivePanel.spreadMeisho.ActiveColumnIndex;
            // Row 0 has no row above it, and a negative index means no active row, so both cases
            // leave the grid unchanged.
            if (activerow <= 0)
            {
                // コピー不可
                return;
            }

            // With no active column, the comment column becomes the target, so the copy still has
            // a column to work on.
            if (activeColumn < 0)
            {
                activeColumn = ActivePanel.retsuMeisaiComment.Index;
            }
            // Row, column and cell locks are each checked, so a lock at any one of these levels
            // blocks the copy.
            if (sd.Rows[activerow].Locked == true
                || sd.Columns[activeColumn].Locked == true
                || sd.Cells[activerow, activeColumn].Locked == true)
            {
                // ロックされた行、列、セルは貼り付け不可
                return;
            }

            // undo用データ取得
            await ActivePanel.checkUndoRedoMidMeisaiSpread();

            // データを上の行からコピー
            ActivePanel.spreadMeisho.Cells[activerow, activeColumn].Value = ActivePanel.spreadMeisho.Cells[activerow - 1, activeColumn].Value;

            // Each of these displayed columns is backed by a value column and a formula column.
            // Copying only the displayed value would leave those two cells out of step with what
            // the user sees.
            if (activeColumn == ActivePanel.retsuMeisaiSu0Disp.Index ||
                activeColumn == ActivePanel.retsuMeisaiSu1Disp.Index ||
                activeColumn == ActivePanel.retsuKijunTNDisp.Index ||
                activeColumn == ActivePanel.retsuTeikaKgDisp.Index ||
                activeColumn == ActivePanel.retsuBugakari0Disp.Index)
            {
                // Each of the five branches below matches exactly one condition of the enclosing
                // if, so all four cells are assigned before they are used.
                Cell upcell = null;
                Cell upcell_shiki = null;
                Cell rowcell = null;
                Cell rowcell_shiki = null;

                if (activeColumn == ActivePanel.retsuMeisaiSu0Disp.Index)
                {
                    // The backing cells are addressed by column name rather than index, taking
                    // both the row above and the active row.
                    upcell = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuMeisaiSu0.Name];
                    upcell_shiki = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuMeisaiSuKeisanShiki0.Name];
                    rowcell = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuMeisaiSu0.Name];
                    rowcell_shiki = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuMeisaiSuKeisanShiki0.Name];
                }
                else if (activeColumn == ActivePanel.retsuMeisaiSu1Disp.Index)
                {
                    upcell = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuMeisaiSu1.Name];
                    upcell_shiki = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuKeisanShiki1.Name];
                    rowcell = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuMeisaiSu1.Name];
                    rowcell_shiki = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuKeisanShiki1.Name];
                }
                else if (activeColumn == ActivePanel.retsuKijunTNDisp.Index)
                {
                    upcell = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuKijunTN.Name];
                    upcell_shiki = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuKijunTNKeisanshiki.Name];
                    rowcell = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuKijunTN.Name];
                    rowcell_shiki = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuKijunTNKeisanshiki.Name];
                }
                else if (activeColumn == ActivePanel.retsuTeikaKgDisp.Index)
                {
                    upcell = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuTeikaKg.Name];
                    upcell_shiki = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuTeikaKgKeisanshiki.Name];
                    rowcell = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuTeikaKg.Name];
                    rowcell_shiki = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuTeikaKgKeisanshiki.Name];
                }
                else if (activeColumn == ActivePanel.retsuBugakari0Disp.Index)
                {
                    upcell = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuBugakari0.Name];
                    upcell_shiki = ActivePanel.spreadMeisho.Cells[activerow - 1, ActivePanel.retsuBugakariKeisanshiki.Name];
                    rowcell = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuBugakari0.Name];
                    rowcell_shiki = ActivePanel.spreadMeisho.Cells[activerow, ActivePanel.retsuBugakariKeisanshiki.Name];
                }

                // Both the value and the formula are copied, so the recalculation that follows
                // gives the same result as the row above.
                rowcell.Value = upcell.Value;
                rowcell_shiki.Value = upcell_shiki.Value;

                // 再計算
                ActivePanel.SetCellSpreadMeisho(activerow);

            }

            // 電工区分セルクリックの為、編集中フラグセット
            if (sd.Columns[activeColumn].Name == ActivePanel.retsuTeiKakeritsuCd.Name)
            {
                // The flag is set only for this column and only around spreadMeisaiUpdate, then
                // cleared again once the update finishes.
                ActivePanel.isCellEdit = true;
            }

            // セルを更新
            await spreadMeisaiUpdate(sd, sd.Columns[activeColumn].Name, activerow);

            if (sd.Columns[activeColumn].Name == ActivePanel.retsuTeiKakeritsuCd.Name)
            {
                ActivePanel.isCellEdit = false;
            }

            // undo用データ追加
            await ActivePanel.addUndoRedoMeisaiSpread();

        }

        #endregion

        #endregion

        #region メソッド

        #region 計算式(明細数)

        /// <summary>
        /// セルのチェンジイベント(明細数)
        /// </summary>
        /// <param name="name">セル列名</param>
        /// <param name="row">行</param>
        /// <param name="meisaiSuKeisaiShikiCell">明細数計算式Cell</param>
        /// <param name="meisaiSuDispCell">明細数表示Cell</param>
        private void ValueChangedMeisaiSu(string name, int row, Cell meisaiSuKeisaiShikiCell, Cell meisaiSuDispCell)
        {
            // The cast gives null when no editor is open or when the open editor is not a text
            // editor. Either case is handled as "editor not open".
            TextEditElement element = ActivePanel.spreadMeisho.EditElement as TextEditElement;

            // 計算式　記入あり
            if (!string.IsNullOrWhiteSpace(meisaiSuKeisaiShikiCell.Value as string))
            {
                // エディター開いてる
                if (element != null)
                {
                    // The editor shows the formula with a leading "=", so a stored formula "2*3"
                    // appears as "=2*3".
                    element.Text = "=" + (meisaiSuKeisaiShikiCell.Value as string);
                }
            }
            else
            {
                // エディター開いてる
                if (element != null)
                {
                    // With no formula, an open editor is cleared. Without an editor, the displayed
                    // quantity itself is cleared instead.
                    element.Text = null;
                }
                else
                {
                    // エディター開いてない
                    // 明細数をクリア
                    meisaiSuDispCell.Value = null;
                }
            }
            // 再計算
            ActivePanel.SetCellSpreadMeisho(name, row);
        }

        /// <summary>
        /// 編集ライフサイクル完了時(明細数)
        /// </summary>
        /// <param name="name">セル列名</param>
        /// <param name="row">行</param>
        /// <param name="meisaiSuKeisaiShikiCell">明細数計算式Cell</param>
        /// <param name="meisaiSuDispCell">明細数表示Cell</param>
        /// <param name="previousValue">以前の値</param>
        private void editingCompleteMeisaiSu(string name, int row, Cell meisaiSuKeisaiShikiCell, Cell meisaiSuDispCell, string previousValue)
        {
            // Same flow as ValueChangedMeisaiSu, except that when there is no formula and no
            // editor, the displayed cell goes back to previousValue instead of being cleared.
            TextEditElement element = ActivePanel.spreadMeisho.EditElement as TextEditElement;

            // 計算式　記入あり
            if (!string.IsNullOrWhiteSpace(meisaiSuKeisaiShikiCell.Value as string))
            {
                // エディター開いてる
                if (element != null)
                {
                    element.Text = "=" + (meisaiSuKeisaiShikiCell.Value as string);
                }
            }
            else
            {
                // エディター開いてる
                if (element != null)
                {
                    element.Text = null;
                }
                else
                {
                    // エディター開いてない
                    // 元の値に
                    meisaiSuDispCell.Value = previousValue;
                }
            }

            // 再計算
            ActivePanel.SetCellSpreadMeisho(name, row);
        }
        #endregion

        #region 見積エクセル取込
        ///<summary>
        /// 見積エクセル取込処理を実施する
        ///</summary>
        ///<remarks>常にtrueを返却する</remarks>
        private async Task<bool> OnExcelReuptakeInput()
        {
            // 入力チェック処理
            if (!await confirmSaveMitsumoriPanel())
            {
                // Returns true even when the save check stops the import, so the result does not
                // tell callers whether anything was imported.
                return true;
            }

            // エクセル見積取込
            var screen = new E130_002_ExcelReuptakeInput(this.ActivePanel)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            // ShowDialog blocks here until the import window closes, and its DialogResult decides
            // whether the screen reloads.
            screen.ShowDialog();
            // A null DialogResult is treated the same as false, so closing the window without a
            // result counts as a cancel.
            if (!(screen.DialogResult ?? false)) // 見積取込が中止された場合
            {
                return true;
            }

            try
            {
                // The screen is put into its high-load state for the reload. The finally block
                // restores it even if a refresh throws.
                ChangeScreenStateOnHighLoadProc(false);
                // ツリーを再表示
                if (ActivePanel.spreadMeisho.IsVisible)
                {
                    // When the detail grid is visible, the tree is refreshed first and then the
                    // grid is reloaded. Otherwise only the estimate itself is redisplayed.
                    await ActivePanel.RefreshTree();
                    // 見積再表示とスプレッドシートの状態更新
                    await ActivePanel.ReloadSpreadMeisaiAsync();
                }
                else
                {
                    // 見積再表示
                    await ActivePanel.RefreshMitsumori();
                }
            }
            finally
            {
                // Runs on both the success and failure paths, so the screen never stays in its
                // high-load state after an import.
                ChangeScreenStateOnHighLoadProc(true);
                // コマンド実行可否状態刷新
                CommandManager.InvalidateRequerySuggested();
            }
            return true;
        }
        #endregion

        #region 見積エクセル出力
        ///<summary>
        /// 見積エクセル出力処理を実施する
        ///</summary>
        ///<remarks>常にtrueを返却する</remarks>
        private async Task<bool> OnExcelReuptakeOutPut()
        {
            // 入力チェック処理
            if (await confirmSaveMitsumoriPanel())
            {
                // エクセル見積出力
                var screen = new E130_001_ExcelReuptakeOutPut(this.ActivePanel)
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                // The export window's DialogResult is not read, and the method returns true either
                // way.
                screen.ShowDialog();
            }
            // True is returned whether or not the save check passed, matching the import method.
            return true;
        }
        #endregion

        #endregion

        #region "パネルセーブ確認共通処理"

        /// <summary>
        /// 各パネルを切り替える際に、未保存の場合、確認ダイアログを表示し、
        /// </summary>
        /// <returns></returns>
        public async Task<bool> confirmSaveMitsumoriPanel()
        {
            // Delegates to the active panel's save. True lets import or export proceed, and false
            // stops them before any dialog opens.
            return await this.ActivePanel.SaveMitsumoriDataAsync();
        }
        #endregion
    }
}
