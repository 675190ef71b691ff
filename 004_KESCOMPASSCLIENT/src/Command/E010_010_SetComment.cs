/*
 * Applies a comment category and optional colour to the selected rows of the active panel, or
 * picks one of three stored colours. The parameter is parsed as an int. The values 2, 5 and 8 open
 * a colour dialog and store the choice in Color1, Color2 or Color3. Every other value sets comment
 * 1, 2 or 3 on the selected rows, either with no colour or with the matching stored colour. When
 * the main grid is visible, its selection is mapped to main views. Otherwise the spreadMeisho
 * selection is turned into row spans. An undo entry is recorded only if some row changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_SetComment : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_SetComment(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (Win.ActivePanel.IsEnabled == false || Win.ActivePanel.CanEdit == false || Win.ActivePanel.IsTreeChanging == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ActivePanelのコメント列にコメント値を設定する
        /// </summary>
        /// <param name="parameter">swich</param>
        public async void Execute(object parameter)
        {
            bool changed = false;
            // コメントがColor系
            int activeComent = int.Parse(parameter.ToString());
            // These three values only choose a colour. No rows are touched and no undo entry is
            // made.
            if (activeComent == 2 || activeComent == 5 || activeComent == 8)
            {
                // The dialog is created on first use and kept on the window, so later calls reuse
                // the same instance.
                if (Win.colorDialog == null)
                {
                    Win.colorDialog = new KColorDialog();
                }
                if (Win.colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // The colour is stored as an ARGB int in the view model, which later calls with
                // parameter 1, 4 or 7 read back.
                int iTest = Win.colorDialog.ColorARGB;
                var mBrushWork = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(iTest));

                if (activeComent == 2) { Win.MitViewModel.Color1 = iTest; }
                else if (activeComent == 5) { Win.MitViewModel.Color2 = iTest; }
                else { Win.MitViewModel.Color3 = iTest; }

                return;
            }

            // 複数行対応のため全ての明細に対し処理する
            List<KeyValuePair<int, int>> rowIndexlist = new List<KeyValuePair<int, int>>();
            IEnumerable<CellRange> selectedRanges;
            if (((System.Windows.UIElement)Win.ActivePanel.spread).IsVisible == true)
            {
                selectedRanges = ((GcSpreadGrid)Win.ActivePanel.Spread).SelectedRanges;
            }
            else
            {
                // Each Row or Column range becomes a (start row, row count) pair. For example,
                // Row=3 with RowCount=2 gives (3, 2), and the loop below then visits rows 3 and 4.
                selectedRanges = ((GcSpreadGrid)Win.ActivePanel.spreadMeisho).SelectedRanges;
                int rowCount = 0;
                int curRowIndex = 0;
                foreach (CellRange selectedRange in selectedRanges)
                {
                    switch (selectedRange.RangeType)
                    {
                        case CellRangeType.Row:
                            rowCount = selectedRange.RowCount;
                            curRowIndex = selectedRange.Row;
                            rowIndexlist.Add(new KeyValuePair<int, int>(curRowIndex, rowCount));
                            break;
                        case CellRangeType.Range:
                            // A Range selection is treated as every row of spreadMeisho, from row
                            // 0 to RowCount.
                            rowCount = ((GcSpreadGrid)Win.ActivePanel.spreadMeisho).RowCount;
                            curRowIndex = 0;
                            rowIndexlist.Add(new KeyValuePair<int, int>(curRowIndex, rowCount));
                            break;
                        case CellRangeType.Column:
                            rowCount = selectedRange.RowCount;
                            curRowIndex = selectedRange.Row;
                            rowIndexlist.Add(new KeyValuePair<int, int>(curRowIndex, rowCount));
                            break;
                        // Cell ranges add no span, so a selection made only of cells changes no
                        // rows in this view.
                        case CellRangeType.Cell:
                            break;
                    }
                }
            }
            var mainViewDic = Win.ActivePanel.DataControl.GetMainViewByRanges(Win.ActivePanel.Spread, selectedRanges, false);
            COMMENT_KBN commentKbn;
            int? colorData;
            // Mapping: 0, 3 and 6 set comments 1, 2 and 3 with no colour. 1 and 4 set comments 1
            // and 2 with Color1 and Color2. The final else handles 7 and any other value as
            // comment 3 with Color3.
            if (int.Parse(parameter.ToString()) == 0)
            {
                commentKbn = COMMENT_KBN.COMMENT_1;
                colorData = null;
            }
            else if (int.Parse(parameter.ToString()) == 1)
            {
                commentKbn = COMMENT_KBN.COMMENT_1;
                colorData = Win.MitViewModel.Color1;
            }
            else if (int.Parse(parameter.ToString()) == 3)
            {
                commentKbn = COMMENT_KBN.COMMENT_2;
                colorData = null;
            }
            else if (int.Parse(parameter.ToString()) == 4)
            {
                commentKbn = COMMENT_KBN.COMMENT_2;
                colorData = Win.MitViewModel.Color2;
            }
            else if (int.Parse(parameter.ToString()) == 6)
            {
                commentKbn = COMMENT_KBN.COMMENT_3;
                colorData = null;
            }
            else
            {
                commentKbn = COMMENT_KBN.COMMENT_3;
                colorData = Win.MitViewModel.Color3;
            }

            if (((System.Windows.UIElement)Win.ActivePanel.spread).IsVisible == true)
            {
                // Each dictionary key is passed to SetCommentColor as the row index.
                foreach (KeyValuePair<int, VmSpreadViewBase> mainView in mainViewDic)
                {
                    if (Win.ActivePanel.SetCommentColor(mainView.Key, commentKbn, colorData) == true)
                    {
                        changed = true;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<int, int> rowlindex in rowIndexlist)
                {
                    // The loop runs from the span's start up to, but not including, start plus
                    // count.
                    for (int i = rowlindex.Key; i < (rowlindex.Key + rowlindex.Value); i++)
                    {
                        // Rows that are hidden in spreadMeisho are skipped, so filtered-out rows
                        // keep their comment.
                        if (((GcSpreadGrid)Win.ActivePanel.spreadMeisho).Rows[i].IsVisible)
                        {
                            if (Win.ActivePanel.SetCommentColor(i, commentKbn, colorData) == true)
                            {
                                changed = true;
                            }
                        }
                    }
                }
            }

            // An undo entry is recorded only if at least one SetCommentColor call reported a
            // change.
            if (changed == true)
            {
                // When spreadMeisho is visible, the change is recorded through
                // addUndoRedoMeisaiSpread. Otherwise the panel's PushUndo is used.
                if (((System.Windows.UIElement)Win.ActivePanel.spreadMeisho).IsVisible == true)
                {
                    await Win.ActivePanel.addUndoRedoMeisaiSpread();
                }
                else
                {
                    Win.ActivePanel.PushUndo(true);
                }
            }
        }
    }
}
