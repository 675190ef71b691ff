/*
 * Handles the window's Loaded event and prepares the project and buken screen in a fixed order. It
 * first sets control visibility from the application's SystemType and option codes and rebuilds
 * the saved column widths for both spreads. It then resets both spreads and runs chained searches:
 * an ENTIRE-mode search builds the folder tree, a ONE-mode search for the last folder fills
 * projectSpread, and another ONE-mode search fills bukenSpread. Focus, tree depth, selection and
 * the recent-buken list are set up before the selection handlers are attached, while isFirst stays
 * true. It ends by closing the login window and, unless skipped, comparing client and server
 * versions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBukenのビジネスロジック部分
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// ウィンドウが初期化されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C010_010_Loaded(object sender, RoutedEventArgs e)
        {
            // A dummy launch returns before any setup, so isFirst is left unchanged and no
            // handlers are registered.
            if (_isDummy)
            {
                // ダミー起動要求時
                return;
            }
            // isFirst stays true for the whole load sequence and is cleared only near the end,
            // after the handlers are attached.
            isFirst = true;
            // Any SystemType other than 0 collapses master and fileSetsubi.
            if (((App)Application.Current).SystemType != 0)
            {
                // ガルバード起動の場合は居住申請非表示
                this.master.Visibility = Visibility.Collapsed;
                this.fileSetsubi.Visibility = Visibility.Collapsed;
            }
            // renkei is shown only when SystemType is 0, the option code is SENSYU and the sub
            // code is KEIRI.
            if (((App)Application.Current).SystemType == 0)
            {
                ClientConstant.OPT_CODE OptionCode = ((App)Application.Current).OptionCode;
                if (OptionCode == ClientConstant.OPT_CODE.SENSYU)
                {
                    if (((App)Application.Current).OptionSubCode == ClientConstant.OPT_SUB_CODE.KEIRI)
                    {
                        this.renkei.Visibility = Visibility.Visible;
                    }
                }
            }
            //月次処理非表示
            this.monthlyReportGroup.Visibility = Visibility.Collapsed;
            // ガルバード起動かつオプション指定時は月次処理を表示
            if (((App)Application.Current).SystemType == 1)
            {
                // The monthly report group was collapsed just above and is shown again only for
                // SystemType 1 with the SENSYU option.
                ClientConstant.OPT_CODE OptionCode = ((App)Application.Current).OptionCode;
                if (OptionCode == ClientConstant.OPT_CODE.SENSYU)
                {
                    this.monthlyReportGroup.Visibility = Visibility.Visible;
                }
            }

            //オプションチェック
            KengenUtility.GetOptionCode();

            //表示されている列の幅を取得
            userColumnWidthDicP = new Dictionary<string, double>();
            // Widths are rebuilt only when both saved lists exist; `&` evaluates both null checks,
            // and otherwise userColumnWidthDicP stays empty.
            if (Properties.Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_NAME != null & Properties.Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_WIDTH != null)
            {
                var columnNameList = Properties.Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_NAME.Cast<string>();
                var columnWidthList = Properties.Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_WIDTH.Cast<double>();
                // Names and widths are paired by position through a join on index, so entries
                // beyond the shorter list are dropped: names [A,B,C] with widths [80,120] give
                // {A:80, B:120}.
                var widthList = columnNameList.Select((n, i) => new { Val = n, Index = i })
                                .Join(columnWidthList.Select((w, i) => new { Val = w, Index = i }),
                                        (o) => o.Index, (c) => c.Index, (o, c) =>
                                        new KeyValuePair<string, double>(o.Val, c.Val)).ToArray();
                foreach (var item in widthList)
                {
                    // Dictionary.Add throws ArgumentException if the saved name list contains the
                    // same name twice.
                    userColumnWidthDicP.Add(item);
                }
            }

            userColumnWidthDicB = new Dictionary<string, double>();
            if (Properties.Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME != null & Properties.Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH != null)
            {
                var columnNameList = Properties.Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME.Cast<string>();
                var columnWidthList = Properties.Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH.Cast<double>();
                var widthList = columnNameList.Select((n, i) => new { Val = n, Index = i })
                                .Join(columnWidthList.Select((w, i) => new { Val = w, Index = i }),
                                        (o) => o.Index, (c) => c.Index, (o, c) =>
                                        new KeyValuePair<string, double>(o.Val, c.Val)).ToArray();
                foreach (var item in widthList)
                {
                    userColumnWidthDicB.Add(item);
                }
            }
            else
            {
                // If no buken-specific widths are saved, the buken spread starts from a deep copy
                // of the project widths, so later changes to one dictionary do not affect the
                // other.
                userColumnWidthDicB = CommonUtility.DeepCopy<IDictionary<string, double>>(userColumnWidthDicP);
            }

            //対象スプレッドを初期起動時の状態に戻す
            var firstInit = await this.refleshSpread(this.projectSpread);
            // If resetting a spread fails, the window is closed with DialogResult false.
            if (!firstInit)
            {
                this.DialogResult = false;
                this.Close();
            }
            firstInit = await this.refleshSpread(this.bukenSpread);
            if (!firstInit)
            {
                this.DialogResult = false;
                this.Close();
            }

            //フォルダ一覧表示条件取得
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.DALVOVO)
            {
                // For any option other than DALVOVO, turning off the restore-position setting
                // clears the remembered folder, project and buken numbers, so the searches below
                // start without them.
                if (!Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO)       //前回表示時の位置に合わせない
                {
                    this.lastFolderNo = null;
                    this.lastProjectNo = null;
                    this.lastBukenNo = null;
                }
            }

            //--localStrageで指定したデフォルト値をサーチ条件に設定
            var joken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.KOJI, null, false, EsCommonConstant.BUKENLOAD_MODE.ENTIRE);

            //工事・物件一覧情報取得
            var wsIOProjectBukenSearchResult = await this.searchProjectBukenAsync(joken, "C010_010_Loaded");
            // The ENTIRE-mode result is used only to build the folder tree.
            var getProjectBukenResult = wsIOProjectBukenSearchResult;

            //フォルダ一覧にデータセット
            this.projectTree.DataContext = this.setProjectTreeAsync(joken, getProjectBukenResult);

            //--前回表示したフォルダの物件のみ物件全体を再検索
            var searchJoken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.KOJI, this.lastFolderNo, false, EsCommonConstant.BUKENLOAD_MODE.ONE);

            //工事・物件一覧情報取得
            wsIOProjectBukenSearchResult = await this.searchProjectBukenAsync(searchJoken, "C010_010_Loaded");
            // This search is limited to lastFolderNo in ONE mode, and its result fills
            // projectSpread.
            getProjectBukenResult = wsIOProjectBukenSearchResult;

            //物件一覧にデータセット
            await this.setProjectBukenListAsync(getProjectBukenResult.ProjectBukenInfo_List, this.projectSpread, "C010_010_Loaded");

            //物件一覧条件に最前回表示位置がない場合
            if (this.lastProjectNo == null)
            {
                //一覧に最初に表示される値で再検索
                IEnumerable<UdtIOProjectBukenInf_List> allProjectList;
                // With no remembered project, the buken list is driven by the first row in
                // projectSpread whose NOTIFIABLE_FLAG is true.
                if (this.projectSpread.ItemsSource != null)
                {
                    int? firstProjectNo = null;
                    var ProjectBukenList = this.projectSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>();
                    if (ProjectBukenList.Any(r => r.NOTIFIABLE_FLAG == true))
                    {
                        // First returns the earliest matching row in ItemsSource order; Any has
                        // already guaranteed that a match exists.
                        firstProjectNo = ProjectBukenList.First(r => r.NOTIFIABLE_FLAG == true).PROJECT_NO;
                    }

                    if (firstProjectNo != null)
                    {
                        //一覧に最初に表示される値で再検索
                        searchJoken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.KOJI, firstProjectNo, false, EsCommonConstant.BUKENLOAD_MODE.ONE);
                        //工事・物件一覧情報再取得
                        wsIOProjectBukenSearchResult = await this.searchProjectBukenAsync(searchJoken, "C010_010_Loaded");
                        getProjectBukenResult = wsIOProjectBukenSearchResult;
                        allProjectList = getProjectBukenResult.ProjectBukenInfo_List;
                    }
                    else
                    {
                        // No notifiable row means there is no project to search for, so null is
                        // handed to the buken list.
                        allProjectList = null;
                    }
                }
                else
                {
                    allProjectList = null;
                }
                // bukenSpread is filled from the re-search result, or given null when
                // projectSpread had no source or no notifiable row.
                await this.setProjectBukenListAsync(allProjectList, this.bukenSpread, "C010_010_Loaded");
            }
            else
            {
                //前回表示した工事で再検索
                searchJoken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.KOJI, this.lastProjectNo, false, EsCommonConstant.BUKENLOAD_MODE.ONE);
                //工事・物件一覧情報再取得
                wsIOProjectBukenSearchResult = await this.searchProjectBukenAsync(searchJoken, "C010_010_Loaded");
                // The remembered project is searched again in ONE mode to refill bukenSpread.
                getProjectBukenResult = wsIOProjectBukenSearchResult;
                await this.setProjectBukenListAsync(getProjectBukenResult.ProjectBukenInfo_List, this.bukenSpread, "C010_010_Loaded");
            }

            //表示データがあればそちらへフォーカス移動
            if (bukenSpread.Rows.Count() > 0)
            {
                // Focus goes to the innermost list that has rows: bukenSpread first, then
                // projectSpread, and the tree as a last resort.
                this.bukenSpread.Focus();
            }
            else if (projectSpread.Rows.Count() > 0)
            {
                this.projectSpread.Focus();
            }
            else
            {
                this.projectTree.Focus();
            }
            //フォルダノードの表示階層設定
            var kengenOptionCode = KengenUtility.GetOptionCode();

            // Option code 1 always gives depth 1; any other code gives -1 unless
            // ENV_CONTRACT_1ST_DEPTH forces 1.
            if (kengenOptionCode == 1)
            {
                this.showNodeDepth = 1;
            }
            else
            {
                this.showNodeDepth = -1;

                if (Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH)
                {
                    this.showNodeDepth = 1;
                }
            }

            //選択したノードを保持
            int? selectedProjectNo = null;
            // The selected project number is captured before expandUpperFolder(false) so the same
            // node can be found and reselected afterwards.
            var treeItem = this.projectTree.SelectedItem as VmTree<UdtProjectInf>;
            if (treeItem != null)
            {
                selectedProjectNo = treeItem.Tree.PROJECT_NO;
            }
            //フォルダ一覧ツリーを展開する
            this.expandUpperFolder(false);

            // `&` calls GetOptionCode even when editMode is SELECT; the saved node is reselected
            // only for option 1 outside SELECT mode.
            if (KengenUtility.GetOptionCode() == 1 & editMode != EDIT_FLG.SELECT)
            {
                //オプションの場合で編集画面から戻って来たときは、保持したフォルダを選択
                treeItem = this.getTreeChildrenInfo(this.TopNode, selectedProjectNo);
                if (treeItem != null)
                {
                    treeItem.IsSelected = true;
                }
                // currentTree may become null here if the saved number is not found under TopNode.
                this.currentTree = treeItem;
            }
            else
            {
                //フォルダ一覧に表示されているデータが参照されている場合
                this.currentTree = this.projectTree.SelectedItem as VmTree<UdtProjectInf>;
            }

            // With no current node, or with the restore-position setting off, TopNode is selected
            // and currentTree is read back from the tree's selection.
            if (this.currentTree == null || Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO == false)
            {
                //選択フォルダがない場合はトップを選択
                this.TopNode.IsSelected = true;
                this.currentTree = this.projectTree.SelectedItem as VmTree<UdtProjectInf>;
            }

            //最近表示した物件情報初期化
            this.bukenRireki = new ObservableCollection<UdtBukenRirekiRet>();
            // The header text is built once here and reused when the recent-buken panel is shown.
            this.RecentBukenHeaderContent = String.Format(Resource.Display.TXT_BUKEN_RIREKI, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //最近表示物件を取得できた場合は設定、それ以外は非表示
            if (((App)Application.Current).SystemType == 0)
            {
                // The recent-buken handlers are wired up only for SystemType 0 and only when
                // getBukenRireki reports success; in every other case the panel is hidden.
                if (await this.getBukenRireki())
                {
                    this.home.MouseDown += new MouseButtonEventHandler(this.home_MouseDown);
                    // 最近表示物件設定
                    this.RecentBukenList.DataContext = this.bukenRireki;
                    this.RecentBukenList.SelectionChanged += new SelectionChangedEventHandler(this.ListBox_DataItemChanged);
                    this.RecentBukenList.MouseEnter += new MouseEventHandler(this.RecentBukenList_MouseEnter);
                    this.RecentBukenHeader.Content = this.RecentBukenHeaderContent;
                }
                else
                {
                    this.RecentBukenPanel.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                this.RecentBukenPanel.Visibility = Visibility.Hidden;
            }

            //参照できないフォルダの場合はトップを選択して一覧をクリア
            if (((App)Application.Current).SystemType == 1)
            {
                ClientConstant.OPT_CODE garbc_code = ((App)Application.Current).OptionCode;
                // Unless the option is WASTE_AND_WASH_ADMIN, a folder that isMovavbleByShitenCd
                // rejects triggers a warning, the first child of the first top entry is selected,
                // and both spreads are cleared with empty lists.
                if (garbc_code != ClientConstant.OPT_CODE.WASTE_AND_WASH_ADMIN && !this.isMovavbleByShitenCd(this.currentTree.Tree))
                {
                    System.Windows.MessageBox.Show(Resource.Message.WC010_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    var projectBukenTop = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
                    projectBukenTop.First().Children.First().IsSelected = true;
                    this.setProjectBukenListAsync(new List<UdtIOProjectBukenInf_List>(), this.projectSpread, "C010_010_Loaded");
                    this.setProjectBukenListAsync(new List<UdtIOProjectBukenInf_List>(), this.bukenSpread, "C010_010_Loaded");
                }
            }

            // ソートを戻す
            this.sortDescriptionReproduction();

            // イベントの登録
            projectTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.projectTree_SelectedItemChanged);
            // The tree and project-spread handlers are attached only now, so the selections and
            // list fills made above during loading do not run them through these registrations.
            projectSpread.SelectionChanged += new EventHandler(this.projectSpread_SelectionChanged);

            //オプションにより設定ボタンを表示
            ClientConstant.OPT_CODE OP_CODE = ((App)Application.Current).OptionCode;
            if (OP_CODE == ClientConstant.OPT_CODE.IXREZA)
            {
                // The settings button is shown only for the IXREZA option.
                this.zennomexSettings.Visibility = Visibility.Visible;
            }

            // From here on, the handlers treat user actions as normal, since the initial load is
            // finished.
            isFirst = false;

            //ログイン画面を閉じる
            var loginWindow = Application.Current.Windows.OfType<A001_010_Login>().FirstOrDefault();
            if (loginWindow != null)
            {
                // The login window, if still open, is hidden and closed only after the main screen
                // has loaded.
                loginWindow.Hide();
                loginWindow.Close();
            }

            // サーバークライアントバージョンチェックを行うかどうか判定
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCRIPT &&
                Properties.Settings.Default.ENV_CLIENT_SERVER_VER_MESSAGE == false)
            {
                // With the SCRIPT option and the version-message setting off, the method returns
                // before the version check.
                return;
            }

            // 現版情報を取得
            var clientVersion = VersionUtility.GetVersion();

            // サーバー版情報取得
           serverVersion = await this.getServerVersion();

            // 比較結果を表示する
            if (clientVersion != serverVersion)
            {
                // The message appears only when the client version from VersionUtility differs
                // from the serverVersion field filled just above.
                MessageBox.Show(
                    this
                    , Resource.Message.IC010_016
                    , Resource.Display.WIN_C010_030
                    , MessageBoxButton.OK
                    , MessageBoxImage.Asterisk);
            }
        }
    }
}
