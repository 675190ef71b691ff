/*
 * Handles three parts of the E010_010_InputMitsumori window: panel start-up, preparing the cell
 * editor in spreadMeisho, and reordering spreadMeisho rows by drag. initPanelTaskAsync marks one
 * E010_MitsumoriPanel active, then runs the buzai selection setup and the panel initialisation in
 * order, stopping at the first failure. spreadMeisho_EditElementShowing reads ActivePanel and the
 * flags isDecimalKeyPressed and isEditWithoutChar. It uses them to decide whether a cell editor
 * shows a formula, a reformatted number or multiline text. spreadMeisho_RowCollectionChanged
 * passes row moves to dragRowSpreadMeishoAsync, which either applies the move to
 * meisaiUndoRedo.spreadMeisaiDb and renumbers DISP_NO, or has the grid move undone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// Runs the setup steps in a fixed order and returns false as soon as one fails, so later
        /// steps only run on a panel whose earlier steps succeeded.
        /// </summary>
        private async Task<Boolean> initPanelTaskAsync(E010_MitsumoriPanel panel)
        {
            this.setIsActive(panel);

            Boolean success = true;
            success = await this.createBuzaiSelect(panel);
            if (!success)
            {
                return false;
            }
            // Runs only after createBuzaiSelect has succeeded, so WinBuzaiSelect has been prepared
            // by then.
            setBuzaiPanel(panel);

            success = await this.initPanebAsync(panel);
            if (!success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// OpenPaneAsync is not awaited here, so initPanebAsync in the caller can start before the
        /// pane has finished opening.
        /// </summary>
        private void setBuzaiPanel(E010_MitsumoriPanel panel)
        {
            //部材選択モーダルにUserControlをセットする。
            panel.WinBuzaiSelect.OpenPaneAsync(panel.BukenInfo, panel);
        }


        /// <summary>
        /// Clears IsActive on every PanelList entry that does not equal the argument. The final
        /// assignment leaves the given panel active even if the loop also cleared it.
        /// </summary>
        private void setIsActive(E010_MitsumoriPanel panel)
        {
            foreach (var mitsumoriPanel in
                    PanelList.Where(p => !p.Equals((panel)))
                    )
            {
                (mitsumoriPanel.Panel as E010_MitsumoriPanel).IsActive = false;
            }
            panel.IsActive = true;
        }

        /// <summary>
        /// Runs when the grid is about to show a cell editor. The column of the active cell decides
        /// how the editor text and caret are prepared. The finally block resets isEditWithoutChar
        /// on every exit, including the early returns, so the flag covers one edit only.
        /// </summary>
        private void spreadMeisho_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            try
            {
                GcSpreadGrid spread = (KSpreadGrid)sender;

                var validateTxtInput = false;

                // Bugakari0Disp is handled here only when a decimal key started the edit.
                // Otherwise the same column falls into the formula branch below.
                if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuBugakari0Disp.Index && ActivePanel.isDecimalKeyPressed)
                {
                    var editor = e.EditElement as TextEditElement;
                    this.numEditElem = null;
                    if (editor != null && this.ActivePanel.isDecimalKeyPressed)
                    {
                        double num = 0;

                        var value = editor.Text.Trim();
                        // Accepts a lone "." or a parseable number with at most one dot. A lone
                        // "." leaves num at 0, so "." becomes "0.0000".
                        var validUpdate = (value == "." || double.TryParse(value, out num)) && value.Count(x => x == '.') < 2;

                        //append deciimal value here without + and "."
                        if (validUpdate)
                        {
                            // Always shows four decimals and puts the caret just after the dot.
                            // For example, "12" becomes "12.0000": the dot is at index 2, the loop
                            // counts to 3, and the caret goes to 3.
                            editor.Text = num.ToString("###,###,###,##0.0000");
                            int positionDecimal = 0;

                            foreach (char c in editor.Text)
                            {
                                if (c == '.')
                                {
                                    positionDecimal++;
                                    editor.CaretIndex = positionDecimal;
                                    break;
                                }
                                else
                                {
                                    positionDecimal++;
                                }
                            }
                        }

                        // Cleared after use so the next editor for this cell is not reformatted
                        // again.
                        this.ActivePanel.isDecimalKeyPressed = false;

                        return;
                    }
                    else if(editor != null)
                    {
                        // With no decimal key involved, the caret simply goes to the end of the
                        // existing text.
                        editor.CaretIndex = (editor.Text ?? string.Empty).Length;

                        this.ActivePanel.isDecimalKeyPressed = false;

                        return;
                    }
                }
                else if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiSu0Disp.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiSu1Disp.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiTN0.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiTN1.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuBugakari0Disp.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuTeikaKgDisp.Index
                    || spread.ActiveCellPosition.Column == this.ActivePanel.retsuKijunTNDisp.Index)
                {
                    // For each numeric column, cell is set to its hidden companion column holding
                    // a stored formula. Its Value decides below whether the editor shows that
                    // formula.
                    Cell cell = null;
                    string keisanShiki;
                    string result;

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiSu0Disp.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiSuKeisanShiki0.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiSu0.Name].Text;
                        result = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiSu0Disp.Index].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiSu1Disp.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuKeisanShiki1.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiSu1.Name].Text;
                        result = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiSu1Disp.Index].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuBugakari0Disp.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuBugakariKeisanshiki.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuBugakari0.Name].Text;
                        result = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuBugakari0Disp.Name].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuTeikaKgDisp.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuTeikaKgKeisanshiki.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuTeikaKg.Name].Text;
                        result = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuTeikaKgDisp.Name].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuKijunTNDisp.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuKijunTNKeisanshiki.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuTeikaKg.Name].Text;
                        result = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuKijunTNDisp.Name].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiTN0.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiTN0.Name].Text;
                    }

                    if (spread.ActiveCellPosition.Column == this.ActivePanel.retsuMeisaiTN1.Index)
                    {
                        cell = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuTNMeisaiKeisanShiki1.Name];
                        keisanShiki = spread.Cells[spread.ActiveRowIndex, this.ActivePanel.retsuMeisaiTN1.Name].Text;
                    }

                    var editor = e.EditElement as TextEditElement;

                    // A stored formula exists. When isEditWithoutChar is set, the editor shows the
                    // formula with a leading "=" so the formula itself is edited; otherwise the
                    // typed text is only trimmed.
                    if (cell.Value != null)
                    {
                        if (this.isEditWithoutChar)
                        {
                            editor.Text = "=" + cell.Value;
                        }
                        else
                        {
                            editor.Text = editor.Text.Trim();
                        }

                        if (editor != null)
                        {
                            editor.CaretIndex = (editor.Text ?? string.Empty).Length;
                        }
                    }
                    else
                    {
                        // No formula: the text is parsed with the same rule as the decimal-key
                        // branch above.
                        double num = 0;

                        var value = editor.Text.Trim();
                        var validUpdate = (value == "." || double.TryParse(value, out num)) && value.Count(x => x == '.') < 2;

                        //append deciimal value here without + and "."
                        if (validUpdate)
                        {
                            if (this.ActivePanel.isDecimalKeyPressed || spread.ActiveCellPosition.Column == this.ActivePanel.retsuBugakari0Disp.Index)
                            {
                                // Shows up to four decimals, dropping trailing zeros. "12.50"
                                // becomes "12.5" and the caret goes to 3, after the dot, then the
                                // method returns. "12" becomes "12", which has no dot, so no caret
                                // is set and the method continues to the column switch.
                                editor.Text = num.ToString("###,###,###,##0.####");
                                int positionDecimal = 0;

                                foreach (char c in editor.Text)
                                {
                                    if (c == '.')
                                    {
                                        positionDecimal++;
                                        editor.CaretIndex = positionDecimal;
                                        return;
                                    }
                                    else
                                    {
                                        positionDecimal++;
                                    }
                                }
                            }
                        }
                    }
                }

                validateTxtInput = true;

                var rowIndex = spread.ActiveCellPosition.Row;
                var colIndex = spread.ActiveCellPosition.Column;
                var colNmOld = spread.ActiveCellPosition.ColumnName;

                // Text columns get a multiline editor. Any column name not listed here leaves the
                // editor as it is.
                switch (colNmOld)
                {
                    case "UCHIWAKE_NM":
                    case "UCHIWAKE_BIKO":
                    case "MEISAI_NM":
                    case "MEISAI_BIKO":
                    case "UCHIWAKE_COMMENT":
                    case "UCHIWAKE_COMMENT_2":
                    case "MEISAI_COMMENT":
                    case "MEISAI_COMMENT_2":
                    case "TEKIYO_NM":
                        if (validateTxtInput)
                        {
                            // A column using NumberCellType keeps its own numeric editor and is
                            // not switched to multiline.
                            if (spread.ActiveColumn.CellType is NumberCellType) { return; }
                            TextEditElement element = (TextEditElement)e.EditElement;
                            element.CaretIndex = element.Text.Length;
                            element.AcceptsReturn = true;
                            element.Multiline = true;

                            //MaxLength値をデフォルト(=Integer.MaxValue)で設定し
                            //Edit画面の行数により、MaxLineCountを可変的に設定
                            element.MaxLength = int.MaxValue;
                            // TEKIYO_NM gets MaxLineCount 0, and its editor is kept in
                            // kikakuTxtElement for use elsewhere in the class.
                            if (colNmOld == "TEKIYO_NM")
                            {
                                element.MaxLineCount = 0;

                                this.kikakuTxtElement = element;
                            }
                            else
                            {
                                string[] meisaiArr = null;
                                // Only takes effect when the Name of the retsuMeisaiBiko or
                                // retsuMeisaiBiko1 column equals one of the case labels above.
                                if (colNmOld == this.ActivePanel.retsuMeisaiBiko.Name || colNmOld == this.ActivePanel.retsuMeisaiBiko1.Name)
                                {
                                    var txt = String.Empty;
                                    int maxLineCnt = 2;
                                    var rowOrder = 0;
                                    // Walks ItemsSource counting every item, including those with
                                    // a null TEKIYO_NM_0, so rowOrder matches the item's position
                                    // against the active row index.
                                    foreach (UdtReadMeisaiAll m in ActivePanel.spreadMeisho.ItemsSource)
                                    {
                                        if (m.TEKIYO_NM_0 != null)
                                        {
                                            if (rowOrder == spread.ActiveCellPosition.Row)
                                            {
                                                txt = m.TEKIYO_NM_0.Replace("\r\n", "\n");
                                                // Line count is taken after CRLF is turned into LF.
                                                // "a\r\nb\nc" gives 3 lines and MaxLineCount 4; a
                                                // single line keeps the default 2. A null
                                                // TEKIYO_NM_0 on the active row leaves MaxLineCount
                                                // unchanged.
                                                meisaiArr = txt.Split(new string[] { "\n" }, StringSplitOptions.None);
                                                if (meisaiArr.Count() > 1)
                                                {
                                                    maxLineCnt = meisaiArr.Count() + 1;
                                                }
                                                element.MaxLineCount = maxLineCnt;
                                            }
                                        }

                                        rowOrder++;
                                    }
                                }
                            }

                        }
                        break;
                }

                return;
            }
            finally
            {
                this.isEditWithoutChar = false;
            }
        }

        /// <summary>
        /// Only Move actions are handled; any other row collection change is ignored.
        /// </summary>
        private void spreadMeisho_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case CollectionChangedAction.Move:
                    var success = this.dragRowSpreadMeishoAsync(e.NewStartingIndex, e.OldStartingIndex, e.Count);

                    if (!success)
                    {
                        // The handler is detached while the rows are moved back, so the reverse
                        // move does not re-enter this method. It is then re-attached and the
                        // restored rows are selected as whole rows.
                        this.ActivePanel.spreadMeisho.RowCollectionChanged -= new EventHandler<GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs>(this.spreadMeisho_RowCollectionChanged);
                        this.ActivePanel.spreadMeisho.Rows.Move(e.NewStartingIndex, e.OldStartingIndex, e.Count);
                        this.ActivePanel.spreadMeisho.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(this.spreadMeisho_RowCollectionChanged);

                        CellRange range = new CellRange(e.OldStartingIndex, -1, e.Count, -1);
                        this.ActivePanel.spreadMeisho.Select(range, GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                    }

                    break;
            }
        }

        /// <summary>
        /// Applies a grid row move to spreadMeisaiDb and returns false when the move is refused, so
        /// the caller can undo it. When newIdx is 0, none of the checks, moves or renumbering run,
        /// and only the undo/redo update below happens.
        /// </summary>
        private Boolean dragRowSpreadMeishoAsync(int newIdx, int oldIdx, int cnt)
        {
            var meisai = this.ActivePanel.meisaiUndoRedo.spreadMeisaiDb;

            UdtReadMeisaiAll moveItem = meisai[oldIdx];
            var strMoveRange = meisai.Skip(oldIdx).Take(cnt);

            if (newIdx > 0)
            {
                UdtReadMeisaiAll anchorItem = meisai[newIdx - 1];

                // 見積書の末尾行以外にドロップしようとする
                if (strMoveRange.Any(x => x.MEISAI_NO == null))
                {
                    MessageBox.Show(this, Message.IE010_070, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);

                    return false;
                }

                // Refused while any row is hidden or the meisai sort is on, because grid positions
                // would then not line up with spreadMeisaiDb positions.
                if (this.ActivePanel.spreadMeisho.Rows.Any(x => x.IsVisible == false) || this.ActivePanel.isMeisaiSortOn)
                {
                    MessageBox.Show(this, Message.IE010_071, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);

                    return false;
                }


                //入替対象の項目と行先の項目の内訳番号が異なる
                if ((moveItem.UCHIWAKE_NO != anchorItem.UCHIWAKE_NO))
                {
                    MessageBox.Show(this, Message.IE010_072, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                    return false;
                }

                for (int i = 0; i < cnt; i++)
                {
                    // A downward move goes last item first, an upward move first item first, so no
                    // step shifts an item still waiting to move. Example: oldIdx 2, newIdx 5, cnt
                    // 2 gives Move(3,6), then Move(2,5).
                    int j = (oldIdx < newIdx) ? cnt - 1 - i : i;
                    meisai.Move(oldIdx + j, newIdx + j);
                }

                var _DISP_NO = 1;
                // Renumbers, in TREE_DISP_NO_PATH order, every row with a MEISAI_NO in the moved
                // item's UCHIWAKE_NO, starting at 1. Each renumbered row is flagged "U" for
                // update.
                IEnumerator<UdtReadMeisaiAll> _enume = meisai.Where<UdtReadMeisaiAll>(a => a.MEISAI_NO != null && moveItem.UCHIWAKE_NO == a.UCHIWAKE_NO).OrderBy(a => a.TREE_DISP_NO_PATH).GetEnumerator();
                while (_enume.MoveNext())
                {
                    _enume.Current.DISP_NO = _DISP_NO++;
                    _enume.Current.UPDATE_CD = "U";
                }
            }

            //更新区分で編集されたかをチェック
            //編集されたら正として表示
            this.ActivePanel.meisaiUndoRedo.UpdateFlg = 0;
            // Records the resulting state as a new undo/redo step after UpdateFlg is cleared.
            this.ActivePanel.addUndoRedoMeisaiSpread();

            return true;
        }
    }
}
