/*
 * Moves the spread grid's active cell upward to a chosen earlier row in the same column of the
 * estimate panel. The method first commits any pending edit. It then takes the base rows from
 * DataControl, keyed by grid row index, and picks a target row from the view type, the option code
 * and the active column's item name. Comment-like columns step up one grid row through the
 * spread's own MoveUp command. Other columns jump to the nearest earlier base row, some only among
 * rows whose KanriRowEdaban is 1. The cell is selected and scrolled into view only when a
 * different row carrying a VmSpreadViewBase was found.
 */
using K_ESCOMPASS_CLIENT.View;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_CUSTOM;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Grid = System.Windows.Controls.Grid;
using SYMETEC_CLIENT_CUSTOM;


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using RadioButton = System.Windows.Controls.RadioButton;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        public Model.E010_MitsumoriDataControl DataControl { get; set; }
        
        private void moveCellTatePrev()
        {
            KSpreadGrid sp = spread;

            int rowIdx = sp.ActiveCell.Position.Row;//現在の行
            int colIdx = sp.ActiveCell.Position.Column;//現在の列
            string colName = sp.ActiveCell.Position.ColumnName;//現在の列名

            //編集中ならコミットする
            if (sp.ActiveCell.IsEditing)
            {
                // Committing first stores the edited value before the active cell moves, whether
                // by MoveUp below or by Select at the end.
                sp.EditCommands.CommitCellEdit.Execute(null);
            }

            var baseRows = DataControl.GetBaseMainViewAll(sp, true, true);
            // The first entry is only a starting value; every branch of the switch below replaces
            // it.
            KeyValuePair<int, VmSpreadViewBase> prevBaseRow = baseRows.First();

            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader colInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(sp.ActiveCell.Position.ColumnName);
            switch (ViewModel.ViewType)
            {
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE:
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.MEISAI:
                    if (((App)(Application.Current)).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESCOMPASS)
                    {
                        if (ViewModel.ViewType == (int)Model.E010_MitsumoriCommon.VIEW_TYPE.MEISAI)
                        {
                            switch (colInfo.ItemName)
                            {
                                // These columns skip rows whose KanriRowEdaban is not 1: with row
                                // 2 (Edaban 1) and row 3 (Edaban 2) above active row 5, the target
                                // is row 2, while the default case would give row 3.
                                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                                case "UCHIWAKE_SHUBETSU_KBN_NM":
                                case "UCHIWAKE_SU_RT":
                                case "UCHIWAKE_TN_RT":
                                case "MEISAI_ZOKUSEI_KBN_NM":
                                case "MEISAI_SU_RT":
                                case "TNKA_KAKE_RT":
                                    //改版
                                    prevBaseRow = baseRows.Where(a => a.Key < rowIdx && a.Value.KanriRowEdaban == 1).OrderByDescending(a => a.Key).FirstOrDefault();
                                    break;
                                // These columns move one grid row regardless of base rows; the new
                                // active row index and that row's Tag become the target, and if
                                // MoveUp leaves the row unchanged the Key equals rowIdx so the
                                // final check skips the move.
                                case "TEKIYO_NM":
                                case "UCHIWAKE_COMMENT":
                                case "UCHIWAKE_COMMENT_2":
                                case "UCHIWAKE_BIKO":
                                case "MEISAI_COMMENT":
                                case "MEISAI_COMMENT_2":
                                case "MEISAI_BIKO":
                                    //１行上
                                    sp.NavigationCommands.MoveUp.Execute(null);
                                    prevBaseRow = new KeyValuePair<int, VmSpreadViewBase>(sp.ActiveRowIndex, sp.Rows[sp.ActiveRowIndex].Tag as VmSpreadViewBase);
                                    break;
                                default:
                                    prevBaseRow = baseRows.Where(a => a.Key < rowIdx).OrderByDescending(a => a.Key).FirstOrDefault();
                                    break;
                            }
                            // This break leaves the outer switch, so in MEISAI view under the
                            // ESCOMPASS option the item-name switch below is never reached.
                            break;
                        }
                    }

                    // Reached for UCHIWAKE view, and for MEISAI view when the option code is not
                    // ESCOMPASS.
                    switch (colInfo.ItemName)
                    {
                        case "UCHIWAKE_NM":
                        case "MEISAI_NM":
                            //改版
                            prevBaseRow = baseRows.Where(a => a.Key < rowIdx).OrderByDescending(a => a.Key).FirstOrDefault();
                            break;
                        case "TEKIYO_NM":
                        case "UCHIWAKE_COMMENT":
                        case "UCHIWAKE_COMMENT_2":
                        case "UCHIWAKE_BIKO":
                        case "MEISAI_COMMENT":
                        case "MEISAI_COMMENT_2":
                        case "MEISAI_BIKO":
                        case "SEKISAN_BIKO":
                            //１行上
                            sp.NavigationCommands.MoveUp.Execute(null);
                            prevBaseRow = new KeyValuePair<int, VmSpreadViewBase>(sp.ActiveRowIndex, sp.Rows[sp.ActiveRowIndex].Tag as VmSpreadViewBase);
                            break;
                        default:
                            // In MEISAI view the Edaban filter applies only when UpperMototeiKbn
                            // is null; UCHIWAKE view always applies it for these columns.
                            if (ViewModel.ViewType == (int)Model.E010_MitsumoriCommon.VIEW_TYPE.MEISAI)
                            {
                                //親データがあれば鍵になれる列の場合は基底行の上まで
                                //親データがない場合はマジックナンバー２に該当しない行（親データ相当）の上まで
                                if (UpperMototeiKbn != null)
                                {
                                    prevBaseRow = baseRows.Where(a => a.Key < rowIdx).OrderByDescending(a => a.Key).FirstOrDefault();
                                }
                                else
                                {
                                    prevBaseRow = baseRows.Where(a => a.Key < rowIdx && a.Value.KanriRowEdaban == 1).OrderByDescending(a => a.Key).FirstOrDefault();
                                }
                            }
                            else
                            {
                                prevBaseRow = baseRows.Where(a => a.Key < rowIdx && a.Value.KanriRowEdaban == 1).OrderByDescending(a => a.Key).FirstOrDefault();
                            }
                            break;
                    }
                    break;
                default:
                    // Outside UCHIWAKE and MEISAI views only TEKIYO_NM steps one grid row; every
                    // other column takes the nearest earlier base row without the Edaban filter.
                    if (colInfo.ItemName == "TEKIYO_NM")
                    {
                        //見積明細以外で摘要の場合は上の行を探索
                        sp.NavigationCommands.MoveUp.Execute(null);
                        prevBaseRow = new KeyValuePair<int, VmSpreadViewBase>(sp.ActiveRowIndex, sp.Rows[sp.ActiveRowIndex].Tag as VmSpreadViewBase);
                    }
                    else
                    {
                        prevBaseRow = baseRows.Where(a => a.Key < rowIdx).OrderByDescending(a => a.Key).FirstOrDefault();
                    }
                    break;
            }

            //移動後のセル
            if (prevBaseRow.Key != rowIdx && prevBaseRow.Value != null)
            {
                // FirstOrDefault yields Key 0 and a null Value when no earlier row matches, so the
                // null check above keeps the cell in place, and the Key check skips a target that
                // is the current row.
                CellRange moveRange = new CellRange(prevBaseRow.Key, colIdx, 1, 1);
                spread.Select(moveRange, SelectionType.Normal);
                // UpdateLayout runs after Select so ShowCell scrolls using the grid's refreshed
                // layout.
                spread.UpdateLayout();
                spread.ShowCell(prevBaseRow.Key, colIdx, VerticalPosition.Nearest, HorizontalPosition.Nearest);//viewportにぎりぎり入るように
            }
        }
    }
}
