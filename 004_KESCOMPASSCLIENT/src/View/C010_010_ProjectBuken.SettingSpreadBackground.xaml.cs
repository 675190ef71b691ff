/*
 * Handles the project window's checks on moving the selection, menu state that follows focus, Tab
 * order, row colouring and restoring the saved sort. The focus handlers record the active pane in
 * activeMode, while editMode and SelectedPjList hold the project being edited. chkMovePjBkInf
 * reads these to decide whether the selection may move; it re-reads the project through
 * getProjectInfAsync and repaints rows with settingSpreadBackground. settingSpreadBackground
 * detaches projectSpread_SelectionChanged while it selects every row to paint it, and reattaches
 * it only when isFirst is false and no search is running. sortDescriptionReproduction applies the
 * sort columns saved in application settings to both grids and switches the sort toggle on.
 */
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Common;
using GC_CLIENT_CUSTOM;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Spreadに選択されている親物件情報を取得
        /// </summary>
        /// <returns></returns>
        private UdtProjectInf getSelectOyaBukenInfo()
        {
            // An empty project grid has no selection to copy, so null is returned and callers must
            // handle that case.
            if (projectSpread.RowCount > 0)
            {
                UdtIOProjectBukenInf_List selectOyaBukenInfo = this.SelectedPjList;
                // The result wraps GetCopy of SelectedPjList, not the grid's row object itself.
                return new UdtProjectInf(
                        selectOyaBukenInfo.GetCopy()
                    );
            }

            return null;
        }

        /// <summary>
        /// システム移設ファイル取込。
        /// </summary>
        private void systemImportFile_Click(object sender, RoutedEventArgs e)
        {
            // 画面を表示
            C131_010_SystemMstImport dlg = new C131_010_SystemMstImport();
            // ShowDialog is modal, so this handler returns only after the import dialog closes.
            dlg.ShowDialog();
        }


        /// <summary>
        /// 画面終了時処理。
        /// </summary>
        private void C010_010_ProjectBuken_Closed(object sender, EventArgs e)
        {
            // This applies only to the CP system type while no edit is in progress; in every other
            // case, closing this window leaves the application running.
            if (((App)Application.Current).SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP && editMode == EDIT_FLG.NONE)
            {
                // 他のウィンドウが開いている場合はアプリケーションを終了する
                bool existsOtherWindow = false;
                // Application.Current.Windows still lists this window during Closed, so it is
                // skipped by reference; finding one other window is enough to stop the scan.
                foreach (Window window in Application.Current.Windows)
                {
                    if (this != window)
                    {
                        existsOtherWindow = true;
                        break;
                    }
                }

                if (existsOtherWindow)
                {
                    Application.Current.Shutdown();
                }
            }
        }

        /// <summary>
        /// 物件の移動が可能かをチェックする。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> chkMovePjBkInf(bool dispMsgFlg, bool refreshFlg)
        {

            // With no project row selected, only the folder tree's tools go on: they act on the
            // current folder, and an empty folder has no rows.
            if (projectSpread.SelectedItem == null && activeMode != PJ_BK_MODE.FOLDER)
                return false;

            // While an edit is in progress the selection may not move: every path through this
            // block ends in false, after the edited project is re-synced with the server copy.
            if (editMode == EDIT_FLG.EditChg) // 変更の場合
            {
                if (SelectedPjList != null)
                {
                    // The row re-read here is the grid's current selection, not SelectedPjList;
                    // comparing MOD_NO of the fresh copy with the one held locally shows whether
                    // the project changed elsewhere.
                    UdtProjectInf oldSelectInfo =
                        await getProjectInfAsync(((UdtIOProjectBukenInf)projectSpread.SelectedItem).PROJECT_NO);

                    // 状況が変わっていた場合、最新の情報を設定しなおしあげる
                    if (oldSelectInfo != null &&
                        SelectedPjList.MOD_NO != new UdtIOProjectBukenInf_List(oldSelectInfo.GetCopy()).MOD_NO)
                    {
                        bool isContinue;
                        // refreshFlg chooses whether refreshEtcInfo reloads related data first; a
                        // false result from it skips the update and also suppresses the error
                        // message below.
                        if (refreshFlg)
                        {
                            isContinue = await refreshEtcInfo();
                        }
                        else
                        {
                            isContinue = true;
                        }

                        if (isContinue)
                        {
                            // Removing the handler before adding it keeps exactly one
                            // bukenSpread_SelectionChanged subscription, even when it was already
                            // attached.
                            if (!UdtIOProjectBukenInf_List.IsEditable(oldSelectInfo))
                            {
                                bukenSpread.SelectionChanged -= bukenSpread_SelectionChanged;
                                bukenSpread.SelectionChanged += bukenSpread_SelectionChanged;
                            }
                            // ダイアログを表示する必要がない場合でも表示更新を行う必要がある
                            settingSpreadBackground(projectSpread);
                            // SelectedPjList is replaced with the fresh copy, so the next MOD_NO
                            // comparison starts from the current server state.
                            SelectedPjList = new UdtIOProjectBukenInf_List(oldSelectInfo.GetCopy());
                        }
                        else
                        {
                            dispMsgFlg = false;
                        }
                    }
                }

                // dispMsgFlg can be cleared above when the refresh is declined, and the error is
                // then skipped.
                if (dispMsgFlg)
                {
                    // 他の方が物件情報を編集中もしくは削除したため、処理を行うことができません。
                    MessageUtility.ShowMessageError("MSGBKCOM009E", Title);
                }

                // The grid is repainted on every exit from edit mode, whether or not the data
                // changed.
                settingSpreadBackground(projectSpread);

                return false;
            }

            // Outside edit mode, having no held project means there is nothing to protect, so the
            // move is allowed.
            if (SelectedPjList == null)
            {
                return true;
            } // 何もせず正常戻り

            // 同じ行のみの場合正常戻り
            if (((UdtIOProjectBukenInf)projectSpread.SelectedItem).PROJECT_NO == SelectedPjList.PROJECT_NO)
                return true;

            // true時にはダイアログ戻し
            if (dispMsgFlg && !ClientCommonUtility.ShowYesNoMessageFile(this, SelectedPjList.PROJECT_NAME + "の編集を移動しますか"))
                return false;


            // 未ロック化物件情報確認
            UdtProjectInf copyInfo =
                await getProjectInfAsync(SelectedPjList.PROJECT_NO);

            // 未ロック化物件情報確認
            if (copyInfo != null && UdtIOProjectBukenInf_List.IsClosed(copyInfo))
            {
                // 入力モードから閲覧モードに戻す
                bukenSpread.GotFocus -= bukenSpread_FocusContainer_GotLogicalFocus;
                // A closed project is shown read-only. The GotFocus handler is detached while
                // bukenSpread is rebound to a fresh copy and the write entries of its context menu
                // are hidden, then attached again.
                bukenSpread.DataContext = new UdtIOProjectBukenInf_List(copyInfo.GetCopy());

                GC_CLIENT_CUSTOM.Common.CommonUtility.RightButtonContextUnvisible(bukenSpread,
                    GC_CLIENT_CUSTOM.Common.CommonUtility.MENU_TAG.WRITE);

                bukenSpread.GotFocus += bukenSpread_FocusContainer_GotLogicalFocus;

                // The move is refused whether or not the message is shown.
                if (dispMsgFlg)
                    // 他の方が物件情報を編集中もしくは削除したため、処理を行うことができません。
                    MessageUtility.ShowMessageError("MSGBKCOM009E", Title);
                return false;
            }

            // Reached when the held project differs from the selected row, the user agreed or no
            // prompt was shown, and the held project is not closed or its record came back null.
            return true;
        }



        /// <summary>
        /// 物件情報を取得する。
        /// </summary>
        /// <param name="projectNo">物件番号</param>
        /// <returns>物件情報</returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            // A null project number returns null without calling the service.
            if (!projectNo.HasValue)
            {
                return null;
            }

            // Any non-null number is passed straight to ReadProjectVersionAsync, and its result is
            // returned as is.
            return await ReadProjectVersionAsync(projectNo);
        }

        /// <summary>
        /// 物件ツリーでフォーカスを受けている場合。
        /// </summary>
        private void projectTree_FocusContainer_GotLogicalFocus(object sender, RoutedEventArgs e)
        {
            // Focus on the folder tree sets folder mode, which lets chkMovePjBkInf proceed without
            // a selected project row.
            this.activeMode = PJ_BK_MODE.FOLDER;
            // Under belsavex, the import, export, data-reduction and copy/cut/paste menus work only
            // while the property grid has focus. The tree and project handlers disable them, and
            // the property handler enables them again.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                appMenuImport.IsEnabled = false;
                appMenuExport.IsEnabled = false;
                appMenuReduceData.IsEnabled = false;
                bukenCopy.IsEnabled = false;
                bukenCut.IsEnabled = false;
                bukenPaste.IsEnabled = false;
            }
        }

        /// <summary>
        /// 物件情報Spreadでフォーカスを受けている場合。
        /// </summary>
        private void projectSpread_FocusContainer_GotLogicalFocus(object sender, RoutedEventArgs e)
        {
            // Project mode makes chkMovePjBkInf require a selected row in the project grid.
            this.activeMode = PJ_BK_MODE.PROJECT;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                appMenuImport.IsEnabled = false;
                appMenuExport.IsEnabled = false;
                appMenuReduceData.IsEnabled = false;
                bukenCopy.IsEnabled = false;
                bukenCut.IsEnabled = false;
                bukenPaste.IsEnabled = false;
            }
        }

        /// <summary>
        /// 物件部検Spreadでフォーカスを受けている場合。
        /// </summary>
        private void bukenSpread_FocusContainer_GotLogicalFocus(object sender, RoutedEventArgs e)
        {
            // The property grid is the only pane whose focus turns the belsavex menus back on,
            // including the property save item.
            this.activeMode = PJ_BK_MODE.BUKEN;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                appMenuImport.IsEnabled = true;
                appMenuExport.IsEnabled = true;
                appMenuReduceData.IsEnabled = true;
                bukenCopy.IsEnabled = true;
                bukenCut.IsEnabled = true;
                bukenPaste.IsEnabled = true;
                bkMenuBukenSave.IsEnabled = true;
            }

            // 物件管理権限がなく、期間終了日を過ぎている場合は保存不可とする
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex && !KengenUtility.HasBukenManage()
                && SelectedPjList != null)
            {
                // The end date must be strictly before today: a period ending today still allows
                // saving, while one that ended yesterday does not. With no end date, saving stays
                // enabled.
                if (SelectedPjList.KIKAN_SHURYO_DT.HasValue && SelectedPjList.KIKAN_SHURYO_DT < DateTime.Today)
                {
                    bkMenuBukenSave.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 親物件Spreadでのキー入力。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントアーギュメント</param>
        private void projectSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tabキー押下ならば
            if (e.Key == Key.Tab)
            {
                // shift押されていないならば、押下
                if (Keyboard.Modifiers == ModifierKeys.None)
                {
                    // 部検spread
                    this.bukenSpread.Focus();
                    // 閉じる
                    e.Handled = true;
                }
                // shift押しているならば、shiftTab押下
                else if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    // ツリー
                    this.projectTree.Focus();
                    // 閉じる
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 部検Spreadでのキー入力。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントアーギュメント</param>
        private void bukenSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tabキー押下ならば
            if (e.Key == Key.Tab)
            {
                // shift押されていないならば、押下
                if (Keyboard.Modifiers == ModifierKeys.None)
                {
                    // 閉じるボタン
                    this.ok.Focus();
                    // 閉じる
                    e.Handled = true;
                }
                // shift押しているならば、shiftTab押下
                else if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    // 親物件Spread
                    this.projectSpread.Focus();
                    // 閉じる
                    e.Handled = true;
                }
            }
        }

        #region SpreadのColorカラムから行背景色の設定

        /// <summary>
        /// 見積ステータスにより背景色設定
        /// </summary>
        /// <param name="spread">対象スプレッド</param>
        private void settingSpreadBackground(KSpreadGrid spread)
        {

            // An empty grid is left untouched, so the selection handler is not detached either.
            if (((KSpreadGrid)spread).RowCount < 1)
            {
                return;
            }

            // projectSpread's handler is detached whichever grid is painted, so the temporary
            // selections in projectSpread below do not raise it. On the first pass it is neither
            // detached nor reattached.
            if (!this.isFirst)
            {
                ((KSpreadGrid)projectSpread).SelectionChanged -= projectSpread_SelectionChanged;
            }

            // SelectionがあるとBackgroundが動かないので行ったん全選択する
            CellRange cell = new CellRange(0, -1, ((KSpreadGrid)spread).RowCount, -1);
            ((KSpreadGrid)spread).Select(cell, SelectionType.Cell);

            // These brushes are shared by all teldalix status rows: grey for the row background
            // and red for the status text.
            var colorBrush_lit = new SolidColorBrush(Colors.LightGray);
            var colorBrush_red = new SolidColorBrush(Colors.Red);
            // setRow counts rows in the order SelectedItems yields them and serves as the row
            // index for every cell written in the loop, so that order must match the displayed
            // rows.
            int setRow = 0;
            int i;
            foreach (UdtIOProjectBukenInf_List info in ((KSpreadGrid)spread).SelectedItems)
            {

                if (info != null)
                {
                    // null and -1 both mean no colour, so the row keeps its current background.
                    // Any other value is turned into one brush by Int2Color and applied cell by
                    // cell across all columns.
                    if (info.COLOR != null && info.COLOR != -1)
                    {
                        // Gridバグ:ここで途中列から始められないみたい
                        var colorBrush =
                            new SolidColorBrush(
                                CommonUtility.Int2Color((int)info.COLOR));

                        for (i = 0; i < ((KSpreadGrid)spread).ColumnCount; i++)
                        {
                            ((KSpreadGrid)spread).Cells[setRow, i].Background = colorBrush;
                        }
                    }
                }

                /*************************************************************
                 * 　見積ステータス別画面制御（オプション6の場合）           　*
                 *・管理ステータスにより行の背景色を変更する。                *
                 *・管理ステータスによりセルの文字色を変更する。              *
                 *・列によりセルの書式を変更する。                          　*
                 *************************************************************/
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix && spread == bukenSpread)
                {
                    // Columns are matched by name against property names taken from the row's
                    // expressions. Columns other than the status column and the MIDASHI_3 and
                    // MIDASHI_4 columns get a format: SOKATSU_TEISHUTSU_DT shows as yyyy/MM/dd and
                    // SOKATSU_SAITEISEIGENKAKAKU_KG as a percentage, for example 0.125 as 12.5%
                    // and 0.1 as 10.0%.
                    for (int m = 0; m < ((KSpreadGrid)spread).ColumnCount; m++)
                    {
                        // 1.管理ステータス列
                        if (((KSpreadGrid)spread).ColumnHeader.Columns[m].Name ==
                            CommonUtility.GetPropertyName(() =>
                                info.SOKATSU_SONOTA_YOBI_MIDASHI_1))
                        {
                            // Only the two status texts looked up under C030 and C010 give the row
                            // its grey background; any other status text skips to the next column,
                            // and a null value does nothing. C010 also turns the status cell red.
                            if (((KSpreadGrid)spread).Cells[setRow, m].Value != null)
                            {
                                if (!((KSpreadGrid)spread).Cells[setRow, m].Value.ToString().Equals(
                                        Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6
                                            .Where(x => x.Key == Model.Z006_LanranorCustomCommon
                                                .WF_STATUS_ENUM_OPCD_6.C030.ToString())
                                            .FirstOrDefault().Value.ToString())
                                    && !((KSpreadGrid)spread).Cells[setRow, m].Value.ToString().Equals(
                                        Model.Z006_LanranorCustomCommon
                                            .WF_STATUS_DIC_OPCD_6
                                            .Where(x => x.Key == Model.Z006_LanranorCustomCommon
                                                .WF_STATUS_ENUM_OPCD_6.C010.ToString())
                                            .FirstOrDefault().Value.ToString()))
                                {
                                    // 合致しなかった場合スキップ
                                    continue;
                                }

                                // 2.背景色の変更を有効とする
                                ((KSpreadGrid)spread).Rows[setRow].Background = colorBrush_lit;

                                if (((KSpreadGrid)spread).Cells[setRow, m].Value.ToString().Equals(Model.Z006_LanranorCustomCommon
                                        .WF_STATUS_DIC_OPCD_6
                                        .Where(x => x.Key == Model.Z006_LanranorCustomCommon
                                            .WF_STATUS_ENUM_OPCD_6.C010.ToString())
                                        .FirstOrDefault().Value.ToString()))
                                {
                                    // 3.文字色を赤色に設定
                                    ((KSpreadGrid)spread).Cells[setRow, m].Foreground =
                                        colorBrush_red;
                                }
                            }
                        }
                        else if (((KSpreadGrid)spread).ColumnHeader.Columns[m].Name !=
                                 CommonUtility.GetPropertyName(() =>
                                     info.SOKATSU_SONOTA_YOBI_MIDASHI_3) &&
                                 ((KSpreadGrid)spread).ColumnHeader.Columns[m].Name !=
                                 CommonUtility.GetPropertyName(() =>
                                     info.SOKATSU_SONOTA_YOBI_MIDASHI_4))
                        {
                            // 4.書式の変更を有効とする
                            if (((KSpreadGrid)spread).ColumnHeader.Columns[m].Name ==
                                CommonUtility.GetPropertyName(() =>
                                    info.SOKATSU_TEISHUTSU_DT))
                            {
                                ((KSpreadGrid)spread).Cells[setRow, m].CellType = new GeneralCellType()
                                {
                                    FormatString = "yyyy/MM/dd",
                                };
                            }
                            else if (((KSpreadGrid)spread).ColumnHeader.Columns[m].Name ==
                                     CommonUtility.GetPropertyName(() =>
                                         info.SOKATSU_SAITEISEIGENKAKAKU_KG))
                            {
                                ((KSpreadGrid)spread).Cells[setRow, m].CellType = new GeneralCellType()
                                {
                                    FormatString = "0.0#%",
                                };
                            }
                        }
                    }
                }
                /*****************************************************************
                 * ここまで 　見積ステータス別画面制御（オプション6の場合）      *
                 *****************************************************************/
                setRow++;
            }

            // After painting, the selection is reset to a one-row range starting at row 0, leaving
            // the first row selected.
            cell = new CellRange(0, -1, 1, -1);
            ((KSpreadGrid)spread).Select(cell, SelectionType.Cell);

            // The handler is restored only when it was detached above, canPjSpreadSelectionChanged
            // allows it, and neither a search nor a retried search is running; otherwise it stays
            // off until other code adds it.
            if (!this.isFirst && canPjSpreadSelectionChanged && !isSearchButtonClicked && !isRetrySearchButtonClicked)
            {
                ((KSpreadGrid)projectSpread).SelectionChanged += projectSpread_SelectionChanged;
            }

        }
        #endregion

        /// <summary>
        /// ソート順を再現する。
        /// </summary>
        private void sortDescriptionReproduction()
        {
            #region 親物件ソート順

            // flg records which grids received a saved sort: bit 1 for the project grid and bit 2
            // for the property grid.
            int flg = 0;

            // アプリケーション過去終了時のソートの復元
            string columnName = Properties.Settings.Default.PROJECT_SORT_COLUMN;
            if (!string.IsNullOrEmpty(columnName))
            {
                // The saved name matches any column whose name contains it, but the sort
                // description uses the saved name itself.
                if (((KSpreadGrid)projectSpread).Columns.Where(a => a.Name.Contains(columnName)).Any())
                {
                    // The selected project is saved and put back after the sort is added, so the
                    // selection survives the reordering.
                    UdtIOProjectBukenInf_List selectRow = SelectedPjList;
                    flg |= 1;
                    ((KSpreadGrid)projectSpread).CanUserSortColumns = true;
                    ((KSpreadGrid)projectSpread).SortDescriptions.Add(new SpreadSortDescription
                    {
                        ColumnName = columnName,
                        Direction = Properties.Settings.Default.PROJECT_SORT_ISASC
                            ? ListSortDirection.Ascending
                            : ListSortDirection.Descending,
                    });
                    SelectedPjList = selectRow;
                }
            }
            #endregion

            #region 部検ソート順
            columnName = Properties.Settings.Default.BUKEN_SORT_COLUMN;
            if (!string.IsNullOrEmpty(columnName))
            {
                if (((KSpreadGrid)bukenSpread).Columns.Where(a => a.Name.Contains(columnName)).Any())
                {
                    // The property grid's SelectedItem is kept across its sort in the same way.
                    UdtIOProjectBukenInf_List selectRow =
                        (UdtIOProjectBukenInf_List)((KSpreadGrid)bukenSpread).SelectedItem;
                    flg |= 2;
                    ((KSpreadGrid)bukenSpread).CanUserSortColumns = true;
                    ((KSpreadGrid)bukenSpread).SortDescriptions.Add(new SpreadSortDescription
                    {
                        ColumnName = columnName,
                        Direction = Properties.Settings.Default.BUKEN_SORT_ISASC
                            ? ListSortDirection.Ascending
                            : ListSortDirection.Descending,
                    });
                    ((KSpreadGrid)bukenSpread).SelectedItem = selectRow;
                }
            }
            #endregion

            // With no saved sort, the toggle is left as it is. With one saved sort, user sorting
            // is also enabled on the other grid, so both grids accept it while the toggle is on.
            // For example, flg 1 (project grid only) enables it on bukenSpread.
            switch (flg)
            {
                case 0:
                    return;
                case 3:
                    break;
                default:
                    if ((flg & 1) == 0)
                    {
                        ((KSpreadGrid)projectSpread).CanUserSortColumns = true;
                    }
                    else
                    {
                        ((KSpreadGrid)bukenSpread).CanUserSortColumns = true;
                    }
                    break;
            }

            // Reached for flg values 1, 2 and 3; the toggle and its caption then show sorting as
            // on.
            sortOnOff.IsChecked = true;
            this.sortOnOff.Caption = Resource.Display.BTN_SORT_ON;
        }
    }
}
