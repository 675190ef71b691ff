/*
 * Handles key presses in a KSpreadGrid in two stages that share state on ActivePanel.
 * KeyboardEventShori runs first: it resets per-key flags and saves the selection while setting
 * isDelPressed on Delete. It sends Ctrl+X and Ctrl+C to spreadMeisaiCut, and reformats the
 * check-list column's numeric text when a period, a digit-range key or Ctrl+Left/Right arrives
 * during editing. KeyboardEventShori2 then handles Delete: it clears cells, resets related columns
 * on rows that have a detail number when settings allow, and clears isDelPressed so the next
 * Delete is accepted.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_KBL_LIB;
using Newtonsoft.Json;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///     E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region private メソッド

        /// <summary>
        ///     グリッドのキーボードイベントの共通処理
        /// </summary>
        private async void KeyboardEventShori(object sender, KeyEventArgs e)
        {
            // Reset on every key and set again only for F2 further down, so the flag describes the
            // current key press alone.
            this.isEditWithoutChar = false;
            // The sender is cast directly, so this handler only works when attached to a
            // KSpreadGrid. Only the first selected range is remembered; with no selection it stays
            // null, and a later Delete then saves a null range.
            var gcSpreadGrid = (KSpreadGrid)sender;
            CellRange selRange = null;
            if (gcSpreadGrid.SelectedRanges.Count > 0)
            {
                selRange = gcSpreadGrid.SelectedRanges[0];
            }
            else
            {
                selRange = null;
            }
            // The decimal flag is cleared first and set again only by the period keys below. A
            // stale true from an earlier key would otherwise trigger the reformatting block.
            this.ActivePanel.isDecimalKeyPressed = false;
            // The Delete branch has three outcomes: swallow the key when editing is not allowed,
            // swallow it while a previous Delete is still pending, or, when no cell editor is
            // open, prepare for KeyboardEventShori2. With an open editor none of these apply and
            // the key reaches the editor unchanged.
            if (e.Key == Key.Delete)
            {
                //仮登録時は、編集しない
                if (!this.ActivePanel.CanEdit)
                {
                    e.Handled = true;
                }
                else if (this.ActivePanel.isDelPressed)
                {
                    e.Handled = true;
                }
                else if (this.ActivePanel.spreadMeisho.EditElement == null)
                {
                    // The undo/redo check is awaited before the selection is saved and
                    // isDelPressed is set. Those fields are only written after it completes.
                    await this.ActivePanel.checkUndoRedoMidMeisaiSpread();
                    // KeyboardEventShori2 only processes its column reset when this saved range is
                    // not null.
                    this.ActivePanel.spreadMeishoSelRange = selRange;
                    this.isSpreadMeishoCut = false;
                    this.ActivePanel.isDelPressed = true;
                }
            }
            else if (e.Key == Key.X && (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                                        Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                if (!this.ActivePanel.isCellEdit)
                {
                    // A cell or row-header selection is cut through spreadMeisaiCut and the key is
                    // marked handled, so the grid does not run its own cut as well.
                    if (this.ActivePanel.spreadMeisho.SelectedRanges != null
                        && this.ActivePanel.spreadMeisho.SelectedRanges.Any()
                        && (this.ActivePanel.spreadMeisho.SelectedRanges.First().RangeType ==
                            CellRangeType.Cells
                            ||
                            this.ActivePanel.spreadMeisho.SelectedRanges.First().RangeType ==
                            CellRangeType.RowHeader))
                    {
                        this.spreadMeisaiCut(E010_MitsumoriCommon.COPY_KBN.CUT);
                        e.Handled = true;
                    }
                    else if (this.ActivePanel.spreadMeisho.SelectedRanges != null
                        && this.ActivePanel.spreadMeisho.SelectedRanges.Any()
                        && this.ActivePanel.spreadMeisho.SelectedRanges.First().RangeType ==
                        CellRangeType.ColumnHeader)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (e.Key == Key.C && (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                                        Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                // Unlike cut, copy does not set Handled, so the key still continues to the grid
                // after spreadMeisaiCut runs.
                this.spreadMeisaiCut(E010_MitsumoriCommon.COPY_KBN.COPY);
            }
            else if (e.Key == Key.D && (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                                        Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                //Ctrl+D では選択範囲を保持する
            }
            else if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
            {
                // Only records the press; the check-list column block below uses it and clears it
                // again.
                this.ActivePanel.isDecimalKeyPressed = true;
            }
            else
            {
                // Any key not caught above drops the saved Delete selection. Ctrl+D and the period
                // keys are the exceptions, as are Ctrl+X and Ctrl+C.
                this.ActivePanel.spreadMeishoSelRange = null;
            }
            
            if (e.Key == Key.F2)
            {
                this.isEditWithoutChar = true;
            }
            //チェックリスト列が編集中の場合
            if (gcSpreadGrid.ActiveCellPosition.ColumnName == this.ActivePanel.retsuBugakari0Disp.Name
                && this.ActivePanel.spreadMeisho.EditElement != null)
            {
                // The editor is cast with as and used without a check, so this block expects a
                // TextEditElement.
                var txt = this.ActivePanel.spreadMeisho.EditElement as TextEditElement;
                var firstChar = (txt.Text ?? string.Empty).FirstOrDefault();
                var isFormula = firstChar == '=';

                if (isFormula == false)
                {
                    var decVal = 0.0;
                    var txtVal = (txt.Text ?? string.Empty).Trim();
                    if (this.ActivePanel.isDecimalKeyPressed)
                    {
                        //auto append numberic after point point
                        if (txtVal == "" || (double.TryParse(txtVal, out decVal) &&
                                             txtVal.Count(x => x == '.') < 2)) //問題なくパース出来る and 小数点は１つ以下
                        {
                            // Example: 1234.5 becomes "1,234.5000", and empty text becomes
                            // "0.0000".
                            txt.Text = decVal.ToString("###,###,###,##0.0000"); //format txt
                            // Walks the formatted text and puts the caret just after the point.
                            // For "1,234.5000" the counter reaches 6 on the '.', so the caret sits
                            // before the first decimal digit. For "0.0000" it lands at 2.
                            var tempChar = 0;
                            foreach (var c in txt.Text)
                            {
                                if (c == '.')
                                {
                                    tempChar++;
                                    txt.CaretIndex = tempChar;
                                    break;
                                }

                                tempChar++;
                            }
                            // Marking the key handled stops the typed period from being inserted a
                            // second time, since the text already contains one.
                            e.Handled = true;
                        }
                        // Cleared whether or not the text was reformatted, so the next key starts
                        // without the flag.
                        this.ActivePanel.isDecimalKeyPressed = false;
                    }
                    else
                    {
                        // Only key codes 34 through 43 inclusive trigger this. For empty text the
                        // editor gets ".0000" with the caret at 0, so the typed character is
                        // inserted in front of the point.
                        if (txtVal == "" && 34 <= (int) e.Key && (int) e.Key <= 43)
                        {
                            txt.Text = ".0000"; //format txt
                            txt.CaretIndex = 0;
                        }
                        else if (double.TryParse(txtVal, out decVal) && 34 <= (int) e.Key && (int) e.Key <= 43)
                        {
                            var caretIndex = txt.CaretIndex;
                        }
                    }
                }
            }
            
            // Ctrl+Left and Ctrl+Right are mapped through getAssignDataKey to an action name. Only
            // "MOVE_LEFT" and "MOVE_RIGHT" are acted on, and only for the check-list column while
            // numEditElem is set and the active cell is editing.
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                    Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    var editAction = this.ActivePanel.getAssignDataKey(e.Key, Keyboard.Modifiers);
                    var kSpread = (KSpreadGrid) sender;
                    var activeCell = kSpread.ActiveCell;
                    //数量単価
                    if (gcSpreadGrid.ActiveCellPosition.ColumnName == this.ActivePanel.retsuBugakari0Disp.Name)
                    {
                        int caretIndex = 0;
                        if (activeCell.IsEditing && this.numEditElem != null)
                        {
                            if (editAction == "MOVE_LEFT") //左ボタンを押したとき
                            {
                                // An empty numeric editor is formatted as zero. The text
                                // is formatted again before the caret moves, so the caret jumps
                                // across the full four-decimal text.
                                this.numEditElem.Text =
                                    this.numEditElem.Value.GetValueOrDefault().ToString("###,###,###,##0.0000"); //format txt
                                // The loop sets CaretIndex once per character, counting down from
                                // Length - 1. It finishes at 0, so the caret ends at the start of
                                // the text. For "0.0000" it steps from 5 down to 0.
                                caretIndex = this.numEditElem.Text.Length;
                                int strByte = caretIndex - 1;
                                foreach (var c in this.numEditElem.Text)
                                {
                                    this.numEditElem.CaretIndex = strByte;
                                    strByte--;
                                }

                                // The key is handled and the method returns, so the grid does not
                                // also move the active cell.
                                e.Handled = true;
                                return;
                            }

                            if (editAction == "MOVE_RIGHT") //右ボタンを押したとき
                            {
                                // A null Value is formatted as 0, giving "0.0000", exactly as in
                                // the left case.
                                this.numEditElem.Text =
                                    this.numEditElem.Value.GetValueOrDefault().ToString("###,###,###,##0.0000"); //format txt
                                caretIndex = this.numEditElem.Text.Length;
                                // Counting up from 1 for each character ends at the text length,
                                // placing the caret at the end. For "0.0000" the last index set is
                                // 6.
                                int strByte = 1;
                                foreach (var c in this.numEditElem.Text)
                                {
                                    this.numEditElem.CaretIndex = strByte;
                                    strByte++;
                                }

                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    
                }
            }
        }
        /// <summary>
        /// Second stage of Delete, reading the selection and the isDelPressed flag that
        /// KeyboardEventShori left on ActivePanel. Without that earlier Delete branch,
        /// spreadMeishoSelRange is null and only the plain clear runs.
        /// </summary>
        private async void KeyboardEventShori2(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // The grid's Clear command runs only when no cell editor is open. During editing,
                // Delete acts on the editor text instead.
                if (this.ActivePanel.spreadMeisho.EditElement == null)
                    this.ActivePanel.spreadMeisho.EditCommands.Clear.Execute(null);

                if (this.ActivePanel.spreadMeishoSelRange != null)
                {
                    var kSpread2 = (KSpreadGrid) sender;
                    var isEdit = false;
                    // isEdit comes from one of two settings. The TORRAVIO variant is read when the
                    // application's option code is ESCOMSGS and its system type is 1; otherwise
                    // the plain setting is read. In both cases this window's own SystemType must
                    // also be 1.
                    if (((App) Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESCOMSGS &&
                        ((App) Application.Current).SystemType == 1)
                    {
                        if (this.SystemType == 1 &&
                            Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                        {
                            isEdit = true;
                        }
                    }
                    else
                    {
                        if (this.SystemType == 1 &&
                            Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                        {
                            isEdit = true;
                        }
                    }

                    if (isEdit)
                    {
                        // Every selected range is scanned column by column. Only columns named
                        // like retsuTeiKakeritsuCd lead to a reset of the rows in that range.
                        foreach (var cellRange in kSpread2.SelectedRanges)
                        {
                            for (int col = cellRange.Column;
                                col < cellRange.Column + cellRange.ColumnCount;
                                col++)
                            {
                                if (kSpread2.Columns[col].Name == this.ActivePanel.retsuTeiKakeritsuCd.Name)
                                {
                                    for (int row = cellRange.Row;
                                        row < cellRange.Row + cellRange.RowCount;
                                        row++)
                                    {
                                        /*明細№に値がセットされているときのみ*/
                                        if (this.ActivePanel.spreadMeisho.Cells[row, this.ActivePanel.retsuMeisaiNo.Index]
                                            .Value != null)
                                        {
                                            // Clears the retsuMeishoCd and retsuTekiyoCd codes,
                                            // then both comment values with their color values.
                                            // Both comment cells get a white background,
                                            // retsuMeisaiShubetsuKbn is set to 0, and all ten
                                            // retsuHenkoKbn columns are set to null.
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                this.ActivePanel.retsuMeishoCd.Index].Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                this.ActivePanel.retsuTekiyoCd.Index].Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiComment.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiCommentColor.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiComment.Index]
                                                .Background = Brushes.White;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiComment2.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiCommentColor2.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuMeisaiComment2.Index]
                                                .Background = Brushes.White;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                this.ActivePanel.retsuMeisaiShubetsuKbn.Index].Value = 0;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn1.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn2.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn3.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn4.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn5.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn6.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn7.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn8.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn9.Index]
                                                .Value = null;
                                            this.ActivePanel.spreadMeisho.Cells[row,
                                                    this.ActivePanel.retsuHenkoKbn10.Index]
                                                .Value = null;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Awaited only when a saved Delete selection exists, after the column reset
                    // has finished.
                    await this.KeyboardEventShori(kSpread2);
                }

                // Reset even when no selection was saved, so KeyboardEventShori accepts the next
                // Delete instead of swallowing it.
                this.ActivePanel.isDelPressed = false;
            }

        }
    }
    #endregion
}
