/*
 * Handles the detail spread of the estimate input window. Paste, key and selection events await
 * shared handlers on ActivePanel. Copy, cut and copy-from-above store the source range, the
 * clipboard text and the visible row and column counts on ActivePanel, and set the
 * isSpreadMeishoCut and selectedScope_zenMeisai fields, so a later paste can read them. The same
 * partial class also copies a value down one row in the simulation spread, switches the external
 * edit lock, trims strings to a byte limit, bolds linked header columns and builds the
 * overwrite-mode status text.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 単体見積入力画面
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 明細スプレッドのPaste後のイベント

        /// <summary>
        /// 明細スプレッドのPaste後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_ClipboardPasted(object sender, EventArgs e)
        {
            // pasteMeisai only starts after the panel's common paste step has finished, because
            // the handler awaits it first.
            await ActivePanel.setPasteMeishoCommon();
            pasteMeisai();
        }

        #endregion

        #region 明細スプレッドのShortcutKeyイベント
        /// <summary>
        /// 明細スプレッドのShortcutKeyイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            await ActivePanel.setPreviewKeyDownCommon(e);
        }

        /// <summary>
        /// 明細スプレッドのキーアップイベント
        /// </summary>
        private async void spreadMeisho_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // The sender is cast directly, so attaching this handler to a control that is not a
            // KSpreadGrid throws InvalidCastException.
            await ActivePanel.setKeyboardEventShoriCommon((GC_CLIENT_CUSTOM.KSpreadGrid)sender);
        }

        /// <summary>
        /// キーボードのイベント
        /// </summary>
        /// <param name="kSpread"></param>
        /// <returns></returns>
        private async Task KeyboardEventShori(GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            // Only awaits eventKeyDown for the given grid and adds nothing else.
            await eventKeyDown(kSpread);
        }
        #endregion //明細スプレッドのShortcutKeyイベント

        #region 明細スプレッドのコピー・カット

        /// <summary>
        /// 明細スプレッドのコピー・カット・上セル複写
        /// </summary>
        /// <param name="copyKbn">コピー区分</param>
        public void spreadMeisaiCut(E010_MitsumoriCommon.COPY_KBN copyKbn)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid meisho = ActivePanel.spreadMeisho;

            // Both counts are cleared on every call, so any branch that does not set them leaves
            // them null: copy with no selection, cut without exactly one range, and
            // copy-from-above.
            ActivePanel.VisibleColumnCountPrev = null;
            ActivePanel.VisibleRowCountPrev = null;

            switch (copyKbn)
            {
                case E010_MitsumoriCommon.COPY_KBN.COPY:
                    // Set even when nothing is selected, in which case it becomes null. Only the
                    // first range is used when several are selected.
                    selectedScope_zenMeisai = meisho.SelectedRanges.Count > 0 ? meisho.SelectedRanges[0] : null;
                    if (meisho.SelectedRanges.Count > 0)
                    {
                        ActivePanel.spreadMeishoSelPrev = meisho.SelectedRanges[0];
                        // This branch clears the plain selection range but leaves
                        // spreadMeishoSelRangeCut as it was.
                        ActivePanel.spreadMeishoSelRange = null;
                        // The grid's own Copy runs first. The next line then replaces the
                        // clipboard content with the GetClip text of the same range, so that text
                        // is what stays on the clipboard.
                        meisho.EditCommands.Copy.Execute(null);

                        CellRange copyRange = meisho.SelectedRanges[0];
                        Clipboard.SetDataObject(meisho.GetClip(copyRange.Row, copyRange.Column, copyRange.RowCount, copyRange.ColumnCount).ToString());
                        // The clipboard text is read back and kept on the panel as the reference
                        // copy text.
                        ActivePanel.spreadMeishoSelPrevCopyText = Clipboard.GetText();

                        //表示列数を保持
                        if (copyRange.RangeType == CellRangeType.All || copyRange.RangeType == CellRangeType.Rows)
                        {
                            // For whole-sheet or whole-row selections, Column and ColumnCount do
                            // not bound the copied columns, so every visible column is counted.
                            // Otherwise only the visible columns inside the range are counted.
                            // Example: Column 2 and ColumnCount 3 with column 3 hidden gives
                            // Skip(2).Take(3) over columns 2, 3 and 4, for a count of 2.
                            ActivePanel.VisibleColumnCountPrev = meisho.Columns.Count(x => x.IsVisible);
                        }
                        else
                        {
                            ActivePanel.VisibleColumnCountPrev = meisho.Columns.Skip(copyRange.Column).Take(copyRange.ColumnCount).Count(x => x.IsVisible);
                        }

                        //表示行数を保持
                        if (copyRange.RangeType == CellRangeType.All || copyRange.RangeType == CellRangeType.Columns)
                        {
                            // Same rule for rows: whole-sheet or whole-column selections count all
                            // visible rows, and other selections count the visible rows in
                            // Row..Row+RowCount-1.
                            ActivePanel.VisibleRowCountPrev = meisho.Rows.Count(x => x.IsVisible);
                        }
                        else
                        {
                            ActivePanel.VisibleRowCountPrev = meisho.Rows.Skip(copyRange.Row).Take(copyRange.RowCount).Count(x => x.IsVisible);
                        }

                        // Marks the clipboard content as a copy, not a cut.
                        isSpreadMeishoCut = false;
                    }
                    else
                    {
                        // Nothing is selected, so the stored cut range, previous selection and
                        // copy text are all reset.
                        ActivePanel.spreadMeishoSelRangeCut = null;
                        ActivePanel.spreadMeishoSelPrev = null;
                        ActivePanel.spreadMeishoSelPrevCopyText = string.Empty;
                    }
                    break;

                case E010_MitsumoriCommon.COPY_KBN.CUT:
                    // Cut accepts exactly one range. Zero or several ranges fall to the reset
                    // branch.
                    if (meisho.SelectedRanges.Count == 1)
                    {
                        // Unlike copy, the range goes into spreadMeishoSelRangeCut, and
                        // spreadMeishoSelPrev is cleared at the end of this branch. Cut does not
                        // touch selectedScope_zenMeisai or spreadMeishoSelRange.
                        ActivePanel.spreadMeishoSelRangeCut = meisho.SelectedRanges[0];
                        meisho.EditCommands.Copy.Execute(null);
                        isSpreadMeishoCut = true;

                        CellRange cutRange = meisho.SelectedRanges[0];
                        // As in copy, the GetClip text of the range overwrites what the Copy
                        // command put on the clipboard.
                        Clipboard.SetDataObject(meisho.GetClip(cutRange.Row, cutRange.Column, cutRange.RowCount, cutRange.ColumnCount).ToString());
                        ActivePanel.spreadMeishoSelPrevCopyText = Clipboard.GetText();

                        //表示列数を保持
                        if (cutRange.RangeType == CellRangeType.All || cutRange.RangeType == CellRangeType.Rows)
                        {
                            // Same visible-column counting as in copy: all visible columns for
                            // whole-sheet or whole-row ranges, otherwise only those inside the
                            // range.
                            ActivePanel.VisibleColumnCountPrev = meisho.Columns.Count(x => x.IsVisible);
                        }
                        else
                        {
                            ActivePanel.VisibleColumnCountPrev = meisho.Columns.Skip(cutRange.Column).Take(cutRange.ColumnCount).Count(x => x.IsVisible);
                        }

                        //表示行数を保持
                        if (cutRange.RangeType == CellRangeType.All || cutRange.RangeType == CellRangeType.Columns)
                        {
                            // Same visible-row counting as in copy.
                            ActivePanel.VisibleRowCountPrev = meisho.Rows.Count(x => x.IsVisible);
                        }
                        else
                        {
                            ActivePanel.VisibleRowCountPrev = meisho.Rows.Skip(cutRange.Row).Take(cutRange.RowCount).Count(x => x.IsVisible);
                        }

                        // Records the UCHIWAKE_NO of the current tree node at cut time, together
                        // with the cut range.
                        ActivePanel.spreadMeisaiCutUchiwakeNo = ActivePanel.CurrentNode.Tree.UCHIWAKE_NO;
                        ActivePanel.spreadMeishoSelPrev = null;
                    }
                    else
                    {
                        // No single range is selected, so the cut state is reset the same way as
                        // in copy.
                        ActivePanel.spreadMeishoSelRangeCut = null;
                        ActivePanel.spreadMeishoSelPrev = null;
                        ActivePanel.spreadMeishoSelPrevCopyText = string.Empty;
                    }
                    break;

                case E010_MitsumoriCommon.COPY_KBN.UP_CELL_COPY:
                    // A selection is required, and its first range must not start at row 0,
                    // because there is no row above to copy from.
                    if (meisho.SelectedRanges.Count > 0 && meisho.SelectedRanges[0].Row != 0)
                    {
                        ActivePanel.spreadMeishoSelPrev = meisho.SelectedRanges[0];
                        // One cell directly above the top-left cell of the selection. Example: a
                        // selection starting at row 5, column 3 gives CellRange(4, 3, 1, 1). Only
                        // this single cell is copied, however wide the selection is.
                        CellRange upperCell = new CellRange(meisho.SelectedRanges[0].Row - 1, meisho.SelectedRanges[0].Column, 1, 1);
                        // The copied range, as a copy records it, so a paste into the night-work column unlocks its cell.
                        selectedScope_zenMeisai = upperCell;
                        ActivePanel.spreadMeishoSelRange = null;

                        //上のセルをコピーして元の選択範囲に戻す
                        meisho.Select(upperCell, SelectionType.New);
                        // Unlike the copy branch, the Copy command's clipboard content is kept as
                        // is, because GetClip is not applied here.
                        meisho.EditCommands.Copy.Execute(null);
                        ActivePanel.spreadMeishoSelPrevCopyText = Clipboard.GetText();
                        // Restores the user's original selection before the paste runs.
                        meisho.Select(ActivePanel.spreadMeishoSelPrev, SelectionType.New);

                        isSpreadMeishoCut = false;
                        // spreadMeisaiPaste runs with the original selection active again and
                        // isSpreadMeishoCut false.
                        spreadMeisaiPaste();
                    }
                    else
                    {
                        // No usable selection, or the selection starts on the first row, so the
                        // stored copy and cut state is reset.
                        ActivePanel.spreadMeishoSelRangeCut = null;
                        ActivePanel.spreadMeishoSelPrev = null;
                        ActivePanel.spreadMeishoSelPrevCopyText = string.Empty;
                    }
                    break;
            }
        }

        #endregion 明細スプレッドのコピー・カット

        #region シミュレーション実行画面のスプレッドイベント処理

        private async void spreadMeisho_SelectionChanged(object sender, EventArgs e)
        {
            // Passes the sender through to the panel's shared selection handler.
            await ActivePanel.spreadMeisho_SelectionChangedCommon(sender);
        }
        #endregion //シミュレーション実行画面のスプレッドイベント処理

        #region 上セル複写 明細
        /// <summary>
        /// 上セル複写 明細
        /// </summary>
        public async void cellUpperPasteMeisai()
        {
            // Awaits the panel's shared copy-from-above routine for the detail spread.
            await ActivePanel.cellUpperPasteMeisaiCom();
        }

        #endregion

        #region 上セル複写 シミュレーション
        /// <summary>
        /// Copies the value of the cell directly above the active cell of the simulation spread
        /// into the active cell. Only that one cell changes.
        /// </summary>
        public void cellUpperPasteSimulation(E010_MitsumoriCommon.SIMILATION_FUNC selectFunc)
        {
            // 先頭行では複写しない
            int rowIndex = ActivePanel.simulationSpread.ActiveRowIndex;
            int columnIndex = ActivePanel.simulationSpread.ActiveColumnIndex;
            if (rowIndex > 0)
            {
                // The copy is skipped when the row, the column or the cell itself has Locked set
                // to true.
                if (ActivePanel.simulationSpread.Rows[rowIndex].Locked != true && ActivePanel.simulationSpread.Columns[columnIndex].Locked != true && ActivePanel.simulationSpread.Cells[rowIndex, columnIndex].Locked != true)
                {
                    // The value is assigned as is, with no conversion or validation.
                    ActivePanel.simulationSpread.Cells[rowIndex, columnIndex].Value = ActivePanel.simulationSpread.Cells[rowIndex - 1, columnIndex].Value;

                    // Only the SOGAKU function re-enables the execute button after the copied
                    // edit.
                    if (selectFunc == E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU)
                        this.ComSimExecuste.IsEnabled = true;
                }
            }
        }

        #endregion 上セル複写 シミュレーション

        #region 交付建物/外部を編集可能に切替

        /// <summary>
        /// 交付建物/外部を編集可能に切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void escGaibuTorikomiEdit_Click(object sender, RoutedEventArgs e)
        {
            // The button caption follows the new IsGaibuEdit state, using the ON caption when
            // editing is allowed and the OFF caption otherwise.
            if (this.MitViewModel.IsGaibuEdit == true)
            {
                this.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Display.BTN_GAIBU_LOCK_ON);
            }
            else
            {
                this.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Display.BTN_GAIBU_LOCK_OFF);
            }

            // When the detail spread is visible, the tanka column's cell selectability is
            // refreshed before the lock is toggled. Otherwise only the lock on the other spread is
            // switched.
            if (this.ActivePanel.spreadMeisho.IsVisible)
            {

                //アクティブなパネルのスプレッド明細単価列のセル選択可能制御
                this.ActivePanel.SetEnableSpreadMeishoTankaCell();
                if (this.MitViewModel.IsGaibuEdit == true)
                {
                    // ロック解除    
                    this.ActivePanel.spreadGaibuEditLock(false);
                     
                }
                else
                {
                    //ロック状態
                    this.ActivePanel.spreadGaibuEditLock(true);
                }

               // Focus goes back to the detail spread after the lock change.
               this.ActivePanel.spreadMeisho.Focus();   //アクティブセルを移動 
            }


            else
            {
                // 交付建物
                if (this.MitViewModel.IsGaibuEdit == true)
                {
                    // ロック解除
                    this.ActivePanel.spreadGaibuEditLock(false);
                }
                else
                {
                    //ロック状態
                    this.ActivePanel.spreadGaibuEditLock(true);
                }
                // Focus goes back to the spread on this path.
                this.ActivePanel.spread.Focus();

            }           
        }

        #endregion 交付建物/外部を編集可能に切替

        #region 文字列-バイトの文字数制限

        /// <summary>
        /// 文字列-バイトの文字数制限
        /// </summary>
        /// <param name="input"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private static string LimitByteLength(string input, Int32 maxLength)
        {
            // Keeps the longest prefix whose byte count in Encoding.Default stays within
            // maxLength, and stops at the first character that would exceed it. Each prefix is
            // recounted from the start. Example with maxLength 5, where あ and い each take two
            // bytes: "abあい" counts 1, 2, 4, then 6, so the result is "abあ". A null input throws.
            return new string(input
                .TakeWhile((c, i) => Encoding.Default.GetByteCount(input.Substring(0, i + 1)) <= maxLength)
                .ToArray());
        }

        #endregion 文字列-バイトの文字数制限

        /// <summary>
        /// 単位連動・備考連動の時ヘッダーを太字にします
        /// </summary>
        public void setTaniBikoHeaderFontWeight()
        {
            App app = (App)Application.Current;
            // Headers change only when SystemType is 0 and the option code is GAIBU. Otherwise
            // nothing is touched.
            if (app.SystemType == 0)
            {
                if (app.OptionCode == ClientConstant.OPT_CODE.GAIBU)
                {
                    foreach (var column in this.ActivePanel.Spread.Columns)
                    {
                        DObjMitsumoriColumnHeader col1 = null;
                        // Column header details are looked up by column name, and the switch runs
                        // on their ItemName. Columns with any other ItemName are left unchanged.
                        col1 = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);
                        switch (col1.ItemName)
                        {
                            // The unit column's header is bold and the button caption ends in ON
                            // while unit linkage is on. Otherwise the header is normal weight and
                            // the caption ends in OFF.
                            case "TANI_NM":
                                if (this.MitViewModel.IsTaniRendo)
                                {
                                    this.MitViewModel.BtnTaniRendo = Display.TXT_TANI_RENDO + Display.TXT_ON;
                                    this.ActivePanel.spread.ColumnHeader[0, column.Index].FontWeight = FontWeights.Bold;
                                }
                                else
                                {
                                    this.MitViewModel.BtnTaniRendo = Display.TXT_TANI_RENDO + Display.TXT_OFF;
                                    this.ActivePanel.spread.ColumnHeader[0, column.Index].FontWeight = FontWeights.Normal;
                                }
                                break;
                            // Both remark columns follow the single IsBikoRendo flag and share one
                            // button caption.
                            case "MEISAI_BIKO":
                            case "UCHIWAKE_BIKO":
                                if (this.MitViewModel.IsBikoRendo)
                                {
                                    this.MitViewModel.BtnBikoRendo = Display.TXT_BIKO_RENDO + Display.TXT_ON;
                                    this.ActivePanel.spread.ColumnHeader[0, column.Index].FontWeight = FontWeights.Bold;
                                }
                                else
                                {
                                    this.MitViewModel.BtnBikoRendo = Display.TXT_BIKO_RENDO + Display.TXT_OFF;
                                    this.ActivePanel.spread.ColumnHeader[0, column.Index].FontWeight = FontWeights.Normal;
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ステータスパネルの更新文言
        /// </summary>
        private void setStatusUwagaki() {

            // Only SystemType 1 can show the insert indicator. On that path the sum label gets 10
            // units of right padding while it is shown and none otherwise.
            if (this.SystemType == 1) {

                if (this.MitViewModel.IsBuzaiInsertOnOff) {
                    this.statusSumValue.Padding = new Thickness(0, 0, 10, 0);
                    this.MitViewModel.BuzaiInsertVisible = Visibility.Visible;
                } else {
                    this.statusSumValue.Padding = new Thickness(0);
                    this.MitViewModel.BuzaiInsertVisible = Visibility.Collapsed;
                }
            } else {
                this.MitViewModel.BuzaiInsertVisible = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// ステータスパネルの更新文言
        /// </summary>
        public void SetStatusUwagaki()
        {
            if (this.SystemType == 1)
            {
                // For SystemType 1 the insert indicator is always shown here, whatever
                // IsBuzaiInsertOnOff holds.
                this.MitViewModel.BuzaiInsertVisible = Visibility.Visible;
                string value = string.Empty;
                string comment1 = string.Empty;
                string comment2 = string.Empty;

                int updateMode = this.MitViewModel.SelectedUwagakiMode;

                // The mode picks the caption shown after the status label. A mode value outside
                // the four cases leaves it empty.
                switch (updateMode)
                {
                    case (int)ClientConstant.UWAGAKI_OPTION_CODE.CHANGE:
                        value = this.MitViewModel.BtnUpdateAuto;
                        break;
                    case (int)ClientConstant.UWAGAKI_OPTION_CODE.ADD:
                        value = this.MitViewModel.BtnUpdateManual;
                        break;
                    case (int)ClientConstant.UWAGAKI_OPTION_CODE.HIDE:
                        value = this.MitViewModel.BtnUpdateHide;
                        break;
                    case (int)ClientConstant.UWAGAKI_OPTION_CODE.KAIJO:
                        value = Display.TXT_OFF;
                        break;
                }

                comment1 = string.Empty;
                // In KAIJO (off) mode the text is black with no mode comment. Every other mode
                // turns it red and takes the comment for IsBuzaiUpdateMode 0 to 4. Other values,
                // or a null ActivePanel, leave the comment empty.
                if (this.MitViewModel.SelectedUwagakiMode == (int)ClientConstant.UWAGAKI_OPTION_CODE.KAIJO)
                {
                    comment1 = string.Empty;
                    this.statusUwagakiMode.Foreground = new SolidColorBrush(Colors.Black);

                }
                else
                {
                    this.statusUwagakiMode.Foreground = new SolidColorBrush(Colors.Red);

                    if (this.ActivePanel != null)
                    {
                        switch (this.MitViewModel.IsBuzaiUpdateMode)
                        {
                            case 0:
                                comment1 = this.MitViewModel.BtnBuzaiUpdate1_Comment;
                                break;
                            case 1:
                                comment1 = this.MitViewModel.BtnBuzaiUpdate2_Comment;
                                break;
                            case 2:
                                comment1 = this.MitViewModel.BtnBuzaiUpdate3_Comment;
                                break;
                            case 3:
                                comment1 = this.MitViewModel.BtnBuzaiUpdate4_Comment;
                                break;
                            case 4:
                                comment1 = this.MitViewModel.BtnBuzaiUpdate5_Comment;
                                break;
                        }
                    }
                }

                comment2 = string.Empty;
                if (updateMode == (int)ClientConstant.UWAGAKI_OPTION_CODE.HIDE)
                {

                    // True only when all ten listed hide flags are on and HIDE_FLG_GAIBU is off.
                    // Any other combination falls to the optional text.
                    bool selectedAll = Settings.Default.HIDE_FLG_MOTOZUMORI && Settings.Default.HIDE_FLG_TEISHUTSU && Settings.Default.HIDE_FLG_YOBI1 && Settings.Default.HIDE_FLG_YOBI2 && Settings.Default.HIDE_FLG_YOBI3 && Settings.Default.HIDE_FLG_YOBI4 && Settings.Default.HIDE_FLG_YOBI5 && Settings.Default.HIDE_FLG_YOBI6 && Settings.Default.HIDE_FLG_YOBI7 && Settings.Default.HIDE_FLG_YOBI8 && !Settings.Default.HIDE_FLG_GAIBU;

                    if (selectedAll)
                    {
                        // The option code chooses between the KYORYOKU and GAIBU wording of the
                        // same message.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KYORYOKU)
                        {
                            comment2 = Display.TXT_NON_KYORYOKU;
                        }
                        else
                        {
                            comment2 = Display.TXT_NON_GAIBU;
                        }
                    }
                    else
                    {
                        comment2 = Display.TXT_OPTIONAL;
                    }
                }


                string statusText = Display.TXT_BUZAI_UWAGAKI_STATUS_FORMAT;
                // Whichever comments are non-empty follow the caption, separated by full-width
                // spaces. When both are empty, the text ends with one full-width space after the
                // caption.
                if (string.IsNullOrEmpty(comment1))
                {
                    this.statusUwagakiMode.Content = string.Format("{0}{1}　{2}", statusText, value, comment2);

                }
                else if (string.IsNullOrEmpty(comment2))
                {
                    this.statusUwagakiMode.Content = string.Format("{0}{1}　{2}", statusText, value, comment1);
                }
                else
                {
                    this.statusUwagakiMode.Content = string.Format("{0}{1}　{2}　{3}", statusText, value, comment1, comment2);
                }

            }
            else
            {
                // Any system type other than 1 hides the insert indicator and leaves the status
                // text unchanged.
                this.MitViewModel.BuzaiInsertVisible = Visibility.Collapsed;
            }
        }

    }

}
