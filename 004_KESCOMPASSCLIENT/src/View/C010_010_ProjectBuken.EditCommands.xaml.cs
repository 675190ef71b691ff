/*
 * Handles the editing commands of the project and buken window: reloading the lists from the home
 * button, re-fetching a spread, inserting folders, parent bukens, bukens and togo mitsumori,
 * opening comparison and evaluation windows, moving the buken row selection, editing a buken row,
 * and copy or cut. Most steps send requests through vm, show the returned status with StatMsgBox
 * or msg, and then update the spreads, the tree or the selection fields. Shared state includes
 * activeMode, currentTree, SelectedPjList and SelectedBkList, the lastFolderNo, lastBukenNo and
 * lastProjectNo fields, and RirekiSelectEventLocked, which is paired with releases of sem. Insert
 * paths take exclusion with vm.SwapHaitaGroup before the insert request is sent. InsertBuken reads
 * vm.WsSearchConfigStat, which home_MouseDown stores. Copy and cut both put their rows into
 * copyBukenList and set haritsukeFlg and kiriHariFlg the opposite way round.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using Infragistics.Themes;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PARTS_COMMON = K_ESCOMPASS_CLIENT_LIB.Constant.PARTS_COMMON;
using MainWindow = K_ESCOMPASS_CLIENT.View.B010_010_EscortMenu;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件管理画面の処理を定義する。
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド

        #region 初期起動

        /// <summary>
        /// 直近案件履歴タブが選択された際の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentBukenList_MouseEnter(object sender, MouseEventArgs e)
        {
            //再度初期化が走らないためのロック
            if (RirekiSelectEventLocked)
            {
                // sem is released only while RirekiSelectEventLocked is set; when the flag is
                // clear, entering the list does nothing.
                sem.Release();
            }
        }

        /// <summary>
        /// ホームボタンをマウスダウンした処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async private void home_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Stays false unless the lock check further down is reached. The finally block uses it
            // to decide whether this call must release sem.
            bool RirekiEventLocked = false;
            try
            {
                // The last-selected numbers are settled (falling back to the root folder) before
                // vm.clearDispData empties the display.
                checkLastNo();
                vm.clearDispData();

                // アプリケーション設定情報取得
                KAppCommonLogic kapplogic = new KAppCommonLogic();
                // The config request depends on whether vm.PJNO is set. Its Stat is kept on
                // vm.WsSearchConfigStat, and InsertBuken later reads that value to fill
                // ConfigInfs.
                var selectinfo = createConfigInfo(((vm.PJNO != null) ? true : false));
                var WsSearchConfig = await kapplogic.GetAppConfig2Async(selectinfo);
                vm.WsSearchConfigStat = WsSearchConfig.Stat;

                // The config fetch above has already run even when the click only hides vs_msg. A
                // left click on vs_msg hides it and ends the handler without reloading anything.
                if (sender == vs_msg && e.ChangedButton == MouseButton.Left)
                {
                    vs_msg.Visibility = System.Windows.Visibility.Hidden;
                    return;
                }
                // In project mode only a left click resets the parent-all flag, the mode and the
                // parent name and focuses the tree. Any other button returns at once, and in
                // neither case is the buken data fetched.
                if (activeMode == PJ_BK_MODE.PROJECT)
                {
                    if (e.ChangedButton == MouseButton.Left)
                    {
                        vm.RESET_OYA_ALL_FLG();
                        vm.RESET_PJ_BK_MODE();
                        vm.RESET_OYA_NM();
                        vm.SetFocus(projectTree);
                    }
                    return;
                }
                // When the history lock is already held, the reload is skipped. RirekiEventLocked
                // is then true, so the finally block does not release sem.
                RirekiEventLocked = RirekiSelectEventLocked;
                if (RirekiEventLocked)
                {
                    return;
                }
                // BUKEN_SHOW_FLAG is the inverse of HIDE_BUKEN_FLG, so hidden-buken mode sends
                // false. The other fields come from the project number and the four search term
                // controls.
                var info = new WsPJNoSelect_BK { NO = vm.PJNO, KOMOKU_ID = kBukkenSearchTerm1.Kg_combobox_koumoku.Value, KEYWORD1 = kBukkenSearchTerm1.Kg_textbox_keyword1.Value, KEYWORD2 = kBukkenSearchTerm1.Kg_textbox_keyword2.Value, KEYWORD_AND_OR = kBukkenSearchTerm1.Kg_combobox_andor.Value, OYA_ALL_FLG = vm.OYA_ALL_FLG, BUKEN_SHOW_FLAG = (vm.HIDE_BUKEN_FLG ? false : true)};

                // The fetched buken data goes to UpdateBukenMeter first. The close ratio project
                // list is rebuilt before the mode and parent name are reset.
                UpdateBukenMeter(await vm.GetBkDataAsync(info));
                vm.CreateCloseUriageGenkaRitsuProjectList();
                vm.RESET_PJ_BK_MODE();
                vm.RESET_OYA_NM();
                vm.SetFocus(projectTree);
            }
            catch (Exception ex)
            {
                // Exceptions are shown, not rethrown, and the finally block still decides about
                // sem.
                msg.Exception(ex);
            }
            finally
            {
                // Releases only when this call did not see the lock at the check but the flag is
                // set now. For example, with the lock set, a left click on vs_msg returns early
                // with RirekiEventLocked still false, so sem is released once.
                if (!RirekiEventLocked && RirekiSelectEventLocked)
                {
                    sem.Release();
                }
            }
        }

        /// <summary>
        /// 選択しているプロジェクトNo.が無い場合に、最初のプロジェクトを
        /// 選択状態にする。
        /// また、スプレッドが空の場合は、lastFolderNoにルート案件を設定する。
        /// </summary>
        private void checkLastNo()
        {
            // Both spreads are passed to isEmptySpread before getLastNo. Their return values are
            // not used in this method.
            isEmptySpread(projectSpread);
            isEmptySpread(bukenSpread);

            // getLastNo runs before the fallback check and saveLastNo runs after it, so the three
            // last-number fields are read, possibly defaulted, and written back in that order.
            getLastNo();

            // True when at least one of the three numbers has a value. When all three are null,
            // this is false and the root fallback below applies.
            bool nonSelect = new int?[] { lastFolderNo, lastBukenNo, lastProjectNo }.Any(num => num.HasValue);

            if (!nonSelect)
            {
                // TopNode is cast to VmTree<UdtProjectInf>, and its PROJECT_NO becomes
                // lastFolderNo, so the root node acts as the selected folder.
                lastFolderNo = ((VmTree<UdtProjectInf>)TopNode).Tree.PROJECT_NO;
            }
            saveLastNo();
        }


        /// <summary>
        /// 現在フォーカスを持っている案件Noを取得する。
        /// </summary>
        /// <param name="list">呼出し元データリスト</param>
        /// <returns>案件No</returns>
        private int? getSelectedPjNo(object list)
        {
            // Stays null when nothing matches, and for any argument that is not one of the three
            // handled types.
            int? no = null;
            bool isEmpty = false;

            if (list == null) return null;

            //スプレッドの場合
            if (list is GC_CLIENT_CUSTOM.KSpreadGrid)
            {
                var sp = (GC_CLIENT_CUSTOM.KSpreadGrid)list;
                // The spread branch does not use sp. It always looks at projectSpread first and
                // then bukenSpread, whichever spread was passed in.
                isEmpty = isEmptySpread(projectSpread); //案件一覧が空かどうか
                if (!isEmpty)
                {
                    // Order of precedence: the selected project row's OYA_PROJECT_NO, then the
                    // first row's. Only when this yields nothing does the same order run on
                    // bukenSpread.
                    if (SelectedPjList != null)
                    {
                        return SelectedPjList.OYA_PROJECT_NO;
                    }
                    var prList = projectSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>();
                    if (prList.Any())
                    {
                        return prList.First().OYA_PROJECT_NO;
                    }
                }

                isEmpty = isEmptySpread(bukenSpread); //部単位一覧が空かどうか
                if (!isEmpty)
                {
                    if (SelectedBkList != null)
                    {
                        return SelectedBkList.OYA_PROJECT_NO;
                    }
                    var bkList = bukenSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>();
                    if (bkList.Any())
                    {
                        return bkList.First().OYA_PROJECT_NO;
                    }
                }
            }
            else if (list is SYMETEC_CLIENT_CUSTOM.KTreeView)
            {
                var tv = (SYMETEC_CLIENT_CUSTOM.KTreeView)list;
                // Here isEmpty means the tree has items and a selected node. Only then is the
                // selected node's PROJECT_NO returned.
                isEmpty = tv.Items.Count > 0 && tv.SelectedItem != null;
                if (isEmpty)
                {
                    var u = (VmTree<UdtProjectInf>)tv.SelectedItem;
                    no = u.Tree.PROJECT_NO;
                }
            }
            else if (list is VmTree<UdtProjectInf>)
            {
                var tree = (VmTree<UdtProjectInf>)list;
                // For a tree node, its PROJECT_NO is returned when it has a value; otherwise the
                // result stays null.
                isEmpty = tree != null && tree.Tree.PROJECT_NO.HasValue;
                if (isEmpty)
                {
                    no = tree.Tree.PROJECT_NO;
                }

            }
            return no;
        }
        #endregion
        #region リフレッシュ

        /// <summary>
        /// スプレッド情報を再取得する。
        /// </summary>
        /// <param name="spread">該当のスプレッドコントロール</param>
        /// <returns>取得したかどうか</returns>
        async private Task<bool> refleshSpread(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            //スプレッドの再取得
            var res = await vm.GetPJDataAsync();
            // Tree info and parent tree info are updated before the status check, so they change
            // even when the fetch reports an error.
            setCurrentTreeInf(res);
            ClearOyaTreeInf();

            //ノードにエラーを出し中断
            if (!res.StatMsgBox(this, true))
            {
                // When StatMsgBox returns false for the status, the folder tab handler runs and
                // false is returned.
                tab_folder_Click(null, null);
                return false;
            }

            //取得出来ているかどうか
            bool isData = false;

            // isData is true only when Data is non-null and holds at least one row.
            if (res.Data != null)
            {
                List<UdtIOProjectBukenInf_List> l = res.Data as List<UdtIOProjectBukenInf_List>;
                isData = l.Count > 0;
            }

            if (isData)
            {
                spread.ItemTheme = iGColorUtil.SetSpreadItemTheme();

                // Scrolling to a row happens only when a project row was selected before the
                // refresh.
                if (SelectedPjList != null)
                {
                    int rowIndex;
                    VmTree<UdtProjectInf> p;
                    // In folder mode the search starts from projectTree's DataContext. Otherwise
                    // it starts from the selected tree node.
                    if (activeMode == PJ_BK_MODE.FOLDER)
                    {
                        p = projectTree.DataContext as VmTree<UdtProjectInf>;
                    }
                    else
                    {
                        p = projectTree.SelectedItem as VmTree<UdtProjectInf>;
                    }
                    // A breadth-first search finds the node whose PROJECT_NO equals the row's
                    // OYA_PROJECT_NO and whose EDA_NO equals its PROJECT_OYA_KBN.
                    var treeNode = p.BreadthFirstSearchEx(new Func<VmTree<UdtProjectInf>, bool>(y =>
                    {
                        return y.Tree.PROJECT_NO == SelectedPjList.OYA_PROJECT_NO && y.Tree.EDA_NO == SelectedPjList.PROJECT_OYA_KBN;
                    }));
                    // When no node is found, or the node is not a VmProjectBuken, the
                    // null-conditional gives a null item.
                    UdtIOProjectBukenInf_List item = (UdtIOProjectBukenInf_List)((treeNode as VmProjectBuken)?.MatchIOProjectBukenInf());
                    // 0:案件スプレッド 1:部単位スプレッド(デフォルト)
                    if (vm.SpdChangeFlg == 0)
                    {
                        // With a runtime sort column, the index is looked up in SortedRows so it
                        // matches the displayed order; otherwise the ItemsSource order is used.
                        // For example, an item at source index 5 with sorted position 2 scrolls to
                        // row 2.
                        var sortedColumn = projectSpread.Columns.GetRuntimeSortedColumns().FirstOrDefault();
                        rowIndex = sortedColumn != null ? sortedColumn.SortedRows.IndexOf(item) : projectSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>().ToList().IndexOf(item);
                        //案件情報タブ表示時の選択行をスクロールで表示する
                        KScreenUtil.SetVisibleRow(projectSpread, rowIndex);
                    }
                    else
                    {
                        // Same lookup for the buken spread, chosen when SpdChangeFlg is not 0.
                        var sortedColumn = bukenSpread.Columns.GetRuntimeSortedColumns().FirstOrDefault();
                        rowIndex = sortedColumn != null ? sortedColumn.SortedRows.IndexOf(item) : bukenSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>().ToList().IndexOf(item);
                        //部単位情報タブ表示時の選択行をスクロールで表示する
                        KScreenUtil.SetVisibleRow(bukenSpread, rowIndex);
                    }
                }
            }
            else
            {
                // 0:案件スプレッド 1:部単位スプレッド(デフォルト)
                if (vm.SpdChangeFlg == 0)
                {
                    // With no data, only the spread chosen by SpdChangeFlg is cleared (0 means the
                    // project spread, any other value the buken spread). The other spread keeps
                    // its rows.
                    projectSpread.ItemsSource = null;
                    projectSpread.ItemTheme = iGColorUtil.SetSpreadItemTheme();
                }
                else
                {
                    bukenSpread.ItemsSource = null;
                    bukenSpread.ItemTheme = iGColorUtil.SetSpreadItemTheme();
                }
                // The close ratio is cleared and the folder tab handler runs. True is still
                // returned below, because the status itself was not an error.
                vm.CloseUriageGenkaRitsu = null;
                tab_folder_Click(null, null);
            }

            // True means the status was accepted, whether or not rows came back.
            return true;
        }
        #endregion
        #region 編集

        /// <summary>
        /// フォルダを挿入する。
        /// </summary>
        async private Task InsertFolder()
        {
            // 案件情報の取得
            var PjInf = new UdtProjectInf();
            // The project info for the current node is used to tell whether the selected node is
            // at buken level. A buken-level node gets a shortcut folder from vm.ProjectInfo and
            // vm.ProjectInf; any other node gets an empty folder and a swap of the exclusion
            // group.
            PjInf = vm.GetProjectInf(currentTree.Tree.PROJECT_NO); //案件番号から案件情報を取得
                                                                   // 空フォルダ作成
            VmTree<UdtProjectInf> folderInf = new VmTree<UdtProjectInf>();
            folderInf = null; // 念のためnullにしておく
                              // ショートカットフォルダを作成したため排他ユーザーにチェックを入れてもしなくても挿入する

            //案件を選択しているかどうか
            bool selectPj = currentTree.Tree.EDA_NO.HasValue;
            //部単位を選択しているかどうか
            bool selectBk = selectPj && PjInf.PROJECT_LEV == ClientConstant.PROJECT_LEV_BUKEN;
            // 対象の階層が部単位か通常フォルダのいずれかを判定して処理を行う
            if (selectBk) // 対象の階層が部単位の場合
            {
                // 部単位（ショートカットフォルダ）作成
                folderInf = vm.CreateFolderInf(vm.ProjectInfo.PROJECT_NO, vm.ProjectInf.PROJECT_NO, vm.ProjectInf.EDA_NO);
            }
            else // 対象の階層が通常フォルダの場合
            {
                // 空フォルダ作成
                folderInf = vm.CreateFolderInf(currentTree.Tree.PROJECT_NO);
                // フォルダNoをセットしているので、排他ユーザーを入れ替える。
                vm.SwapHaitaGroup(currentTree.MatchProjectKengen());
            }
            // フォルダ登録
            //登録先フォルダの親階層に排他ユーザーを挿入
            //nullの場合でもInsertFolderを呼ぶ（folderInfの中にUPDATE対象がセットされていないだけでここでは処理しているため消さないこと）
            var insFolderData = await vm.InsertFolderAsync(folderInf);
            // The message source depends on kCheckBoxNoAddPJ_BKTree: mrvMsg when it is checked,
            // Result itself otherwise. dynamic lets either one be indexed with [0].
            if (insFolderData.StatMsgBox(this))
            {
                dynamic msgdisp = (kCheckBoxNoAddPJ_BKTree.IsChecked == true) ? insFolderData.Result.mrvMsg : insFolderData.Result;
                msg.Info(msgdisp[0]);
                if (kCheckBoxNoAddPJ_BKTree.IsChecked == true)
                {
                    // The project and buken data are refreshed only when the checkbox is checked.
                    await refreshProjectBuken();
                }
            }
        }

        /// <summary>
        /// 親部単位を挿入する。
        /// </summary>
        async private Task InsertOyaBuken()
        {
            // 案件情報の取得
            var PjInf = vm.GetProjectInf(currentTree.Tree.PROJECT_NO); //案件番号から案件情報を取得
            // 建物情報・代理店情報は取得しない
            var info = new WsBukkenSelectInf_NT { PROJECT_NO = PjInf.PROJECT_NO, EDA_NO = PjInf.EDA_NO, PROJECT_LEV = PjInf.PROJECT_LEV, SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN, BACKUP_SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN_BACKUP, KEIJYO_YMD_FROM = DateUtility.ToString(vm.Kg_textbox_kikan.From), KEIJYO_YMD_TO = DateUtility.ToString(vm.Kg_textbox_kikan.To), ORDER_BY = ClientConstant.PROJECT_BUKEN_ORDER_BY_PROJECT };
            // ショートカットフォルダを作成する可能性があるので、空フォルダを作成しない
            // 新規作成前に割込みが入らないようただちに更新キーの排他を取っておく（この先は非同期処理を行わない）
            if (!vm.SwapHaitaGroup(PjInf.CreateKengenInfo205()))
            {
                // The role name in the error is the project one unless EDA_NO is the root value,
                // in which case it is the root one. Nothing is inserted after this.
                msg.Error(string.Format(Message.EC010_003, PjInf.EDA_NO != ClientConstant.EDA_NO_ROOT ? ClientConstant.PROJECT_ROLE_NAME_PROJECT : ClientConstant.PROJECT_ROLE_NAME_PJROOT));
                return;
            }
            // The insert is sent with OYA_PROJECT_NO_FOLDERLESS_BUKEN as the parent number, and
            // only after exclusion on the project was obtained.
            var oyaBukenData = await vm.InsertProjectBukenAsync(ClientConstant.OYA_PROJECT_NO_FOLDERLESS_BUKEN, info);
            if (oyaBukenData.StatMsgBox(this))
            {          
                // 挿入を行った際に、選択ノードにサブフォルダが存在しない場合は展開が消えるので直接更新する 
                await ((VmProjectBukenTree)currentTree).ChildrenAdd();
                // After a successful insert, the hide and parent-all flags are set to false, and
                // their checkboxes and kCheckBoxNoAddPJ_BKTree are unchecked together.
                vm.HIDE_BUKEN_FLG = false;
                vm.OYA_ALL_FLG = false;
                folderFinderCheckBox1.IsChecked = false;
                allViewCheckBox1.IsChecked = false;
                kCheckBoxNoAddPJ_BKTree.IsChecked = false;
            }
        }

        /// <summary>
        /// 部単位貼付処理を行う。
        /// </summary>
        async private Task InsertBuken()
        {
            // The table name text is read at the start. It is later the key into ImExtendDic.
            var comb_tblNm = new ComboBoxUtil(null).GetComboText(tblNmCombo);
            //左ツリーが部単位以外かどうか
            bool different = ClientConstant.EDA_NO_BUKEN != currentTree.Tree.EDA_NO;

            // Each of the five search inputs is passed to DataLoadKeyLock with its own lock
            // control before any request is made.
            FormUtil.DataLoadKeyLock(noLoadKeyLock1, kBukkenSearchTerm1.Kg_combobox_koumoku.Value);
            FormUtil.DataLoadKeyLock(noLoadKeyLock2, kBukkenSearchTerm1.Kg_textbox_keyword1.Value);
            FormUtil.DataLoadKeyLock(noLoadKeyLock3, kBukkenSearchTerm1.Kg_textbox_keyword2.Value);
            FormUtil.DataLoadKeyLock(noLoadKeyLock4, vm.OYA_ALL_FLG);
            FormUtil.DataLoadKeyLock(noLoadKeyLock5, kBukkenSearchTerm1.Kg_combobox_andor.Value);

            UdtProjectInf inf = ((VmTree<UdtProjectInf>)projectTree.SelectedItem).Tree;
            // Runs before the try, so the finally cleanup covers every path after this point.
            RESET_OLD_SPREAD_LAYOUT_NM();
            try
            {
                // A return inside the try still runs the finally block, so UnLocks,
                // KanryoInf.Clear and the TblNmDic reset also happen for a root selection.
                if (inf.IsRoot())
                {
                    msg.Info(string.Format(Message.EC010_004, CaptionChangeUtility.PJ_BUKEN_txt_Project));
                    return;
                }

                //同一案件NOの対象の階層フォルダの情報(対象外フォルダの場合は親フォルダの情報)
                UdtProjectInf foldInf = vm.GetDataFolder(currentTree.Tree.PROJECT_NO, false);
                // One folder-level request, carrying KanryoInf and the search terms, is shared by
                // MiageruData, MiageruSaveKaiteiNo and GetBukenTabDataAsync.
                var info = new WsBukkenSelectInf_NT { PROJECT_NO = foldInf.PROJECT_NO, EDA_NO = foldInf.EDA_NO, PROJECT_LEV = foldInf.PROJECT_LEV, SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN, BACKUP_SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN_BACKUP, KEIJYO_YMD_FROM = DateUtility.ToString(vm.Kg_textbox_kikan.From), KEIJYO_YMD_TO = DateUtility.ToString(vm.Kg_textbox_kikan.To), WsKanryoInf = { VALUE = KanryoInf }, LOCK_OUT = false, ORDER_BY = ClientConstant.PROJECT_BUKEN_ORDER_BY_BUKKEN, KOMOKU_ID = kBukkenSearchTerm1.Kg_combobox_koumoku.Value, KEYWORD1 = kBukkenSearchTerm1.Kg_textbox_keyword1.Value, KEYWORD2 = kBukkenSearchTerm1.Kg_textbox_keyword2.Value, KEYWORD_AND_OR = kBukkenSearchTerm1.Kg_combobox_andor.Value, OYA_ALL_FLG = vm.OYA_ALL_FLG };
                //部単位スプレッドで現在選択しているプロジェクトのNo.とEDA_NOを取得
                UdtIOProjectBukenInf prBkInf = vm.MiageruData(info);
                // スプレッドを更新する為に検索して取得した改訂Noを取得しておく
                string saveKaiteiNo = vm.MiageruSaveKaiteiNo(info);
                //建物情報・代理店情報取得
                WsClassInf_NT classInf = await vm.GetBukenTabDataAsync(info);
                // Captured before any insert. Its BUKEN_KAITEI_NO is used both as the revision
                // number and as the argument of the refresh after the insert.
                var bukenSpreadSelectedItem = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
                //明らかに対象の階層の親フォルダではないことを判定
                // 排他情報を登録する
                UdtKengenInf kengenInf = null;
                // 案件を挿入する場所の親フォルダのNoを取得
                int TargetProjectNo = DataModelUtility.GetProjectNo(prBkInf.PROJECT_NO, prBkInf.EDA_NO, prBkInf.PROJECT_LEV);
                // 挿入した部単位を格納
                UdtIOProjectBukenInf HaitaInsertIOPB = new UdtIOProjectBukenInf();
                // 改訂Noがない場合、親部単位を作成する
                if (string.IsNullOrEmpty(saveKaiteiNo))
                {
                    // With no revision number, a parent buken is created first under
                    // TargetProjectNo, and exclusion is taken before that insert is sent.
                    var PjInf = vm.GetProjectInf(TargetProjectNo); //案件番号から案件情報を取得
                    var inf_oya = new WsBukkenSelectInf_NT { PROJECT_NO = PjInf.PROJECT_NO, EDA_NO = PjInf.EDA_NO, PROJECT_LEV = ClientConstant.PROJECT_LEV_BUKEN, SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN, BACKUP_SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN_BACKUP, KEIJYO_YMD_FROM = DateUtility.ToString(vm.Kg_textbox_kikan.From), KEIJYO_YMD_TO = DateUtility.ToString(vm.Kg_textbox_kikan.To), ORDER_BY = ClientConstant.PROJECT_BUKEN_ORDER_BY_PROJECT };
                    // 新規作成前に割込みが入らないようただちに更新キーの排他を取っておく（この先は非同期処理を行わない）
                    if (!vm.SwapHaitaGroup(PjInf.CreateKengenInfo205()))
                    {
                        msg.Error(string.Format(Message.EC010_003, PjInf.EDA_NO != ClientConstant.EDA_NO_ROOT ? ClientConstant.PROJECT_ROLE_NAME_PROJECT : ClientConstant.PROJECT_ROLE_NAME_PJROOT));
                        // The return runs the finally block, so locks and KanryoInf are cleared.
                        return;
                    }
                    var oyaBukenData = await vm.InsertProjectBukenAsync(ClientConstant.OYA_PROJECT_NO_FOLDERLESS_BUKEN, inf_oya);
                    // When the parent insert fails, the method ends; StatMsgBox has already shown
                    // the status.
                    if (!oyaBukenData.StatMsgBox(this))
                    {
                        return;
                    }
                    else
                    {
                        // 親部単位作成処理直後に、ディレクトリ階層の改訂Noを格納する。
                        saveKaiteiNo = oyaBukenData.Result.Model.INSERT_BUKEN_KAITEI_NO;
                        // HaitaInsertIOPB holds the inserted parent row. Its KYODO_KIGYOTAI_NO
                        // decides which CreateKengenInfo305 overload builds the exclusion info.
                        HaitaInsertIOPB = oyaBukenData.Result.InsertIOPB;
                    }
                }
                else 
                {
                    // 部単位を作成する場合、部単位スプレッダから選択された部単位の改訂番号を取得する。
                    saveKaiteiNo = bukenSpreadSelectedItem != null ? bukenSpreadSelectedItem.BUKEN_KAITEI_NO : string.Empty;
                }
                // 改訂Noがある場合に参照する
                if (!(string.IsNullOrEmpty(saveKaiteiNo)))
                {

                    // 権限情報をセット
                    // Webサービス取得情報設定 権限215:業態単位情報編集ボタン
                    //特定専用部服件権限
                    //対象がある場合にCreateKengenInfo305に引数を渡す
                    kengenInf = HaitaInsertIOPB.KYODO_KIGYOTAI_NO != null ? prBkInf.CreateKengenInfo305(Role215.Edit215, false, inf.EDA_NO == ClientConstant.EDA_NO_BUKEN, HaitaInsertIOPB.KYODO_KIGYOTAI_NO) : prBkInf.CreateKengenInfo305(Role215.Edit215, false, inf.EDA_NO == ClientConstant.EDA_NO_BUKEN);
                }
                else
                {
                    // Reached when no revision number is left. For example, the search found one,
                    // but no buken row is selected, so the empty string replaces it. The message
                    // lists PROJECT_NO/EDA_NO/PROJECT_LEV.
                    msg.Info("改訂番号が生成されませんでした。" + prBkInf.PROJECT_NO + "/" + prBkInf.EDA_NO + "/" + prBkInf.PROJECT_LEV);
                    return;
                }
                // 案件を挿入する時は、先に親部単位に排他をかけて改訂Np.を取得しなければならないので処理をする。
                // 改訂NoがあればSwapHaitaGroupでそのまま排他をかける
                if (!vm.SwapHaitaGroup(kengenInf))
                {
                    // 空フォルダNo.でなれば、部単位（案件の親）を挿入する権限がありません
                    msg.Error(string.Format(Message.EC010_003, kengenInf.EDA_NO != ClientConstant.EDA_NO_ROOT ? ClientConstant.PROJECT_ROLE_NAME_PROJECT : ClientConstant.PROJECT_ROLE_NAME_PJROOT));
                    // Exclusion on the parent buken failed. The role name follows kengenInf.EDA_NO
                    // in the same way as in the error above.
                    return;
                }
                // im_extend.xmlから、部番号一覧を取得する
                vm.ImExtendDic = KImExtend.GetImExtendDic(PathUtil.GetUserImExtendXmlPath());
                try
                {
                    // The BukenNoNm tags for the chosen table name become TblNmDic. An unknown
                    // table name raises KeyNotFoundException and leaves TblNmDic null. finally
                    // resets it to null again.
                    vm.TblNmDic = vm.ImExtendDic[comb_tblNm].TagList.Where(t => t.BukenNoNm != null).Select(t => t.BukenNoNm).ToList();
                }
                catch (KeyNotFoundException)
                {
                    vm.TblNmDic = null;
                }
                //フォルダNo
                int? folderNo = different ? currentTree.Tree.PROJECT_NO : prBkInf.PROJECT_NO;

                // Config may be a list or a single AppConfig, and a single one is wrapped in an
                // array. Any other value leaves ConfigInfs unchanged.
                if (vm.WsSearchConfigStat.Config is List<AppConfig>)
                {
                    vm.ConfigInfs = GetConfigInfList(vm.WsSearchConfigStat.Config);
                }
                else if (vm.WsSearchConfigStat.Config is AppConfig)
                {
                    vm.ConfigInfs = GetConfigInfList(new[] { (AppConfig)vm.WsSearchConfigStat.Config });
                }
                
                // folderNo is the tree node's PROJECT_NO when that node is not at the buken
                // EDA_NO, and otherwise the row's PROJECT_NO. The honban checkbox state is passed
                // as is.
                var insertData = await vm.InsertBukenFromPjAsync(classInf, folderNo, different, checkBoxHonban.IsChecked);

                if (insertData.StatMsgBox(this))
                {
                    UdtBukenInf_DispBukenTab addInf = insertData.Result;
                    // 削除された可能性も考慮して排他をかける
                    kengenInf = addInf.CreateKengenInfo205();
                    // When exclusion on the new buken fails, the buken is still written locally
                    // through UpdateBuken. The completion message, the file copy and the refresh
                    // are skipped.
                    if (!vm.SwapHaitaGroup(kengenInf))
                    {
                        vm.UpdateBuken(addInf);
                        return;
                    }
                    // 処理完了メッセージ
                    msg.Info(Message.IC010_003);
                    // The file copy runs after the completion message and before the spread
                    // refresh.
                    await App.Current.fileUtilCls1.copyDataBukenCopyAsync();//登録した見積もファイルの鍵コピー
                                                                                   //フォーカスを設定
                    KScreenUtil.Focus(bukenSpread);
                    // 選択No保持してスプレッドリフレッシュ対象の行の場所を解決
                    UdtIOProjectBukenInf_List addRow = new UdtIOProjectBukenInf_List().GetUpCast(addInf);
                    // RIREKI_PROJECT_NO is copied onto the up-cast row on its own, so the row
                    // passed to the refresh carries it.
                    addRow.RIREKI_PROJECT_NO = addInf.RIREKI_PROJECT_NO; 
                    // リフレッシュ
                    await bukenSpread.SpdSelectRefleshAsync(addRow, bukenSpreadSelectedItem != null ? bukenSpreadSelectedItem.BUKEN_KAITEI_NO : string.Empty);
                    // スプレッドから選択状態をクリアする
                    KScreenUtil.UnSelectSpreadItem(bukenSpread);
                    // 案件情報/部単位情報(部単位スプレッド)の選択状態をクリアする
                    SelectedBkList = null;
                    // 建物情報タブを開く。
                    KScreenUtil.Focus(bukenSpread);
                    // Set after the refresh and the selection reset, so the new buken becomes the
                    // selected item with KIHON_SELECT_FLG on.
                    vm.SelectedBukenItem = addInf;
                    vm.SelectedBukenItem.KIHON_SELECT_FLG = true;
                    //オプション連携でのバージョンアップを階層内の対象外フォルダに波及させないため排他の入替は行わない
                }
                else
                {
                    // The error text comes from Result.ListMeg[0] when Result exists, and
                    // otherwise from ResultList.mrvMsg[0].
                    string msgStr = insertData.Result != null ? insertData.Result.ListMeg[0] : insertData.ResultList.mrvMsg[0];
                    // 本番データの登録に失敗しました。
                    WsMessageResult rst = msg.Info(msgStr);
                    // コンテキストメニューを他のワーニング発生時と合わせる
                    if (rst.HasError == true)
                    {
                        // The folder is refreshed only when the message result reports HasError.
                        folderRefresh();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown and followed by a folder refresh; the finally block still
                // runs afterwards.
                msg.Exception(ex);
                folderRefresh();
            }
            finally
            {
                // The cleanup runs on every path inside the try: locks are released, KanryoInf is
                // emptied and TblNmDic is dropped.
                vm.UnLocks();
                KanryoInf.Clear();
                vm.TblNmDic = null;
            }
        }

        /// <summary>
        /// 提出見積に登録する。
        /// </summary>
        async private Task InsertTogoMitsumori()
        {
            // 案件と部単位の環境造設を行った場合、営業所表示デフォルト化チェック処理を実施する
            if (!vm.PjInf.IsRoot() && 
                !await KsPjInfUtil.SetEigyoshoMeisyoNoLayoutNo(vm.PjInf))
            {
                // For a non-root project, a false result from the office and layout step stops the
                // method before anything is sent.
                return;
            }

            // BUKEN_EIGYOSHO_LAYOUT_NO.Value throws InvalidOperationException when it has no
            // value. For a root project the step above is skipped, so the value must already be
            // set.
            var insertData = await vm.InsertTogoMitsumoriAsync(tblNmCombo.SelectedValue.ToString(), vm.PjInf, vm.BaseInfo, vm.PjInf.BUKEN_EIGYOSHO_LAYOUT_NO.Value);

            if (insertData.StatMsgBox(this))
            {
                // 提出見積UPDATE時の権限チェック
                string groupNo = insertData.Result.ToString();
                // The string form of Result becomes GROUPNO with the EDIT role. When that
                // exclusion fails, the method returns without the completion message.
                KengenInf kengenInf = new KengenInf
                {
                    GROUPNO = groupNo,
                    ROLENO = RoleNo.EDIT
                };
                if (!vm.SwapHaitaGroup(kengenInf))
                {
                    return;
                }
                // 処理完了メッセージ
                msg.Info(Message.IC010_003);
            }
        }
        #endregion
        #region スプレッドデータ取得



        #endregion
        #region 折れ線グラフ

        /// <summary>
        /// 部単位見積比較画面(提出見積比較画面)を表示する。
        /// </summary>
        async private Task MitsumoriHikaku()
        {
            int folderType;
            // A checked FolderType selects the TOU folder type, and anything else the EXCEPT_TOU
            // type.
            if (FolderType.IsChecked == true)
            {
                folderType = MITSUMORI_HIKAKU_FOLDER_TYPE_TOU;
            }
            else
            {
                folderType = MITSUMORI_HIKAKU_FOLDER_TYPE_EXCEPT_TOU;
            }
            //折れ線表示フラグ
            bool OriginalFlg = Original.IsChecked == true;

            // The exclusion info and the fileEdit ribbon group are passed into the argument object
            // along with the current numbers, the selections, the period and the search terms.
            UdtKengenInf kengenInf = createKengenInfo();
            RibbonGroup ribbonGroup = fileEdit;
            KMitsumeriHikakuArg mitsumoriArgClass = new KMitsumeriHikakuArg(vm.PJNO, vm.BKBNO, vm.KOJINO, OldGenkaSetsuji.IsChecked == true, folderType, OriginalFlg, kengenInf, vm.OYA_ALL_FLG, false, vm.SelectedPjItem, vm.SelectedBkItem, vm.LayoutVersion.Value, execMitsumoriHikakuWindow, vm.Kg_textbox_kikan.From, vm.Kg_textbox_kikan.To, kBukkenSearchTerm1.Kg_combobox_koumoku.Value, kBukkenSearchTerm1.Kg_textbox_keyword1.Value, kBukkenSearchTerm1.Kg_textbox_keyword2.Value, kBukkenSearchTerm1.Kg_combobox_andor.Value, SET_ZAIRYO.IsChecked == true, MitsumoriHikakuBukkenList.IsChecked == true, ribbonGroup);
            // @see L単価等リンクチェック
            await vm.KsLUtil.ChkLTankaLink(mitsumoriArgClass.isInMitsumoriHikakuBukkenList, new Func<int?>(() => { return mitsumoriArgClass.pjt_no; }), new Func<int?>(() => { return mitsumoriArgClass.edano; }), new Func<bool>(() => { return false; }), new Func<bool>(() => { return false; }));
            // The result of IsVisiting for the two radio states overrides the visiting flag in the
            // argument object.
            bool visiting = FormUtil.IsVisiting(Visiting.IsChecked == true, Nonvisiting.IsChecked == true);
            mitsumoriArgClass.visiting = visiting;
            //属性欄を強調表示（新規建物、見積総額が前回から変更しているもの）
            mitsumoriArgClass.setStressAllZokuseiDisp(!vm.IsExclude);

            // テーブル名マスタ取得
            var tblNmLogic = new KTblNmMstLogic();
            // The table name master and tblNmCombo are attached before the folder check. The
            // ZairaiNotExistMsgFlg is set to false.
            mitsumoriArgClass.tblNmMstData(tblNmLogic.GetTblNmMstData());
            // 在来見積表示で在来見積が存在しなかった場合のメッセージ表示フラグ設定
            mitsumoriArgClass.ZairaiNotExistMsgFlg(false);
            mitsumoriArgClass.setTblNmCombo(tblNmCombo);
            // Stops when pjt_no and edano are both 0, or when edano is the folder EDA_NO. In that
            // case the three report checkboxes are cleared, a message names the folder and project
            // captions, and the folder tab handler runs.
            if (((0 == mitsumoriArgClass.pjt_no) && (0 == mitsumoriArgClass.edano)) || mitsumoriArgClass.edano == ClientConstant.EDA_NO_FOLDER)
            {
                // 0の場合はフォルダ指定の場合に作成される値でありフォルダ選択時には異常動作となりため
                EXCEL_REPORT.IsChecked = false;
                CSV_REPORT.IsChecked = false;
                CXF_EXIT.IsChecked = false;

                msg.Info(string.Format(Message.EC010_017, CaptionChangeUtility.PJ_BUKEN_txt_Folder, CaptionChangeUtility.PJ_BUKEN_txt_Project));
                tab_folder_Click(null, null);
                return;
            }

            // 見積比較ExcelのテンプレートファイルをDLする
            mitsumoriArgClass.FileInfoOBJ = HikakuSetXmlInfo(KsApplicationUtil.HIKAKU_DIR_NAME, vm.LayoutVersion);

            // ChkLTankaLink runs again with the same arguments after FileInfoOBJ is assigned, just
            // before the window is opened.
            await vm.KsLUtil.ChkLTankaLink(mitsumoriArgClass.isInMitsumoriHikakuBukkenList, new Func<int?>(() => { return mitsumoriArgClass.pjt_no; }), new Func<int?>(() => { return mitsumoriArgClass.edano; }), new Func<bool>(() => { return false; }), new Func<bool>(() => { return false; }));

            // 見積比較画面表示
            mitsumoriArgClass.execMitsumoriHikakuWindowFnc();
        }
        #endregion
        #region 評価登録
        /// <summary>
        /// 評価登録を表示する。
        /// </summary>
        async private Task HyokaToko()
        {
            var dates = ((MainWindow)App.Current.MainWindowForm).GetData();

            // The permission request is for function F13 with VIEW role, covering items 214 view
            // and 202 edit.
            var kengen_prm = new WsKengenMultiSelect { KinoNo = FunctionNo.F13, Role = RoleNo.VIEW, Komoku = new List<long> { Role214.View214, Role202.Edit202 } };
            // 権限情報を取得する。（建物情報画面を閲覧可能か確認する為）
            // 建物情報・評価情報定数は行追名(試算書No)という設計が存在しているが実際は事業所組織毎に発番するのでこれを利用する
            // 加えて、事業所単位の権限はないので本番確定連携番号に権限チェックをかける
            var _kengenInf = vm.UpdateKengenWithoutCheck(kengen_prm, creator.EigyoKaishaName, WsKengenMultiSelect_Nt.ConvertCreator(), WsKengenMultiSelect_Nt.ConvertType.EigyoshoName);
            // createKengenInfo is the fallback when no permission info comes back.
            UdtKengenInf kengenInf = _kengenInf != null ? _kengenInf : createKengenInfo();
            // ViewModelHelper gets !vm.IsReadOnly here. A null LayoutVersion or LayerLevel is sent
            // as 0.
            var stat = await vm.HyokaTorokuAsync(new ViewModelHelper(!vm.IsReadOnly), execKyodoKigyotai, vm.GotoBukkenTab, kengenInf, vm.LayoutVersion ?? 0, vm.LayerLevel ?? 0, vm.IsExclude, vm.IokandaKbn);
            if (stat != null)
            {
                // For a non-null result, the shutdown mode becomes OnLastWindowClose and this
                // window is registered with App.AddWindow.
                App.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
                App.AddWindow(this);
            }
        }
        #endregion
        #region 評価画面を呼出す
        /// <summary>
        /// 評価検索を表示する。
        /// </summary>
        async private Task HyokaKensaku()
        {
            var dates = ((MainWindow)App.Current.MainWindowForm).GetData();

            var KANRI_START_DATE = DateUtility.GetBaseYmd(ClientConstant.DATE_FORMAT_SLA_yyyyMMdd, ClientConstant.SRCH_KANRI_BASE_DATE, DateTime.Now.Date);
            var KANRI_END_DATE = DateUtility.GetBaseYmd(ClientConstant.DATE_FORMAT_SLA_yyyyMMdd, ClientConstant.SRCH_KANRI_BASE_DATE, processingDate: DateTime.Now.Date.AddDays(1));
            // Same pattern as HyokaToko, but the items are 214, 202 and 215, all with view rights.
            var kengen_prm = new WsKengenMultiSelect { KinoNo = FunctionNo.F13, Role = RoleNo.VIEW, Komoku = new List<long> { Role214.View214, Role202.View202, Role215.View215 } };
            // 権限情報を取得する。（建物情報画面を閲覧可能か確認する為）
            // 建物情報・評価情報定数は行追名(試算書No)という設計が存在しているが実際は事業所組織毎に発番するのでこれを利用する
            var _kengenInf = vm.UpdateKengenWithoutCheck(kengen_prm, creator.EigyoKaishaName, WsKengenMultiSelect_Nt.ConvertCreator(), WsKengenMultiSelect_Nt.ConvertType.EigyoshoName);
            UdtKengenInf kengenInf = _kengenInf != null ? _kengenInf : createKengenInfo();
            // Unlike HyokaToko, ViewModelHelper gets !vm.HIDE_BUKEN_FLG.
            var stat = await vm.HyokaKensakuAsync(new ViewModelHelper(!vm.HIDE_BUKEN_FLG), execKyodoKigyotai, vm.GotoBukkenTab, kengenInf, vm.LayoutVersion ?? 0, vm.LayerLevel ?? 0, vm.IsExclude, vm.IokandaKbn);
            if (stat != null)
            {
                App.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
                App.AddWindow(this);
            }
        }
        #endregion
        #region 売上原価率移動

        /// <summary>
        /// 表示している部単位スプレッドの1行上部へ移動する。
        /// </summary>
        async private Task UeIdo()
        {
            int nextRow = bukenSpread.SelectedIndex - 1;
            // At the first row, SelectedIndex 0 gives nextRow -1, so nothing moves.
            if (nextRow < 0)
            {
                return;
            }
            // The current selection is cleared first, then row nextRow gets focus.
            KScreenUtil.UnSelectSpreadItem(bukenSpread);
            KScreenUtil.Focus(bukenSpread, nextRow);
        }

        /// <summary>
        /// 表示している部単位スプレッドの1行下部へ移動する。
        /// </summary>
        async private Task ShitaIdo()
        {
            int nextRow = bukenSpread.SelectedIndex + 1;
            // With 10 rows and index 9 selected, nextRow is 10, which exceeds Rows.Count - 1 = 9,
            // so nothing moves. A negative nextRow is also rejected.
            if (bukenSpread.Rows.Count - 1 < nextRow || nextRow < 0)
            {
                return;
            }
            KScreenUtil.UnSelectSpreadItem(bukenSpread);
            KScreenUtil.Focus(bukenSpread, nextRow);
        }
        #endregion


        /// <summary>
        /// 部単位情報タブから編集画面を表示する。
        /// </summary>
        async private Task EditProjectBuken()
        {
            var sp = bukenSpread;

            // The selected row is cast directly; the branch below depends on its parent fields.
            UdtIOProjectBukenInf_List item = (UdtIOProjectBukenInf_List)sp.SelectedItem;
            //OYA_ALL_FLG（配下のフォルダを表示フラグ）のため Isrootチェック(INから判定)と二重条件する
            bool isDispFolder = !IsRootFolder(item) && item.OYA_PROJECT_NO != null && item.PROJECT_OYA_KBN != null;
            //非表示設定かどうか
            bool hasHiding = false;
            VmTree<UdtProjectInf> dispNode = null;

            //フォルダの場合
            if (isDispFolder)
            {
                // Folder rows set the last numbers before the tree node is located and the folder
                // editor is shown.
                CreatTargetList();
                // The level comes from PROJECT_OYA_KBN. Only the project level updates
                // lastProjectNo and lastFolderNo.
                var lv = DataModelUtility.GetProjectLev(item.PROJECT_OYA_KBN.Value);
                if (lv == ClientConstant.PROJECT_LEV_PROJECT)
                {
                    lastProjectNo = item.OYA_PROJECT_NO;
                    // ルート案件の時はフォルダNO使用
                    if (item.PROJECT_OYA_KBN.Value == ClientConstant.EDA_NO_ROOT)
                    {
                        // For the root EDA_NO, the parent project number is itself the folder
                        // number.
                        lastFolderNo = item.OYA_PROJECT_NO;
                    }
                    else
                    {
                        var PjInf = vm.GetProjectInf(item.OYA_PROJECT_NO); //案件番号から案件情報を取得
                        // For any other project, the folder number is the project's
                        // PROJECT_SHUUYAKU_NO.
                        lastFolderNo = PjInf.PROJECT_SHUUYAKU_NO;
                    }
                }
                // The tree node matching the row's parent number and EDA is passed to the editor.
                dispNode = SearchPjTree(item.OYA_PROJECT_NO, item.PROJECT_OYA_KBN);
                await vm.ProjectBukenEditShow(PARTS_COMMON.PARTNO_C101011, MissMatchProjectNotice, DispPjInfo, EditProjectInfo, getIds, dispNode);
            }
            else
            {
                var PjInf = vm.GetProjectInf(item.OYA_PROJECT_NO); //案件番号から案件情報を取得
                //部単位の場合はまず、詳細確認のための部単位案内制御＋部単位情報取得処理を呼ぶ
                var info = new WsBukkenSelectInf_NT { PROJECT_NO = PjInf.PROJECT_NO, EDA_NO = PjInf.EDA_NO, PROJECT_LEV = ClientConstant.PROJECT_LEV_BUKEN, SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN, BACKUP_SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN_BACKUP, KEIJYO_YMD_FROM = DateUtility.ToString(vm.Kg_textbox_kikan.From), KEIJYO_YMD_TO = DateUtility.ToString(vm.Kg_textbox_kikan.To), ORDER_BY = ClientConstant.PROJECT_BUKEN_ORDER_BY_PROJECT };
                //部単位案件制御を行う
                WsClassInf_NT bkInf;
                // In this mode no request is sent, and bkInf is built from the row. KAITEI_NO is
                // null for an empty BUKEN_KAITEI_NO, and otherwise parsed (for example "3" gives
                // 3). CLIENT_CASH is true when the row's revision equals LAST_BUKEN_KAITEI_NO.
                if (vm.Com_BUKEN_KEN_MODE == KOujConstant.BUKEN_KEN_MODE_YETA_CHANGE_GOTO_BUKEN)
                {
                    //建物情報・代理店情報はここでは取得しない
                    bkInf = new WsClassInf_NT { BukkenSelectInf = { PROJECT_NO = item.PROJECT_NO, KAITEI_NO = string.IsNullOrEmpty(item.BUKEN_KAITEI_NO) ? (int?)null : int.Parse(item.BUKEN_KAITEI_NO), NAIYO_UPDATE_YMDHMS = item.BUKEN_UPDATE_YMDHMS, CLIENT_CASH = item.BUKEN_KAITEI_NO == item.LAST_BUKEN_KAITEI_NO } };
                }
                else
                {
                    bkInf = await vm.ProjectBukenEditShow(PARTS_COMMON.PARTNO_C101011, MissMatchProjectNotice, DispPjInfo, EditProjectInfo, getIds, info, sp);
                }
                // A null bkInf ends the method without opening the editor or removing the row.
                if (bkInf == null)
                {
                    return;
                }

                //「非表示設定」の場合は、処理後に該当行を削除（Listから削除）する
                var prBkInf = bkInf.BukkenSelectInf;
                // Taken before the dialog opens. When it is 1, the row is removed after the
                // dialog, whatever the dialog returns.
                hasHiding = prBkInf.HIDING_FLAG == 1;

                // Most fields come from the NAIYO_ prefixed members. PJ_INPUT_RIYU, PJ_ERROR_YUKO
                // and KYODO_KIGYOTAI_NO are copied by the same name, and NEW_TATEMONO_MEI comes
                // from NAIYO_TATEMONO_MEI.
                var bukenInf = new UdtBukenInf { PROJECT_NO = prBkInf.PROJECT_NO, KAITEI_NO = prBkInf.KAITEI_NO, MINASHI = prBkInf.NAIYO_MINASHI, HANDAN = prBkInf.NAIYO_HANDAN, KEIJYO_YMD = prBkInf.NAIYO_KEIJYO_YMD, EIGYOSHO_NO = prBkInf.NAIYO_EIGYOSHO_NO, SHOHIN_GRP_NO = prBkInf.NAIYO_SHOHIN_GRP_NO, SHOHIN_BUNRUI1_ID = prBkInf.NAIYO_SHOHIN_BUNRUI1_ID, SHOHIN_BUNRUI2_ID = prBkInf.NAIYO_SHOHIN_BUNRUI2_ID, SHOHIN_BUNRUI3_ID = prBkInf.NAIYO_SHOHIN_BUNRUI3_ID, TATEMONO_KATA_ID = prBkInf.NAIYO_TATEMONO_KATA_ID, KOZO_RANK_ID = prBkInf.NAIYO_KOZO_RANK_ID, BUKEN_NO = prBkInf.NAIYO_BUKEN_NO, GYOSHU_ID = prBkInf.NAIYO_GYOSHU_ID, JIGYOKA_ID = prBkInf.NAIYO_JIGYOKA_ID, BUKEN_GAIYO = prBkInf.NAIYO_BUKEN_GAIYO, NOTE_NO = prBkInf.NAIYO_NOTE_NO, BIKOU = prBkInf.NAIYO_BIKOU, SYSTEM_UPDATE_YMDHMS = prBkInf.NAIYO_SYSTEM_UPDATE_YMDHMS, UPDATE_YMDHMS = prBkInf.NAIYO_UPDATE_YMDHMS, URIAGE_KINGAKU = prBkInf.NAIYO_URIAGE_KINGAKU, KEIYAKU_KINGAKU = prBkInf.NAIYO_KEIYAKU_KINGAKU, ARARI_KINGAKU = prBkInf.NAIYO_ARARI_KINGAKU, KENCHIKU_MENSEKI = prBkInf.NAIYO_KENCHIKU_MENSEKI, SEKO_DAY_KAISU = prBkInf.NAIYO_SEKO_DAY_KAISU, KAIKEI_START_YM = prBkInf.NAIYO_KAIKEI_START_YM, KAIKEI_END_YM = prBkInf.NAIYO_KAIKEI_END_YM, HIDING_FLAG = prBkInf.NAIYO_HIDING_FLAG, KOKYAKU_NO = prBkInf.NAIYO_KOKYAKU_NO, KOA_JYUSHO1 = prBkInf.NAIYO_KOA_JYUSHO1, TDFK_ID = prBkInf.NAIYO_TDFK_ID, SHIKUGUN_ID = prBkInf.NAIYO_SHIKUGUN_ID, CITY_ID = prBkInf.NAIYO_CITY_ID, CHOIKI_ID = prBkInf.NAIYO_CHOIKI_ID, UPDATE_USER_ID = prBkInf.NAIYO_UPDATE_USER_ID, CREATE_YMD = prBkInf.NAIYO_CREATE_YMD, CREATE_USER_ID = prBkInf.NAIYO_CREATE_USER_ID, KAITEI_SEQ_NO = prBkInf.NAIYO_KAITEI_SEQ_NO, KOA_JYUSHO2 = prBkInf.NAIYO_KOA_JYUSHO2, KYOJU_JYUSHO = prBkInf.NAIYO_KYOJU_JYUSHO, KYOJU_KOA = prBkInf.NAIYO_KYOJU_KOA, JIGYOSHO_KATA_ID = prBkInf.NAIYO_JIGYOSHO_KATA_ID, KIKAN_TYUKAN_FLG = prBkInf.NAIYO_KIKAN_TYUKAN_FLG, HATTYU_CHEKKU = prBkInf.NAIYO_HATTYU_CHEKKU, SEKO_CHEKKU = prBkInf.NAIYO_SEKO_CHEKKU, KANRI_CHEKKU = prBkInf.NAIYO_KANRI_CHEKKU, BESSYU_1 = prBkInf.NAIYO_BESSYU_1, BESSYU_2 = prBkInf.NAIYO_BESSYU_2, BESSYU_3 = prBkInf.NAIYO_BESSYU_3, KEY_TORIHIKISAKI = prBkInf.NAIYO_KEY_TORIHIKISAKI, KEY_TANTOUSYA = prBkInf.NAIYO_KEY_TANTOUSYA, KIGYOSYU_MEI = prBkInf.NAIYO_KIGYOSYU_MEI, JIGYOKA_MEI = prBkInf.NAIYO_JIGYOKA_MEI, BUKEN_NO_JIGYOKA = prBkInf.NAIYO_BUKEN_NO_JIGYOKA, BK_TATEMONO_KATA_MEI = prBkInf.NAIYO_BK_TATEMONO_KATA_MEI, BESSYU_1_MEI = prBkInf.NAIYO_BESSYU_1_MEI, BESSYU_2_MEI = prBkInf.NAIYO_BESSYU_2_MEI, BESSYU_3_MEI = prBkInf.NAIYO_BESSYU_3_MEI, NEW_TATEMONO_MEI = prBkInf.NAIYO_TATEMONO_MEI, SHONIN_KANRYO_YMD = prBkInf.NAIYO_SHONIN_KANRYO_YMD, PJ_INPUT_RIYU = prBkInf.PJ_INPUT_RIYU, PJ_ERROR_YUKO = prBkInf.PJ_ERROR_YUKO, BK_KYODO_ID = prBkInf.NAIYO_BK_KYODO_ID, KYODO_KIGYOTAI_NO = prBkInf.KYODO_KIGYOTAI_NO };
                // The editor gets a project info with the row's NAIYO_PROJECT_NO at the buken
                // EDA_NO.
                UdtProjectInf selectPjInf = new UdtProjectInf() { PROJECT_NO = prBkInf.NAIYO_PROJECT_NO, EDA_NO = ClientConstant.EDA_NO_BUKEN };
                var editWindow = new C020_010_BukkenEdit(bukenInf, selectPjInf);
                //編集
                //画面が閉じた際も引数として返す必用がある
                if (editWindow.ShowDialog() == true && GlobalDataManager.Instance.ReadOnly == false)
                {
                    //紐付が保たれた状態かどうか
                    if (App.Current.PJInfClass.HimoduzkeCheck(true, user.LockOutFlg))
                    {
                        // When HimoduzkeCheck returns true, the message is shown and the method
                        // returns, which also skips the hidden-row removal below.
                        msg.Info(Message.EC010_005);
                        return;
                    }
                    // The edited buken is written locally first, and then the matching list row is
                    // built for the spread refresh.
                    vm.UpdateBuken(editWindow.outBukenInf);
                    // 選択NO保持してスプレッドbukById（PRIMARY_KEY_WORD_IDS）キー直列を使用したスプレッド4クエリをリフレッシュ対象の行の場所を解決
                    UdtIOProjectBukenInf_List upRow = vm.PgetDetailBukenFromEditWindows<UdtIOProjectBukenInf_List>(editWindow.outBukenInf);
                    // リフレッシュ
                    await bukenSpread.SpdSelectRefleshAsync(upRow);
                }
                if (hasHiding)
                {
                    // This runs whether or not the dialog was accepted. The row is removed from
                    // the item source, and the folder tab handler then runs.
                    sp.MatchItemSource()?.Remove(item);
                    tab_folder_Click(null, null);
                }
            }
        }

        #region コピー・切取

        /// <summary>
        /// 選択中のフォルダ・案件・部単位をコピー対象として保持する。
        /// </summary>
        private void execCopy()
        {
            UdtIOProjectBukenInf_List folderItem = new UdtIOProjectBukenInf_List();
            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = null;
            IList<UdtIOProjectBukenInf_List> copyList = new List<UdtIOProjectBukenInf_List>();

            // Folder mode copies the current tree node as a single row. Project and buken modes
            // read the visible selected rows of their spread.
            switch (activeMode)
            {
                case PJ_BK_MODE.FOLDER:
                    folderItem = new UdtIOProjectBukenInf_List(currentTree.Tree);
                    copyList.Add(folderItem);
                    break;
                case PJ_BK_MODE.PROJECT:
                    targetSpread = projectSpread;
                    break;
                case PJ_BK_MODE.BUKEN:
                    targetSpread = bukenSpread;
                    break;
            }

            if (targetSpread != null)
            {
                foreach (var selected in getDispSelectedItems(targetSpread))
                {
                    // 部単位をコピーする場合は共同企業体・総括情報を引き継がない
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.KYODO_KIGYOTAI && activeMode == PJ_BK_MODE.BUKEN)
                    {
                        // With the KYODO_KIGYOTAI option in buken mode, the joint venture name and
                        // the summary fields are cleared on each copied row.
                        selected.KYODO_KIGYOTAI_NM = null;
                        selected.SOKATSU_MODE_KBN = null;
                        selected.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                    }
                    copyList.Add(selected);
                }
            }

            // An empty selection shows an error, and copyBukenList keeps its previous value.
            if (copyList.Count < 1)
            {
                MessageBox.Show(string.Format(Message.EC010_015, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // More than one row shows an information message and stores nothing, so copy holds
            // exactly one row.
            if (copyList.Count > 1)
            {
                MessageBox.Show(Message.IC010_010, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Copy sets haritsukeFlg true and kiriHariFlg false; execCut sets the opposite pair on
            // the same copyBukenList.
            copyBukenList = copyList;
            haritsukeFlg = true;
            kiriHariFlg = false;
        }

        /// <summary>
        /// 外部から指定された行をコピー対象として保持する。
        /// </summary>
        /// <param name="selectItem">コピー対象の行</param>
        public void execCopy_Gaibu(UdtIOProjectBukenInf_List selectItem)
        {
            // The given row alone becomes the copy list, with the same flags as execCopy.
            IList<UdtIOProjectBukenInf_List> copyList = new List<UdtIOProjectBukenInf_List>();
            copyList.Add(selectItem);

            if (copyList.Count < 1)
            {
                MessageBox.Show(string.Format(Message.EC010_015, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (copyList.Count > 1)
            {
                MessageBox.Show(Message.IC010_010, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            copyBukenList = copyList;
            haritsukeFlg = true;
            kiriHariFlg = false;
        }

        /// <summary>
        /// スプレッドで選択中かつ表示中の行を取得する。
        /// </summary>
        /// <param name="spread">対象のスプレッド</param>
        /// <returns>選択行の一覧</returns>
        private List<UdtIOProjectBukenInf_List> getDispSelectedItems(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            var dispItems = new List<UdtIOProjectBukenInf_List>();
            // The LINQ query is deferred, so Any and Count each run the down-cast again over
            // SelectedItems.
            var selectedItems = spread.SelectedItems.Cast<UdtIOProjectBukenInf>().Select(item => item.GetDownCast());

            //フィルタ中は非表示行を除外する
            if (selectedItems.Any() && spread.FilterDescriptions.Any())
            {
                // The rows of each selected range are expanded; for example, a range with Row 4
                // and RowCount 3 adds 4, 5 and 6.
                var selectedRows = new List<int>();
                foreach (CellRange range in spread.SelectedRanges)
                {
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        selectedRows.Add(range.Row + i);
                    }
                }

                // Visibility is matched to SelectedItems by position, which needs one row per
                // item. When the counts differ under a filter, the result is empty.
                if (selectedItems.Count() == selectedRows.Count)
                {
                    int index = 0;
                    foreach (int row in selectedRows)
                    {
                        if (spread.Rows[row].IsVisible)
                        {
                            dispItems.Add((spread.SelectedItems[index] as UdtIOProjectBukenInf).GetDownCast());
                        }
                        index++;
                    }
                }
            }
            else
            {
                // With no filter or no selection, every selected item is returned as it is.
                dispItems.AddRange(selectedItems);
            }
            return dispItems;
        }

        /// <summary>
        /// 選択中の案件・部単位を切取対象として保持する。
        /// </summary>
        private void execCut()
        {
            // There is no folder case, so in folder mode the list stays empty and the error below
            // is shown.
            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = null;
            IList<UdtIOProjectBukenInf_List> cutList = new List<UdtIOProjectBukenInf_List>();

            switch (activeMode)
            {
                case PJ_BK_MODE.PROJECT:
                    targetSpread = projectSpread;
                    break;
                case PJ_BK_MODE.BUKEN:
                    targetSpread = bukenSpread;
                    break;
            }

            if (targetSpread != null)
            {
                foreach (var selected in getDispSelectedItems(targetSpread))
                {
                    // 部単位を切取る場合は共同企業体・総括情報を引き継がない
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.KYODO_KIGYOTAI && activeMode == PJ_BK_MODE.BUKEN)
                    {
                        // The same KYODO_KIGYOTAI clearing as in copy is applied to rows cut in
                        // buken mode.
                        selected.KYODO_KIGYOTAI_NM = null;
                        selected.SOKATSU_MODE_KBN = null;
                        selected.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                    }
                    cutList.Add(selected);
                }
            }

            // Only an empty list is rejected. Unlike copy, cut accepts several rows.
            if (cutList.Count < 1)
            {
                MessageBox.Show(string.Format(Message.EC010_018, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Cut marks the stored list with kiriHariFlg true and haritsukeFlg false.
            copyBukenList = cutList;
            haritsukeFlg = false;
            kiriHariFlg = true;
        }
        #endregion

        #endregion
    }
}
