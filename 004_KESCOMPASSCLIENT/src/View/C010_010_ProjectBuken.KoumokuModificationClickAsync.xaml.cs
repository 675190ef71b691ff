/*
 * Handles sorting and the modify action for the project/buken window, using the window's shared
 * state: activeMode, SelectedPjList, SelectedBkList, currentTree and the projectSpread and
 * bukenSpread grids. sortAsync returns early based on the two grids' sort and filter flags.
 * Otherwise, when the selected buken is not the last row in its group, it passes that row to
 * splitDisplay and then redraws the buken grid. KoumokuModificationClickAsync first passes the
 * chkMovePjBkInf gate, then picks the selected record by activeMode and rejects a missing
 * selection or a multiple one. It then opens the matching update dialog and, only when that dialog
 * returns true, reloads the tree or grid the record came from.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using System.Collections;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// ソート時処理
        /// </summary>
        public async Task sortAsync()
        {
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf_List pjBukenInf =
                new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf_List();

            // Returns without doing anything when both grids allow sorting; if only one of them
            // does, the method carries on.
            if (this.projectSpread.CanUserSortColumns && this.bukenSpread.CanUserSortColumns)
            {
                return;
            }

            // Applies the same both-grids rule to filtering. An early return here skips
            // splitDisplay and the refresh.
            if (this.projectSpread.CanUserFilterColumns && this.bukenSpread.CanUserFilterColumns)
            {
                return;
            }

            // The cast gives null when nothing is selected or the selected row is of another type,
            // and that null fails the check below.
            pjBukenInf = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            // 基本情報が最後か
            var lastPjBuken = (this.bukenSpread.ItemsSource as IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf_List>)
                .Where(a => a.SOKATSU_ARARI_NYURYOKUZUMI_FLG == false || !a.SOKATSU_ARARI_NYURYOKUZUMI_FLG.HasValue).OrderBy(a => a.DISP_NO)
                .LastOrDefault();

            // Needs all of these: a selection, at least one matching row, a selection that is not
            // that highest row (compared by BUKEN_NO), and shiborikomiClear disabled.
            if (pjBukenInf != null && lastPjBuken != null
                && pjBukenInf.BUKEN_NO != lastPjBuken.BUKEN_NO && !this.shiborikomiClear.IsEnabled)
            {
                // Wraps a copy of the selected project list, so splitDisplay works on a copy and
                // not on SelectedPjList itself.
                var actingProject = new UdtProjectInf(this.SelectedPjList.GetCopy());

                // Takes the second row, in ItemsSource order, whose DISP_NO is higher than the
                // selection's. For example, with rows DISP_NO 1,2,3,4 and the selection at 2, the
                // filter gives 3,4 and Skip(1) gives 4. With fewer than two later rows it is null.
                var majorKey = (this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)
                    .Where(a => a.DISP_NO > pjBukenInf.DISP_NO)
                    .Skip(1)
                    .FirstOrDefault();

                List<UdtIOProjectBukenInf_List> list = new List<UdtIOProjectBukenInf_List>();
                list.Add(pjBukenInf);

                // splitDisplay receives a one-item list, and the grid is refreshed only after it
                // completes, with the selection passed back in.
                await this.splitDisplay(list, actingProject, majorKey);
                await this.refreshBukenSpread(pjBukenInf);
            }
        }

        #region PJ-BUKEN新規・修正・削除

        /// <summary>
        /// PJ-BUKEN修正追加
        /// </summary>
        public async Task KoumokuModificationClickAsync()
        {
            // Nothing happens, not even a message, unless chkMovePjBkInf(true, true) returns true.
            if (await this.chkMovePjBkInf(true, true))
            {
                // If activeMode matches no case, this empty instance stays in place. It passes the
                // null check, and the second switch then does nothing.
                UdtIOProjectBukenInf_List selectedItem = new UdtIOProjectBukenInf_List();
                switch (this.activeMode)
                {
                    case PJ_BK_MODE.FOLDER:
                        // In FOLDER mode a new record is built from the current tree node, so this
                        // branch never yields null.
                        selectedItem = new UdtIOProjectBukenInf_List(this.currentTree.Tree);
                        break;
                    case PJ_BK_MODE.PROJECT:
                        selectedItem = this.SelectedPjList;
                        break;
                    case PJ_BK_MODE.BUKEN:
                        selectedItem = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
                        break;
                    default:
                        break;
                }

                if (selectedItem == null)
                {
                    System.Windows.MessageBox.Show(
                        String.Format(K_ESCOMPASS_CLIENT.Resource.Message.EC010_005, CaptionChangeUtility.PJ_BUKEN_txt_Project),
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Counts the selection in projectSpread whatever activeMode is. More than one
                // selected row stops here with the multiple-selection error.
                if (getDispSelectedItems(this.projectSpread).Count > 1)
                {
                    //複数選択エラー
                    System.Windows.MessageBox.Show(
                        String.Format(K_ESCOMPASS_CLIENT.Resource.Message.EC010_003, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }
                switch (this.activeMode)
                {
                    case PJ_BK_MODE.FOLDER:
                        // フォルダ修正画面
                        {
                            // Opens the folder edit dialog keyed by the parent project number and
                            // project number. The tree is reloaded only on a true dialog result,
                            // and focus then returns to the tree in every case.
                            C020_010_ProjectUpdate window = new C020_010_ProjectUpdate(
                                K_ESCOMPASS_CLIENT.View.C020_010_ProjectUpdate.CREATE_FLG.UPDATE
                                , selectedItem.OYA_PROJECT_NO
                                , selectedItem.PROJECT_NO);
                            window.Owner = this;
                            if (window.ShowDialog() == true)
                            {
                                await this.refreshTree(this.currentTree.Tree);
                            }
                            this.projectTree.Focus();
                        }
                        break;

                    case PJ_BK_MODE.PROJECT:
                        // 積算ソフト版は工事明細画面を起動
                        if (((K_ESCOMPASS_CLIENT.App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SEKISAN)
                        {
                            // Passes (OYA_PROJECT_NO, PROJECT_NO) as the key pair, whereas BUKEN
                            // mode passes (PROJECT_NO, BUKEN_NO).
                            C030_010_BukenUpdateN koujiMeiWindow = await C030_010_BukenUpdateN.GetInstance(
                                K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdateN.NEW_FLG.UPDATE
                                , selectedItem.OYA_PROJECT_NO
                                , selectedItem.PROJECT_NO
                                , K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdateN.PJ_BK_KBN.PROJECT);
                            if (koujiMeiWindow != null) koujiMeiWindow.Owner = this;

                            // If loading failed (no window, or loadFlg false), the dialog is never
                            // shown, but focus still returns to the spread.
                            if (koujiMeiWindow != null && koujiMeiWindow.loadFlg)
                            {
                                if (koujiMeiWindow.ShowDialog() == true)
                                {
                                    var oyaInf = this.getSelectOyaBukenInfo();
                                    // After a successful edit, the parent row is fetched again and
                                    // passed to refreshOyaBukenSpread with false.
                                    await this.refreshOyaBukenSpread(oyaInf, false);
                                }
                            }

                            this.projectSpread.Focus();
                        }
                        else
                        {
                            // Unlike GetInstance above, the result of setViewAsync is used without
                            // a null check before setting Owner and kgDisp.
                            C030_010_BukenUpdate projectWindow = await C030_010_BukenUpdate.setViewAsync(
                                K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.NEW_FLG.UPDATE
                                , selectedItem.OYA_PROJECT_NO
                                , selectedItem.PROJECT_NO
                                , K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.PJ_BK_KBN.PROJECT);
                            projectWindow.Owner = this;
                            // Passes the selected record's MOTO_KG to the dialog through kgDisp
                            // before it is shown.
                            projectWindow.kgDisp = selectedItem.MOTO_KG;
                            if (projectWindow.loadFlg)
                            {
                                if (projectWindow.ShowDialog() == true)
                                {
                                    var oyaInf = this.getSelectOyaBukenInfo();
                                    await this.refreshOyaBukenSpread(oyaInf, false);
                                }
                            }

                            this.projectSpread.Focus();
                        }
                        break;
                    case PJ_BK_MODE.BUKEN:
                        // 積算ソフト版は工事明細画面を起動
                        if (((K_ESCOMPASS_CLIENT.App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SEKISAN)
                        {
                            // Keys the dialog by project number and buken number, one level below
                            // the PROJECT-mode pair.
                            C030_010_BukenUpdateN koujiMeiWindow = await C030_010_BukenUpdateN.GetInstance(
                                K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdateN.NEW_FLG.UPDATE
                                , selectedItem.PROJECT_NO
                                , selectedItem.BUKEN_NO
                                , K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdateN.PJ_BK_KBN.BUKEN);
                            if (koujiMeiWindow != null) koujiMeiWindow.Owner = this;

                            if (koujiMeiWindow != null && koujiMeiWindow.loadFlg)
                            {
                                if (koujiMeiWindow.ShowDialog() == true)
                                {
                                    await this.refreshBukenSpread(selectedItem);
                                }
                            }

                            this.bukenSpread.Focus();
                        }
                        else
                        {
                            C030_010_BukenUpdate bukenWindow = null;

                            // This check takes the option code from KengenUtility, while the
                            // branch above reads App.OptionCode. When it equals SEKKEI_SEKISAN and
                            // SelectedBkList is set, the overload that takes the whole list is
                            // used.
                            if ((K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode() == (int)ClientConstant.OPT_CODE.SEKKEI_SEKISAN)
                                && this.SelectedBkList != null)
                            {
                                bukenWindow = await C030_010_BukenUpdate.setViewAsync(
                                    K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.NEW_FLG.UPDATE
                                , this.SelectedBkList
                                , K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.PJ_BK_KBN.BUKEN);
                            }
                            else
                            {
                                // In all other cases the dialog is keyed by the selected row's
                                // project and buken numbers.
                                bukenWindow = await C030_010_BukenUpdate.setViewAsync(
                                    K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.NEW_FLG.UPDATE
                                    , selectedItem.PROJECT_NO
                                    , selectedItem.BUKEN_NO
                                    , K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdate.PJ_BK_KBN.BUKEN);
                            }

                            // Owner and kgDisp are set on whichever window setViewAsync returned
                            // from either branch.
                            bukenWindow.Owner = this;
                            bukenWindow.kgDisp = selectedItem.MOTO_KG;

                            if (bukenWindow.loadFlg)
                            {
                                if (bukenWindow.ShowDialog() == true)
                                {
                                    await this.refreshBukenSpread(selectedItem);
                                    // dialogResultFlg is set only after a confirmed edit in this
                                    // non-SEKISAN BUKEN path. None of the other modes set it.
                                    this.dialogResultFlg = true;
                                }
                            }

                            // Focus goes back to the buken grid even when loadFlg was false and no
                            // dialog was shown.
                            this.bukenSpread.Focus();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }
}
