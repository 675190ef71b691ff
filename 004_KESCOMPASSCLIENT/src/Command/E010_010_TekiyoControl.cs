/*
 * Enables inserting or deleting a TEKIYO row on the estimate window's active panel. The active
 * cell must sit in the TEKIYO_NM column with an accepted MototeiKbn, on a row that passes the
 * panel's checks. CanExecute walks panel state, an application setting, the spread's selection and
 * the active row's data, returning false at the first failing test. Execute then resets undo state
 * and dispatches on CONTROL_KBN to InsertTekiyo or DeleteTekiyo.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_TekiyoControl : ICommand
    {
        // 親ウインドウ
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_TekiyoControl(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        #region ICommand メンバ

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Only a CONTROL_KBN parameter is accepted; null or any other type disables both
            // operations.
            if (!(parameter is CONTROL_KBN))
            {
                return false;
            }
            var panel = Win.ActivePanel;
            if (panel == null)
            {
                return false;
            }
            var spread = panel.Spread;
            // Refused while spreadMeisho is visible, and whenever the panel is disabled, not
            // CanEdit, or changing its tree.
            if (panel.spreadMeisho.IsVisible)
            {
                return false;
            }
            if (!(panel.IsEnabled && panel.CanEdit && !panel.IsTreeChanging))
            {
                return false;
            }
            // For MEISAI data the command stays disabled until the panel's asynchronous read
            // finishes.
            if (panel.DataKbn == DATA_KBN.MEISAI && panel.IsAsyncReadProcessing())
            {
                return false;
            }

            if (panel.ViewModel.ViewType == 0)
            {
                return false;
            }

            // 新規追加時も追加出来ないようにする
            if (Properties.Settings.Default.LOCK_TEKIYO) return false;

            // The LOCK_TEKIYO setting is checked just before this. The selection must then be one
            // cell range in a single column: an empty selection, a non-cell range, or a range two
            // or more columns wide is refused.
            if (spread.SelectedRanges.Count == 0)
            {
                return false;
            }
            var range = spread.SelectedRanges[0];
            if (range.RangeType != GrapeCity.Windows.SpreadGrid.CellRangeType.Cell)
            {
                return false;
            }
            if (range.ColumnCount > 1)
            {
                return false;
            }
            if (spread.ActiveCell == null) return false;
            // Only TEKIYO_NM qualifies, and only with MototeiKbn 90, 91, 92 or 93; the empty block
            // lets those four through and any other value returns false.
            DObjMitsumoriColumnHeader item = GetColumnHeaderInfo(spread.ActiveCell.Position.ColumnName);
            switch (item.ItemName)
            {
                case "TEKIYO_NM":
                    if (item.MototeiKbn == 90 ||
                        item.MototeiKbn == 91 ||
                        item.MototeiKbn == 92 ||
                        item.MototeiKbn == 93
                        )
                    { }
                    else
                    {
                        return false;
                    }
                    if (Win.ActivePanel.CanDoTekiyoControl(item.MototeiKbn) == false)
                    {// カレントの行が空行の場合は編集させない
                        return false;
                    }
                    // The active row's Tag holds its view object; a KanriRowState of "N" refuses
                    // the command before the row data is looked up.
                    var spreadView = ((GrapeCity.Windows.SpreadGrid.SpreadBand)Win.ActivePanel.Spread.ActiveRow).Tag as VmSpreadViewBase;
                    string str = spreadView.KanriRowState;

                    switch (str)
                    {
                        case "N":
                            return false;// 新規追加の保護を優先する
                        default:
                            // A missing main view for the active row index, or a UCHIWAKE or
                            // MEISAI row whose KARAGYO_FLG is set, disables the command; other
                            // data kinds skip the flag and end as true.
                            VmSpreadViewBase viewBase = panel.DataControl.GetMainViewByRowIdx(spread, spread.ActiveRowIndex, true);
                            if (viewBase == null) return false;
                            switch (panel.DataKbn)
                            {
                                case DATA_KBN.UCHIWAKE:
                                    var uchiwakeData = (VmUchiwakeView)viewBase;
                                    if (uchiwakeData.UchiwakeKihon.KARAGYO_FLG == true)
                                    {
                                        return false;
                                    }
                                    break;
                                case DATA_KBN.MEISAI:
                                    var meisaiData = (VmMeisaiView)viewBase;
                                    if (meisaiData.MeisaiKihon.KARAGYO_FLG == true)
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            break;
                    }
                    return true;
                default:
                    return false;
            }
        }

        public void Execute(object parameter)
        {
            // アンドゥリドゥ対応
            Win.ActivePanel.InitUndo();

            // Undo state is reset first, so a CONTROL_KBN other than INSERT or DELETE only resets
            // it and changes nothing else.
            CONTROL_KBN opKbn = (CONTROL_KBN)parameter;
            switch (opKbn)
            {
                case CONTROL_KBN.INSERT:
                    Win.ActivePanel.InsertTekiyo();
                    break;
                case CONTROL_KBN.DELETE:
                    Win.ActivePanel.DeleteTekiyo();
                    break;
            }
        }

        #endregion
    }
}
