/*
 * Runs a paste or "▲▼" move of the rows held in copyBukenList into either the building grid
 * (bukenSpread) or the parent-building grid (projectSpread). After chkMovePjBkInf allows the move,
 * the first copied row's OYA_BUKEN_FLG picks the target grid, the target tree and the target row,
 * and from them the rows to select afterwards. The move itself runs through one of three paths:
 * splitDisplay for cut-and-paste, the C030_010_BukenUpdate window under the Strong option, or the
 * J030_010_PjBkCopy window. Only on a true result does it refresh the grids, reselect and scroll,
 * clear the app-wide building info if a cut row was the current building, and reset the copy
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Markup;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken
    {
        #region 「▲▼」テキストクリック
        /// <summary>
        /// Relies on shared form state set before the call: copyBukenList must hold at least one
        /// row, because its first row drives every decision, and kiriHariFlg, rangaiClickFlg,
        /// SelectedPjList and currentTree are read as they stand.
        /// </summary>
        private async Task arrangeClick()
        {
            // The finally block clears rangaiClickFlg on every exit, including the early returns
            // and any exception.
            try
            {
                // 移動可能かどうかチェックし、不可の場合は処理を終了する
                if (!await chkMovePjBkInf(true, true))
                {
                    return;
                }

                K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf tree = null;                  // 移動先ツリー情報
                UdtIOProjectBukenInf_List selectInf = null;                                                 // 移動先案件情報
                // The flag is copied into a local because the "▲▼" click leaves ActiveRowIndex
                // unusable, so target-row logic is skipped whenever this is true.
                bool arrangeClick = rangaiClickFlg;                                                         // 「▲▼」がクリック押下かどうか（その場合はActiveRowIndexが機能しないので他の判定方法を取る必要がある）

                // Stays null when there is no usable target row, which makes the later selection
                // fall back to the bottom rows of the grid.
                CellRange selectRange = null;                                                               // 移動後選択セル位置
                int activeRowIndex = -1;                                                                    // 移動先の行位置

                // Serves both as the number of rows to select and as the offset from the bottom in
                // the fallback, for example 3 cut rows in a 10-row grid select rows 7 to 9.
                int cellIndex = 1;                                                                          // セル選択位置の調整用変数

                // コピー元先頭行の親建物フラグ・親案件No・表示順・案件Noを取得
                bool? oyaBukenFlg = copyBukenList.FirstOrDefault().OYA_BUKEN_FLG;
                int? oyaPjNo = copyBukenList.FirstOrDefault().OYA_PROJECT_NO;
                int? dispNo = copyBukenList.FirstOrDefault().DISP_NO;
                int? pjNo = copyBukenList.FirstOrDefault().PROJECT_NO;

                // Only a cut with projectSpread column sorting off widens the selection to the
                // number of copied rows; every other case selects one row.
                if (kiriHariFlg && !projectSpread.CanUserSortColumns)                                       // 切り貼りの時且つソートされている時
                {
                    cellIndex = copyBukenList.Count();                                                      // 切り貼り後に選択するセル位置を取得
                }

                // A null flag means buildings, handled in bukenSpread; true or false both go to
                // the parent-building branch.
                if (!oyaBukenFlg.HasValue)                                                                  // 親建物フラグ未設定（建物）の時
                {
                    if (SelectedPjList == null)
                    {
                        System.Windows.MessageBox.Show(string.Format(Resource.Message.EC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Project), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    tree = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf(SelectedPjList.GetCopy());

                    if (!arrangeClick)
                    {
                        // The selected building row is the paste target and is later compared
                        // against the cut rows by PROJECT_NO and BUKEN_NO.
                        selectInf = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

                        // A negative ActiveRowIndex means no row is active, so selectRange stays
                        // null.
                        if (bukenSpread.ActiveRowIndex >= 0)                                                // コピー前にクリック行が0以上かどうか判定する
                        {
                            activeRowIndex = bukenSpread.ActiveRowIndex;

                            if (kiriHariFlg)
                            {
                                if (selectInf.PROJECT_NO == pjNo)                                            // 同じ案件内での移動かどうか判定
                                {
                                    // Cut rows that sit above the target in the same project
                                    // disappear from above it, so the target index moves up.
                                    if (selectInf.DISP_NO > dispNo && !projectSpread.CanUserSortColumns)     // 移動元より下へ移動する時且つソートされている時
                                    {
                                        if (cellIndex != 1)
                                        {
                                            // With several cut rows, only those whose DISP_NO is
                                            // below the target's are subtracted; for example a
                                            // target at index 6 with two such rows becomes 4.
                                            activeRowIndex = activeRowIndex - copyBukenList.Where(x => x.DISP_NO < selectInf.DISP_NO).Count();
                                        }
                                        else
                                        {
                                            // With one cut row this subtracts exactly 1, so a row
                                            // moved from DISP_NO 2 onto the row at index 5
                                            // reselects index 4.
                                            activeRowIndex -= cellIndex;
                                        }
                                    }
                                }

                                // Pasting a cut onto one of the cut rows themselves is refused,
                                // and the copy state is left unchanged.
                                if (copyBukenList.Where(x => x.BUKEN_NO == selectInf.BUKEN_NO).Count() > 0)
                                {
                                    System.Windows.MessageBox.Show(Resource.Message.WC010_002, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                            }

                            // Marks the adjusted target row as the start of the post-move
                            // selection, covering cellIndex rows.
                            selectRange = new CellRange(activeRowIndex, -1, cellIndex, -1);
                        }
                    }
                }
                else
                {
                    // The parent-building path needs currentTree and shows the same error as the
                    // building path when it is missing.
                    if (currentTree == null)
                    {
                        System.Windows.MessageBox.Show(string.Format(Resource.Message.EC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Project), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    tree = currentTree.Tree;
                    // Rows whose flag is false never get a target row here, so selectInf stays
                    // null and selection falls back after the move.
                    if (!arrangeClick && copyBukenList[0].OYA_BUKEN_FLG == true)
                    {
                        selectInf = SelectedPjList;

                        if (projectSpread.ActiveRowIndex >= 0)                                               // コピー前にクリック行が0以上かどうか判定する
                        {
                            activeRowIndex = projectSpread.ActiveRowIndex;

                            if (kiriHariFlg)
                            {
                                // For parent buildings, "same group" is judged by OYA_PROJECT_NO
                                // instead of PROJECT_NO.
                                if (selectInf.OYA_PROJECT_NO == oyaPjNo)                                     // 同じ親案件内での移動かどうか判定
                                {
                                    if (selectInf.DISP_NO > dispNo && !projectSpread.CanUserSortColumns)     // 移動元より下へ移動する時且つソートされている時
                                    {
                                        if (cellIndex != 1)
                                        {
                                            activeRowIndex = activeRowIndex - copyBukenList.Where(x => x.DISP_NO < selectInf.DISP_NO).Count();
                                        }
                                        else
                                        {
                                            activeRowIndex -= cellIndex;
                                        }
                                    }
                                }

                                // This warns when the target project is one of the cut rows.
                                if (copyBukenList.Where(x => x.PROJECT_NO == selectInf.PROJECT_NO).Count() > 0)
                                {
                                    System.Windows.MessageBox.Show(Resource.Message.WC010_002, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                            }

                            // Same selection start as in the building grid, but here the index
                            // refers to projectSpread.
                            selectRange = new CellRange(activeRowIndex, -1, cellIndex, -1);
                        }
                    }
                }

                //フラグ初期化
                bool? result = false;

                // 切り貼りフラグON
                if (kiriHariFlg)
                {
                    // 親建物でない案件の切り貼りは行わない
                    if (oyaBukenFlg == false)
                    {
                        // A cut of rows flagged false ends here without moving anything, and
                        // copyBukenList and the paste flags keep their values.
                        return;
                    }

                    // 切り貼り処理を呼び出す
                    result = await splitDisplay(copyBukenList, tree, selectInf);
                }
                // ストロング対応
                else if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Strong && oyaBukenFlg == true)
                {
                    // The new instance is replaced at once by the first copied row, and since this
                    // type is a reference type, the parent number set below changes that list
                    // element itself.
                    UdtIOProjectBukenInf_List updateBukenInfo = new UdtIOProjectBukenInf_List();
                    updateBukenInfo = copyBukenList[0];

                    // Re-parents the row under the target tree's project before the update window
                    // loads it.
                    updateBukenInfo.OYA_PROJECT_NO = tree.PROJECT_NO;

                    // Opens the update window in update mode for the re-parented project, and
                    // marks it as a project copy with the source KG and the target tree's branch
                    // code.
                    var result3 = await C030_010_BukenUpdate.setViewAsync(C030_010_BukenUpdate.NEW_FLG.UPDATE, updateBukenInfo.OYA_PROJECT_NO, updateBukenInfo.PROJECT_NO, C030_010_BukenUpdate.PJ_BK_KBN.PROJECT);
                    C030_010_BukenUpdate w = result3 as C030_010_BukenUpdate;
                    w.Owner = this;
                    w.kgDisp = updateBukenInfo.MOTO_KG;
                    w.pjCopyFlg = true;
                    w.shitencode = tree.SHITEN_CD;
                    result = w.ShowDialog();
                }
                else
                {
                    // 建物移動画面を呼び出す
                    J030_010_PjBkCopy newPjBukenInfo = new J030_010_PjBkCopy(copyBukenList, tree, selectInf);
                    newPjBukenInfo.Owner = this;
                    result = newPjBukenInfo.ShowDialog();
                }

                // A false or null dialog result leaves copyBukenList and the flags unchanged, so
                // the same rows can be pasted again.
                if (result == true)
                {
                    CellRange newCelRng = null;                                                                     // コピー後に選択する行
                    // 親建物フラグ未設定（建物）の時
                    if (!oyaBukenFlg.HasValue)
                    {
                        // Filters are cleared first so that selectRange and Rows.Count refer to
                        // the full, unfiltered row list after the refresh.
                        bukenSpread.FilterDescriptions.Clear();                                                     // フィルターの解除

                        // 建物テーブルリフレッシュ
                        await refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);

                        // 建物スプレッド
                        if (!arrangeClick && selectRange != null)
                        {
                            newCelRng = selectRange;
                        }
                        else
                        {
                            // Fallback selects the last cellIndex rows; with 10 rows and one
                            // copied row that is row 9.
                            newCelRng = new CellRange(bukenSpread.Rows.Count - cellIndex, -1, cellIndex, -1);       // コピー後のセル選択位置を調整する
                        }
                                                                                                                    // 選択行座標を作成
                        bukenSpread.Select(newCelRng, SelectionType.New);                                                          // 選択状態を解除させる為リストを指定し更新数分下に選択範囲を下げる
                        // Layout is updated between Select and ShowCell so that scrolling uses the
                        // refreshed row positions.
                        this.bukenSpread.UpdateLayout();                                                                                  // UIのレイアウトを強制的に更新
                        this.bukenSpread.ShowCell(newCelRng.Row, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest); // 強制的に下になったセルを見えるようにスクロールさせる
                        this.bukenSpread.Focus();                                                                                         // よい感じのタイミングでフォーカスを更新後のセルに移動させる
                    }
                    // 親建物単位で選択した場合
                    else if (oyaBukenFlg.Value)
                    {
                        // Clearing filters here keeps row positions in line with activeRowIndex,
                        // which is also passed to the refresh below.
                        projectSpread.FilterDescriptions.Clear();                                                // フィルターの解除

                        // 親建物テーブルリフレッシュ
                        await refreshOyaBukenSpread(null, false, activeRowIndex);

                        // The building grid is refreshed only while at least one parent-building
                        // row remains to drive it.
                        if (projectSpread.Rows.Count > 0)
                        {
                            // 建物テーブルリフレッシュ
                            await refreshBukenSpread(null);
                        }

                        // 親建物スプレッド
                        if (!arrangeClick && selectRange != null)
                        {
                            newCelRng = selectRange;
                        }

                        else
                        {
                            // Same bottom-of-grid fallback as for buildings, counted on
                            // projectSpread.
                            newCelRng = new CellRange(projectSpread.Rows.Count - cellIndex ,-1, cellIndex ,-1);    // コピー後のセル選択位置を調整する
                        }

                        projectSpread.Select(newCelRng, SelectionType.New);                                                                 // 選択状態を解除させる為リストを指定し更新数分下に選択範囲を下げる
                        this.projectSpread.UpdateLayout();                                                                                 // UIのレイアウトを強制的に更新
                        this.projectSpread.ShowCell(newCelRng.Row, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest);                // 強制的に下になったセルを見えるようにスクロールさせる
                        this.projectSpread.Focus();                                                                                          // よい感じのタイミングでフォーカスを更新後のセルに移動させる
                    }
                    else
                    {
                        // Rows flagged false only reload the tree for the current node, and no row
                        // is reselected.
                        await refreshTree(currentTree.Tree);

                        this.projectSpread.Focus();                                                                                          // よい感じのタイミングでフォーカスを更新後のセルに移動させる
                    }

                    // When a cut included the building currently held in the app-wide bukenInfo,
                    // its identifying fields are cleared one by one.
                    if (kiriHariFlg)
                    {
                        // 建物移動で親建物移動した場合
                        if (copyBukenList.Any(x => x.BUKEN_NO == ((App)Application.Current).bukenInfo.BUKEN_NO))
                        {
                            ((App)Application.Current).bukenInfo.BUKEN_NO = null;
                            ((App)Application.Current).bukenInfo.PROJECT_NO = null;
                            ((App)Application.Current).bukenInfo.BUKEN_NM_1 = null;

                            ((App)Application.Current).bukenInfo.BUKEN_NM_2 = null;
                            ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = null;
                            ((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = null;
                            ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = null;
                            ((App)Application.Current).bukenInfo.KANZAN_KBN = null;
                            ((App)Application.Current).bukenInfo.SEKO_MENSEKI = null;
                            ((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = null;
                            // Under the Flywheel option three more bukenInfo fields are cleared as
                            // well.
                            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Flywheel)
                            {
                                ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = null;
                                ((App)Application.Current).bukenInfo.HACHUSAKI_NM = null;
                                ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = null;
                            }
                        }
                    }

                    // Copy state is reset only after a successful move, which ends the paste mode.
                    copyBukenList = new List<UdtIOProjectBukenInf_List>();                                  // コピー内容初期化
                    haritsukeFlg = false;                                                                   // 貼り付けフラグOFF
                    kiriHariFlg = false;                                                                    // 切り取り貼り付けフラグOFF
                }

            }
            finally
            {
                // Reset here so the next call reads ActiveRowIndex again unless another "▲▼" click
                // sets the flag.
                rangaiClickFlg = false;
            }
        }
        #endregion
    }
}
