/*
 * Part of the C010_010_ProjectBuken window class: it fills the project building grid and decides
 * which ribbon commands are enabled, reading shared window state such as editMode, activeMode,
 * shitenkanBukenHyojiModeFlg, the tree and the two grids. Grid loading sets icon paths and branch
 * names on each row, binds the list, then adds new-product judgements and, for the VE option,
 * figures fetched for each building. judgeDispState answers one command at a time: select mode
 * first, then a mode and empty-grid block, then a rights block, then selection rules for the
 * active pane. Other members check whether a tree node belongs to the login branch by walking
 * parent projects, load buildings due for deletion, clear the trash through a C050 request, build
 * search conditions and track right-clicks on the building grid.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_KBL_LIB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.VisualBasic.FileIO;
using System.Data;
using System.Windows.Input.StylusPlugIns;
using FILE_UPLOAD_RESULT = K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.FILE_UPLOAD_RESULT;
using YOKYU_KBN = K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.YOKYU_KBN;
using BUKENLOAD_MODE = K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.BUKENLOAD_MODE;
using C010_GET_EDITING_STATE = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_GET_EDITING_STATE;
using RESULT = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// プロジェクト建物表KSpreadGridD
        /// </summary>
        /// <param name="pjBukenList"></param>
        /// <param name="spread"></param>
        private async Task setProjectBukenListAsync(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList, KSpreadGrid spread, [CallerMemberName] string name = "")
        {            
            // A null list leaves the grid unchanged; an empty list empties it, so a project with
            // no buildings shows none.
            if (pjBukenList == null) { return; }
            if (pjBukenList.Count() <= 0) { spread.ItemsSource = pjBukenList; return; }

            // The full branch list is fetched once per call and searched for every row below.
            // ConfigureAwait(true) resumes on the UI thread, which the grid writes after it need.
            var shitenName = await ((App)Application.Current).wsAccess.WsGetNameShitenAll().ConfigureAwait(true);

            // Rows are changed in place, so the same objects that get bound to the grid carry the
            // icon paths and names.
            foreach (var pjBuken in pjBukenList)
            {
                //見積発行
                if (!string.IsNullOrWhiteSpace(pjBuken.KENSA_CD) &&
                    !string.IsNullOrWhiteSpace(pjBuken.SEIDO_CD))
                {
                    // An icon is chosen only when both KENSA_CD and SEIDO_CD are set; otherwise
                    // the path is set to null so the row shows no icon.
                    pjBuken.MITSUMORI_ICON_PATH = UserUtility.getImagePath(pjBuken.KENSA_CD, pjBuken.SEIDO_CD);
                }
                else
                {
                    pjBuken.MITSUMORI_ICON_PATH = null;
                }

                //作業ステータス
                if (!string.IsNullOrWhiteSpace(pjBuken.SAGYO_STATUS_CD))
                {
                    pjBuken.SAGYO_STATUS_IMG = UserUtility.getImagePath(StatusInfo.IconEnum.work_status, pjBuken.SAGYO_STATUS_CD);
                }
                else
                {
                    pjBuken.SAGYO_STATUS_IMG = null;
                }

                // SHITEN_CD is overwritten with the display name of the branch whose code equals
                // SHITEN_BUKEN_CD; when no branch matches, it becomes null.
                pjBuken.SHITEN_CD = shitenName.Find(x => x.SHITEN_CD == pjBuken.SHITEN_BUKEN_CD)?.SHITEN_NAME;

            }

            // Binding comes after the row values are set, and the new-product column and VE
            // figures are filled in only after binding.
            spread.ItemsSource = pjBukenList;

            //新製品判別結果列の設定
            if (!shitenkanBukenHyojiModeFlg)
            {
                // Only non-null rows whose raw is null go to the new-product judgement.
                IEnumerable<UdtIOProjectBukenInf_List> shinseihinBukenList = pjBukenList.Where(x => x != null && x.raw == null);
                // When no row qualifies, the whole method returns here, so the VE figures below
                // are not fetched either.
                if (!shinseihinBukenList.IsAny()) { return; }

                // Building numbers are passed as strings, along with the grid that shows the
                // results.
                await UserUtility.SetShinseihinBetsuetsuSpreadValueAsync(shinseihinBukenList.Select(x => x.BUKEN_NO.ToString()), spread).ConfigureAwait(true);
            }

            // In branch-crossing display mode the new-product step is skipped, but this VE step
            // still runs.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_ESCOMPASS_VE)
            {
                // setTsuboTanka is async void and is not awaited, so this method can finish before
                // the figures arrive on the rows.
                setTsuboTanka(pjBukenList);
            }
        }



        /// <summary>
        /// プロジェクト建物表KSpreadGridD
        /// </summary>
        /// <param name="pjBukenList"></param>
        private async Task<bool> setTsuboTankaAsync(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // Returns false for a null or empty list and true in every other case, including the
            // non-VE case where nothing is fetched.
            if (pjBukenList == null) { return false; }
            if (pjBukenList.Count() <= 0) { return false; }

            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.OPT_ESCOMPASS_VE) { return true; }

            // The loop runs inside ProgressTaskProcessor.ExecTaskAsync, and this method returns
            // only after that call completes.
            await new ProgressTaskProcessor().ExecTaskAsync(async () =>
             {
                 foreach (var pjBuken in pjBukenList)
                 {
                     // Each building is awaited before the next one starts, so N buildings mean N
                     // getKagamiKingaku calls made one after another.
                     var kagamiKingaku = await getKagamiKingaku(pjBuken).ConfigureAwait(true);

                     // The four tuple items go to KAGAMI_DAT, KAGAMI_TSUBO_TANKA, KAGAMI_LOAD_CNT
                     // and KAGAMI_ZEUIKO_CNT in that order, so they must follow the order
                     // getKagamiKingaku returns.
                     pjBuken.KAGAMI_DAT = kagamiKingaku.Item1;
                     pjBuken.KAGAMI_TSUBO_TANKA = kagamiKingaku.Item2;
                     pjBuken.KAGAMI_LOAD_CNT = kagamiKingaku.Item3;
                     pjBuken.KAGAMI_ZEUIKO_CNT = kagamiKingaku.Item4;
                 }
             }).ConfigureAwait(true);

            return true;
        }

        /// <summary>
        /// プロジェクト建物表KSpreadGridD
        /// </summary>
        /// <param name="pjBukenList"></param>
        private async void setTsuboTanka(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // Does the same work as setTsuboTankaAsync, but it is async void: callers cannot await
            // it and get no result from it.
            if (pjBukenList == null) { return; }
            if (pjBukenList.Count() <= 0) { return; }

            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.OPT_ESCOMPASS_VE) { return; }

            await new ProgressTaskProcessor().ExecTaskAsync(async () =>
            {
                foreach (var pjBuken in pjBukenList)
                {
                    var kagamiKingaku = await getKagamiKingaku(pjBuken).ConfigureAwait(true);

                    pjBuken.KAGAMI_DAT = kagamiKingaku.Item1;
                    pjBuken.KAGAMI_TSUBO_TANKA = kagamiKingaku.Item2;
                    pjBuken.KAGAMI_LOAD_CNT = kagamiKingaku.Item3;
                    pjBuken.KAGAMI_ZEUIKO_CNT = kagamiKingaku.Item4;
                }
            }).ConfigureAwait(true);
        }

        //コマンドの有効状態の判定を行う。

        #region コマンドの有効状態
        public bool judgeDispState(EXEC_TYPE execType)
        {
            bool isActivexecType = false;
            // Import in select mode is allowed before any other check. Every other command is
            // disabled in select mode, either at the return below or by the SELECT case of the
            // switch.
            if (editMode == EDIT_FLG.SELECT && execType == EXEC_TYPE.TYPE_IMPORT)
            {
                return true;
            }
            //モード制御
            //選択モードは包含型Import以外は無効
            //EXCEL過去データ取込み中は他のItem使用不可
            if (K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode() == 1 ||
               !shitenkanBukenHyojiModeFlg)
            {
                //選択モード
                if (editMode == EDIT_FLG.SELECT)
                {
                    return false;
                }

                //無効にするモード//-----ファイル-----
                if (activeMode == PJ_BK_MODE.BUKEN &&
                   isEmptySpread(projectSpread))
                {
                    return false;
                }
                if (activeMode == PJ_BK_MODE.TREE || activeMode == PJ_BK_MODE.PROJECT)
                {
                    // With the tree or project pane active and the project grid empty, only
                    // building save is disabled.
                    if (isEmptySpread(projectSpread) && execType == EXEC_TYPE.TYPE_BUKENSAVE)
                    {
                        return false;
                    }
                }
                //保存
                EXEC_TYPE[] buttons =
                {
                    EXEC_TYPE.TYPE_BUKENSAVE,/*建物保存*/
                    EXEC_TYPE.TYPE_CUT,/*切り取り*/
                    EXEC_TYPE.TYPE_DELETE,/*削除*/
                    EXEC_TYPE.TYPE_NEW,
                    EXEC_TYPE.TYPE_OYABUKENSAVE,/*親建物保存は無効*/
                    EXEC_TYPE.TYPE_UPLOAD,/*ファイルアップロード*/
                    EXEC_TYPE.TYPE_COPY,/*コピー*/
                    EXEC_TYPE.TYPE_IMPORT,/*Excel取込み*/
                    EXEC_TYPE.TYPE_EXPORT,
                    EXEC_TYPE.TYPE_SOLVIRIXCSV,
                    EXEC_TYPE.TYPE_REDUCE_DATA,
                };

                // Listed commands are decided by enableCommand alone, so the rights check and the
                // selection switch below do not apply to them in this block.
                if (buttons.Contains(execType))
                {
                    return enableCommand(execType);
                }
                if (execType == EXEC_TYPE.TYPE_PASTE)
                {

                    // Paste is refused for another branch's civil-works item. When canRegistDoki
                    // allows the item, isActivexecType exempts paste from the rights check below,
                    // but the switch still decides the result.
                    var itemShitenCd = getItemShitenCd();

                    //他支店の土木は貼り付け不可
                    if (isTashitenDoki(itemShitenCd))
                    {
                        return false;
                    }
                    else if (canRegistDoki(itemShitenCd))
                    {
                        isActivexecType = true;
                    }
                }

            }


            // Users without building-management rights lose these commands. The one exception is
            // delete in the building pane under the VE option. Several of these commands have
            // already returned through enableCommand when the block above ran, so this list
            // decides them only when that block is skipped.
            if (!KengenUtility.HasBukenManage() && !isActivexecType)
            {
                if ((execType == EXEC_TYPE.TYPE_FOLDERSAVE ||
                    execType == EXEC_TYPE.TYPE_CUT ||
                    execType == EXEC_TYPE.TYPE_COPY ||
                    execType == EXEC_TYPE.TYPE_PASTE ||
                    execType == EXEC_TYPE.TYPE_DELETE ||
                    execType == EXEC_TYPE.TYPE_GOMIBAKOOPEN ||
                    execType == EXEC_TYPE.TYPE_GOMIBAKOCLEAR ||
                    execType == EXEC_TYPE.TYPE_IMPORT ||
                    execType == EXEC_TYPE.TYPE_EXPORT ||
                    execType == EXEC_TYPE.TYPE_REDUCE_DATA) &&
                    !(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_ESCOMPASS_VE && execType == EXEC_TYPE.TYPE_DELETE && activeMode == PJ_BK_MODE.BUKEN))
                {
                    return false;
                }
                // Without the right, edit is also off while the tree pane is active.
                if (execType == EXEC_TYPE.TYPE_EDIT && activeMode == PJ_BK_MODE.TREE)
                {
                    return false;
                }
            }
            bool isActive = false;
            bool isPasteFlg = false;
            // The result starts as false. In Excel past-data import mode only the file list can be
            // enabled, select mode leaves every command off, and every other mode uses the
            // per-command rules.
            switch (editMode)
            {
                //EXCEL過去データ取込み
                case EDIT_FLG.EXCEL_KAKO:
                    // Grid selections are read only when the grid has rows, so an empty grid
                    // counts as no selection.
                    VmTree<UdtProjectInf> pj1 = (VmTree<UdtProjectInf>)projectTree.SelectedItem;
                    UdtIOProjectBukenInf_List pjBk1 = null;
                    if (projectSpread.RowCount > 0)
                    {
                        pjBk1 = SelectedPjList;
                    }
                    UdtIOProjectBukenInf_List newPjBk = null;
                    if (bukenSpread.RowCount > 0)
                    {
                        newPjBk = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
                    }

                    //EXCEL過去データ取込み中はファイル一覧のみ有効
                    if (execType == EXEC_TYPE.TYPE_FILELIST)
                    {
                        // File list is enabled when the active pane has a selection: a tree node,
                        // a project row or a building row.
                        if (activeMode == PJ_BK_MODE.TREE && pj1 != null)
                        {
                            isActive = true;
                        }
                        else if (activeMode == PJ_BK_MODE.PROJECT && pjBk1 != null)
                        {
                            isActive = true;
                        }
                        else if (activeMode == PJ_BK_MODE.BUKEN && newPjBk != null)
                        {
                            isActive = true;
                        }
                    }
                    break;
                //選択モード
                case EDIT_FLG.SELECT:
                    break;
                default:
                    // Same selection reading as the Excel case: a tree node, then a project row
                    // and a building row only when those grids have rows.
                    VmTree<UdtProjectInf> pj = (VmTree<UdtProjectInf>)projectTree.SelectedItem;
                    UdtIOProjectBukenInf_List pjBk = null;
                    if (projectSpread.RowCount > 0)
                    {
                        pjBk = SelectedPjList;
                    }
                    UdtIOProjectBukenInf_List newPjBuken = null;
                    if (bukenSpread.RowCount > 0)
                    {
                        newPjBuken = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
                    }
                    switch (execType)
                    {
                        case EXEC_TYPE.TYPE_FOLDERSAVE://フォルダ保存
                            // Folder save and parent-building save need a tree node whose
                            // OYA_BUKEN_FLG is false or null.
                            if (pj != null && (pj.Tree.OYA_BUKEN_FLG == null || pj.Tree.OYA_BUKEN_FLG == false))
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_OYABUKENSAVE://親建物保存
                            if (pj != null && (pj.Tree.OYA_BUKEN_FLG == null || pj.Tree.OYA_BUKEN_FLG == false))
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_BUKENSAVE://建物保存
                            // Building save needs the selected project row to have OYA_BUKEN_FLG
                            // equal to true; null or false keeps it disabled.
                            if (pjBk != null && (pjBk.OYA_BUKEN_FLG != null && pjBk.OYA_BUKEN_FLG == true))
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_EDIT://編集
                            // && binds tighter than ||, so edit is enabled for a tree node with a
                            // PROJECT_NO, a selected project row in the project pane, or a
                            // selected building row in the building pane.
                            if (activeMode == PJ_BK_MODE.TREE &&
                                pj != null &&
                                activeMode == PJ_BK_MODE.TREE &&
                                pj.Tree.PROJECT_NO != null ||
                                activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                                activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_CUT:
                            if (activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                                activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_OPEN:
                        case EXEC_TYPE.TYPE_COPY:
                        case EXEC_TYPE.TYPE_DELETE:
                        case EXEC_TYPE.TYPE_EXPORT:
                        case EXEC_TYPE.TYPE_SOLVIRIXCSV:
                        case EXEC_TYPE.TYPE_VE_SEARCH:
                        case EXEC_TYPE.TYPE_SEARCH_TEMP_FILE:
                            // These commands are enabled whenever the active pane has a selection.
                            if (activeMode == PJ_BK_MODE.TREE &&
                                pj != null ||
                                activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                                activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_UPLOAD:
                        case EXEC_TYPE.TYPE_FILELIST:
                            if (activeMode == PJ_BK_MODE.TREE &&
                               pj != null ||
                               activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                               activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            // Upload and file list also need currentTree to carry a PROJECT_NO,
                            // but that is enforced only in the tree pane. For example, in the
                            // project pane with a row selected and currentTree null, the command
                            // stays enabled.
                            if (isActive)
                            {
                                if (currentTree != null && currentTree.Tree != null && currentTree.Tree.PROJECT_NO != null)
                                {
                                    break;
                                }
                                else if (activeMode == PJ_BK_MODE.TREE)
                                {
                                    isActive = false;
                                    break;
                                }
                            }
                            break;
                        case EXEC_TYPE.TYPE_REDUCE_DATA:
                            if (activeMode == PJ_BK_MODE.TREE &&
                               pj != null ||
                               activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                               activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            // Same rule as upload: without a PROJECT_NO on currentTree, only the
                            // tree pane loses reduce data.
                            if (isActive)
                            {
                                if (currentTree != null && currentTree.Tree != null && currentTree.Tree.PROJECT_NO != null)
                                {
                                    break;
                                }
                                else if (activeMode == PJ_BK_MODE.TREE)
                                {
                                    isActive = false;
                                    break;
                                }
                            }
                            break;
                        case EXEC_TYPE.TYPE_PASTE:
                            // Treenodeが子ノードの時は貼付可
                            if (activeMode == PJ_BK_MODE.TREE && pj != null && (pj.Tree.OYA_BUKEN_FLG == null || pj.Tree.OYA_BUKEN_FLG == false))
                            {
                                if (copyBukenList != null && !kiriHariFlg)
                                {
                                    foreach (var item in copyBukenList)
                                    {
                                        if (item.BUKEN_NO != null)
                                        {
                                            isPasteFlg = true;
                                            break;
                                        }
                                    }

                                    if (isPasteFlg)
                                    {
                                        break;
                                    }

                                    isActive = true;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // Elsewhere, paste follows haritsukeFlg, but a pending cut enables it:
                            // haritsukeFlg false with kiriHariFlg true gives true.
                            isActive = haritsukeFlg;
                            if (kiriHariFlg)
                            {
                                isActive = kiriHariFlg;
                            }
                            break;
                        case EXEC_TYPE.TYPE_IMPORT:
                            // In the tree or project pane, import needs a tree node. In the
                            // building pane it needs a selected project row, not a building row.
                            if ((activeMode == PJ_BK_MODE.TREE ||
                                activeMode == PJ_BK_MODE.PROJECT) && pj != null ||
                                activeMode == PJ_BK_MODE.BUKEN && pjBk != null)
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_COLOR:
                            if (activeMode == PJ_BK_MODE.PROJECT && pjBk != null ||
                                activeMode == PJ_BK_MODE.BUKEN && newPjBuken != null)
                            {
                                isActive = true;
                            }
                            break;
                        case EXEC_TYPE.TYPE_SOKATSUKG:
                            // Needs a selected building row, whatever pane is active.
                            if (newPjBuken != null)
                            {
                                isActive = true;
                            }
                            break;
                        default:
                            // Commands without a rule here are enabled outside the Excel and
                            // select modes.
                            isActive = true;
                            break;
                    }

                    // 管理者ではなく一般ユーザが見ており、かつ建物の期間が終了している場合に建物保存を許可しない。
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_ESCOMPASS_VE &&
                            !K_ESCOMPASS_CLIENT.Utility.KengenUtility.HasBukenManage() &&
                            SelectedPjList != null)
                    {
                        // Only building save is affected. An end date of yesterday disables it,
                        // while an end date of today is not before DateTime.Today and keeps it
                        // enabled.
                        if (SelectedPjList.KIKAN_SHURYO_DT.HasValue && SelectedPjList.KIKAN_SHURYO_DT < DateTime.Today)
                        {
                            switch (execType)
                            {
                                case EXEC_TYPE.TYPE_BUKENSAVE:
                                    isActive = false;
                                    break;
                            }
                        }
                    }
                    break;
            }

            return isActive;

        }

        #endregion


        /// <summary>
        /// PJ、BK情報のTreeの選択状態が変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void projectTree_SelectedItemChanged(Object sender, RoutedPropertyChangedEventArgs<object> e)
        {

            // All handling of the new tree selection is done by onSelectedTreeItem; this handler
            // only passes on the event args.
            onSelectedTreeItem(e);

        }

        /// <summary>
        /// 選択したプロジェクトノードかを判定する
        /// </summary>
        /// <param name="newSelection"></param>
        /// <returns></returns>
        public bool isMovavbleByShitenCd(UdtProjectInf newSelection)
        {

            string loginShitenCode = ((App)Application.Current).loginInfo.shitenCode;

            // A node in the login branch can be moved.
            if (newSelection.SHITEN_CD == loginShitenCode)
            {
                return true;
            }

            //ログインユーザ本社・本店の場合
            if (string.IsNullOrWhiteSpace(loginShitenCode))
            {
                // A blank login branch code allows every node.
                return true;
            }

            //選択行が空白の場合
            if (string.IsNullOrWhiteSpace(newSelection.SHITEN_CD))
            {
                // A node with a blank branch code takes the code of its nearest ancestor that has
                // one, found by matching OYA_PROJECT_NO to PROJECT_NO in treeData. If the chain
                // reaches a project with no parent in treeData, the node is allowed. For example,
                // node A is blank and its parent B has code X: login X gives true and login Y
                // gives false.
                var project = newSelection;
                while (string.IsNullOrWhiteSpace(project.SHITEN_CD))
                {

                    project = treeData.FirstOrDefault(x => x.PROJECT_NO == project.OYA_PROJECT_NO);

                    if (project == null)
                    {
                        return true;
                    }
                }
                if (loginShitenCode == project.SHITEN_CD)
                {
                    return true;
                }
            }
            // A node with its own non-blank code from another branch ends here as false.
            return false;
        }

        private async void projectSpread_SelectionChanged(object sender, EventArgs e)
        {
            // Selection handling is done by onSelectedSpreadItem; the event args are not used.
            onSelectedSpreadItem();
        }

        /// <summary>
        /// すべてのプロジェクトの建物情報と削除予定の建物情報を検索する。
        /// </summary>
        private async Task<IEnumerable<UdtIOProjectBukenInf_List>> getProjectBukenDeleteListAsync()
        {
            KESContext kesContext = new KESContext();

            // 建物ファイル管理からファイルホルダー以外の情報を取得する。
            var res = await kesContext.WsSelectBukenDelDatForZenPjAsync(new WsSelectBukenDelDatParam
            {
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                TantoCode = UserUtility.GetLoginUserInfo().tantoshaCode,
                OptionCode = (int)((App)Application.Current).OptionCode
            }).ConfigureAwait(true);

            // 建物情報取得結果がnullなら終了
            if (res?.OutBukenDelDat == null)
            {
                return null;
            }

            //Sprerad情報の取得とBaseUDTへの格納
            List<UdtIOProjectBukenInf_List> ioBukenInfo = new List<UdtIOProjectBukenInf_List>();

            var topData = res.OutBukenDelDat.FirstOrDefault();
            if (topData != null && !string.IsNullOrEmpty(topData.FileTypeCd))
            {
                res.OutBukenDelDat.OrderByDescending(x => x.FileTypeCd, new WindowsCompatibleStringComparer());
            }

            // The service response is turned into grid rows, using the current branch-crossing
            // display flag.
            ioBukenInfo = new ProjectBukenInfoController().setProjectInfo(res, shitenkanBukenHyojiModeFlg, true);

            //リストの工事番号から設計担当部署コードを取得、該当があったら建物の行に表示
            foreach (var pjBuken in ioBukenInfo)
            {
                // The name lookup is made once per building, and each call is awaited before the
                // next one.
                var name = await((App)Application.Current).wsAccess.WsGetNameBukenNameAsync(pjBuken.BUKEN_NO.ToString()).ConfigureAwait(true);
                if (name != null)
                {
                    // The department name is read from the NAME column of the first row of the
                    // M_NAME table.
                    string bushoName = name.Tables["M_NAME"].Rows[0]["NAME"].ToString();
                    // The name is applied only when it is not empty and the row has no
                    // BUKEN_TANTOBUSHO_CD, so rows that already have a department code keep
                    // theirs.
                    if (!string.IsNullOrEmpty(bushoName) && string.IsNullOrWhiteSpace(pjBuken.BUKEN_TANTOBUSHO_CD))
                    {
                        pjBuken.BUKEN_TANTOBUSHO = bushoName;
                    }
                }
            }

            return ioBukenInfo;
        }

        /// <summary>
        /// 削除予定建物フォルダに入っている建物情報を、C050 のごみ箱クリアですべて削除し、その結果を返す。
        /// </summary>
        private async Task<RESULT> clearTrashBoxAsync()
        {
            // The trash is emptied by C050's own clear, sent as C050_010_Trash sends it; the caller
            // has asked the user and shows the result.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync<int>(this, ServiceConstant.C050_TRASH_DELETE_PROJECT_BUKEN_TRASH_CLEAR, KengenUtility.GetOptionCode()).ConfigureAwait(true);
            // Only STATUS_ERROR maps to FAILURE; every other status maps to SUCCESS. A status
            // string that names no member of the enum makes Enum.Parse throw.
            string status = ServiceUtility.GetStatus(response);
            return (ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR), status)
                == ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR.STATUS_ERROR ? RESULT.FAILURE : RESULT.SUCCESS;
        }

        /// <summary>
        /// プロジェクト情報・建物情報検索条件のセット
        /// </summary>
        /// <param name="yokyuKbn">要求区分</param>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <param name="searchFlg">全権限フラグ</param>
        /// <returns></returns>
        private WsSearchProjectBuken setSearchJoken(YOKYU_KBN yokyuKbn, int? projectNo, bool? searchFlg, BUKENLOAD_MODE MODE = BUKENLOAD_MODE.NORMAL)
        {
            // The caller's request type, project number and search flag are combined with the
            // window's current assignee, narrowing and search fields. MODE defaults to NORMAL.
            WsSearchProjectBuken searchJoken = new WsSearchProjectBuken
            {
                YokyuKbn = yokyuKbn,
                ProjectNo = projectNo,
                BukenJiTantosha = bukenJiTantosha,
                BukenNarrow = bukenNarrow,
                BukenSearch = bukenSearch,
                SearchFlg = searchFlg,
                BukenLoadMode = MODE,
                OptionCode = KengenUtility.GetOptionCode()
            };
            return searchJoken;
        }


        /// <summary>
        /// 建物Spreadの右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pjBukenSpread_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // During Excel past-data import, marking the event handled stops the context menu from
            // opening; in other modes it opens as normal.
            if (editMode == EDIT_FLG.EXCEL_KAKO)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Buken Spread外右クリック判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pjBukenSpread_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // rangaiClickFlg is cleared when checkSpreadArea accepts the click position on this
            // grid and set otherwise, and it is kept for other handlers to read.
            if (SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e))
            {
                rangaiClickFlg = false;
                return;
            }
            rangaiClickFlg = true;
        }



    }
}
