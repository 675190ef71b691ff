/*
 * Handles closing, the menu actions and the building-comparison flow of a window where a project
 * and a building are picked from two spreadsheet grids (projectSpread and bukenSpread), with a
 * project tree alongside. On closing it saves column widths and settings, may show a backup
 * dialog, and detaches the grids and tree from their data. Menu handlers either pass a numeric
 * code to ImportKojoInf or ExportKojoInf or open a modal settings window. The comparison flow
 * fetches CP collection data with a change check, reads the selected project and building from the
 * current row of each grid, and on success stores an A010_001_BukenHikakuList in SJ_HikakuList,
 * sets sjBukenHikaku and closes the window. Most helpers here read CurrentRow of both grids, so
 * they expect a row to be current in each grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using K_BH_CLIENT.View;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// プロジェクト建物選択画面
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// フォーム終了時にやるべきことを記述します
        /// </summary>
        private void C010_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region デザイナー用仮コンストラクタ走行回避

            // When the window was built through the designer dummy path, the whole cleanup is
            // skipped: no settings are written, no backup dialog opens and no sources are
            // detached.
            if (this._isDummy)
                return;

            #endregion

            //物件情報が選択されている場合はDialogResultをTrueに変更
            if (this.dialogResultFlg)
                this.DialogResult = true;

            // 列幅
            try
            {
                // Saving runs for every SystemType except 1. Any exception thrown while collecting
                // widths or saving is swallowed, so closing always goes on to the backup and
                // cleanup steps.
                if (((App)Application.Current).SystemType != 1) // ←グローバル版以外
                {
                    // Column widths and the last number are both written into Settings.Default
                    // before the single Save call, so one Save persists both.
                    saveColumnInfo();
                    saveLastNo();
                    Settings.Default.Save();
                }
            }
            catch
            {
            }

            // COMPASS版のときのみ
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS
                && this.editMode == EDIT_FLG.NONE
                && ((App)Application.Current).BackupBukenList != null
                && ((App)Application.Current).BackupBukenList.Count() > 0)
            {
                // バックアップ先フォルダ作成
                string dirName = createFolder();


                // The window is hidden first and the backup dialog is modal. Closing therefore
                // waits here until the backup dialog returns, and the teardown below runs only
                // after that.
                this.Hide();
                // The backup list comes from App.BackupBukenList, and the folder returned by
                // createFolder is passed as its destination.
                C010_011_BackUp backup = new C010_011_BackUp(((App)Application.Current).BackupBukenList, dirName); //指定フォルダコピー処理
                backup.Owner = this;
                backup.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                backup.ShowDialog();
            }

            // スプレッドのソースをnull
            this.bukenSpread.ItemsSource = null;
            // The handler is detached before ItemsSource is cleared so that
            // projectSpread_SelectionChanged cannot run while the grid is emptied during close.
            this.projectSpread.SelectionChanged -= projectSpread_SelectionChanged;
            this.projectSpread.ItemsSource = null;


            // ツリーのソースをnull
            this.projectTree.SelectedItemChanged -= projectTree_SelectedItemChanged;
            // The `as` cast yields null when the DataContext is missing or of another type, and in
            // that case TreeUtility.Cleaning is skipped.
            IList<VmTree<UdtProjectInf>> list = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
            if (list != null)
            {
                TreeUtility.Cleaning(list);
            }
            // SelectedItemChanged was already detached above, so clearing the DataContext cannot
            // reach projectTree_SelectedItemChanged.
            this.projectTree.DataContext = null;
            // A full garbage collection is forced after the grid sources and the tree data have
            // been released.
            GC.Collect();
        }

        /// <summary>
        /// 列幅情報を設定に保存します
        /// </summary>
        private void saveColumnInfo()
        {
            // PJ建物一覧の列幅
            IDictionary<String, Double> widthDic = this.projectSpread.Columns.ToDictionary(x => x.Name, x => x.Width);
            // Current widths are merged into userColumnWidthDicP. Existing names are overwritten,
            // new names are added, and names no longer shown in the grid keep their stored width.
            // Example: stored {A:80, C:50} and grid {A:100, B:60} give {A:100, C:50, B:60}. Unlike
            // the building grid, this grid has no null-name filter. A null or duplicate column
            // name makes ToDictionary throw, and that exception ends in the empty catch of
            // C010_010_Closing.
            foreach (KeyValuePair<String, Double> item in widthDic)
            {
                if (this.userColumnWidthDicP.ContainsKey(item.Key))
                    this.userColumnWidthDicP[item.Key] = item.Value;
                else
                    this.userColumnWidthDicP.Add(item);
            }

            // Settings hold names and widths as two ArrayLists filled in the same loop, so the
            // entry at index i of one pairs with index i of the other.
            ArrayList nameList = new ArrayList();
            ArrayList widthList = new ArrayList();
            foreach (KeyValuePair<String, Double> item in this.userColumnWidthDicP)
            {
                nameList.Add(item.Key);
                widthList.Add(item.Value);
            }
            // Both settings are replaced as whole lists, not appended to.
            Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_NAME = nameList;
            Settings.Default.PROJECT_BUKEN_SPREAD_COLUMN_WIDTH = widthList;

            // 物件一覧の列幅
            widthDic = this.bukenSpread.Columns.Where(x => x.Name != null).ToDictionary(x => x.Name, x => x.Width);
            // Columns without a Name were filtered out above because ToDictionary cannot take a
            // null key. The merge rule is the same as for the project grid: overwrite known names,
            // add new ones, keep missing ones.
            foreach (KeyValuePair<String, Double> item in widthDic)
            {
                if (this.userColumnWidthDicB.ContainsKey(item.Key))
                    this.userColumnWidthDicB[item.Key] = item.Value;
                else
                    this.userColumnWidthDicB.Add(item);
            }

            // New lists are created here so that the project-grid lists already assigned to
            // Settings are not changed.
            nameList = new ArrayList();
            widthList = new ArrayList();
            foreach (KeyValuePair<String, Double> item in this.userColumnWidthDicB)
            {
                nameList.Add(item.Key);
                widthList.Add(item.Value);
            }
            Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME = nameList;
            Settings.Default.PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH = widthList;
        }

        /// <summary>
        /// メニュー機能「データ取込」を呼び出す
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void bkMenuSeltavikIn_Click(object sender, RoutedEventArgs e)
        {
            // 特定オプションの場合のみ有効
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.SELTAVIK)
            {
                // The import is ignored silently for any option other than SELTAVIK.
                return;
            }
            // 呼び出し
            ImportKojoInf(201);
        }

        /// <summary>
        /// No option check is made here, and 4 is passed to ExportKojoInf. No other handler in this
        /// class uses that code.
        /// </summary>
        private void exportFile_Click(object sender, RoutedEventArgs e)
        {
            // The integer picks the export format inside ExportKojoInf. Code 205 is used by both
            // import and export for the same format.
            ExportKojoInf(4);
        }

        /// <summary>
        /// BCS形式（BYOM）で出力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void bcsOut_Click(object sender, RoutedEventArgs e)
        {
            // Each export handler differs only in the code it passes to ExportKojoInf: 1 here, 3
            // for Excel, 2 and 202 for the two RICOH formats.
            ExportKojoInf(1);
        }

        /// <summary>
        /// Excel変換
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void excelOut_Click(object sender, RoutedEventArgs e)
        {
            // 呼び出し
            ExportKojoInf(3);
        }

        /// <summary>
        /// RICOH変換
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void ribcOut_Click(object sender, RoutedEventArgs e)
        {
            // 呼び出し
            ExportKojoInf(2);
        }

        /// <summary>
        /// RICOH新形式変換
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void rncpOut_Click(object sender, RoutedEventArgs e)
        {
            // 呼び出し
            ExportKojoInf(202);
        }

        /// <summary>
        /// ユーザー設定
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void userSettings_Click(object sender, RoutedEventArgs e)
        {
            // The maintenance window opens in WindowMode.WRITE with no Owner and no startup
            // location, unlike the other settings windows here.
            K0A0_012_UserMasterMaintenance window = new K0A0_012_UserMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            window.ShowDialog();
        }

        /// <summary>
        /// 排他情報強制クリア
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void haitaClear_Click(object sender, RoutedEventArgs e)
        {
            // The object initializer sets Owner and centering before ShowDialog, so the unlock
            // dialog opens modal and centered over this window.
            X040_010_UnLock unlock = new X040_010_UnLock
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            unlock.ShowDialog();
        }

        /// <summary>
        /// 色設定
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void colorSettings_Click(object sender, RoutedEventArgs e)
        {
            // Owner is set but WindowStartupLocation is not, so the color window keeps its default
            // placement.
            Z050_010_SettingColor window = new Z050_010_SettingColor();
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// 動作環境設定（標準）S
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void dousaSettings_Click(object sender, RoutedEventArgs e)
        {
            // The standard and N variants (C110_010 and C110_011) are opened the same way:
            // centered on, and owned by, this window.
            C110_010_DousaKankyo window = new C110_010_DousaKankyo();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// 動作環境設定 N
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void zennomexSettings_Click(object sender, RoutedEventArgs e)
        {
            // Apart from the window type, this is the same modal, owner-centered sequence as
            // dousaSettings_Click.
            C110_011_DousaKankyo window = new C110_011_DousaKankyo();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// ガッチコン入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void bkMenuGACCIIn_Click(object sender, RoutedEventArgs e)
        {
            // Unlike bkMenuSeltavikIn_Click, no OptionCode check is made, so import 205 runs under
            // every option.
            ImportKojoInf(205);
        }

        /// <summary>
        /// ガッチコン出力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void bkMenuGACCIOut_Click(object sender, RoutedEventArgs e)
        {
            // This export has no option check either.
            ExportKojoInf(205);
        }


        #region CallBukenHikaku
        /// <summary>
        /// 建物比較起動フラグ
        /// </summary>
        public bool SJ_Buken_Sentaku { get; set; }

        /// <summary>
        /// 建物比較情報
        /// </summary>
        public A010_001_BukenHikakuList SJ_HikakuList { get; set; }

        /// <summary>
        /// Set to true only after a comparison list has been built. getCompassProjectBuken reads it
        /// to call getCompassDataFromWebService instead of getEditCompassDataFromWebService, so
        /// requests made earlier in the same click still use the edit path.
        /// </summary>
        private bool sjBukenHikaku { get; set; }

        #region CallBukenHikakuDataボタンクリック処理
        /// <summary>
        /// CallBukenHikakuDataボタンクリック処理
        /// </summary>
        private async void CallBukenHikakuDataBtnClick(object sender, RoutedEventArgs e)
        {
            // サーバーからCPデータを受け取る
            var cpData = await this.getCpCollectionData();

            // 選択されている物件を取得する
            WsCompassBuken selectedProjectBukenNo = await this.getSelectedProjectBukenNo();

            // The result of getCpCollectionData, which is null when a lock or fetch warning was
            // shown, goes to CallCPHikakuData unchanged, together with the selected building
            // fetched after it.
            Lib lib = new Lib();
            // When CallCPHikakuData returns false, the overlay is hidden and Breakpoint receives
            // the selected building. When it returns true, the latest building data and the user
            // list are fetched and the comparison list is built.
            if (!lib.CallCPHikakuData(cpData, selectedProjectBukenNo)) {
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                // 物件建物情報の間違いを差し替える == NGの場合はBreakPointの位置
                Breakpoint(selectedProjectBukenNo);

            } else {
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                // KCP物件建物情報受取用Objを取得する
                WsCompassBuken newCompassProjectBuken = new WsCompassBuken();

                // サーバーからKCP物件建物情報を取得する
                newCompassProjectBuken = await this.getCompassSaiProjectBuken();

                // サーバーから建物情報リストを取得する
                WsUserInfList wsUserList = await this.getUserList();

                // The comparison list is built from the latest building data (edition "-1") and
                // the user list. getUserList returns an empty list rather than null on failure.
                A010_001_BukenHikakuList hikakuList = new A010_001_BukenHikakuList(newCompassProjectBuken, wsUserList);
                this.SJ_HikakuList = hikakuList;
                this.sjBukenHikaku = true;
                // Assigning DialogResult closes a window opened with ShowDialog, which runs
                // C010_010_Closing. The result then stays available through the public
                // SJ_HikakuList.
                this.DialogResult = false;
            }
        }
        #endregion

        #region サーバー_コンパス入札データ(直下工期)情報取得処理
        /// <summary>
        /// サーバー_コンパス入札データ(直下工期)情報取得処理
        /// </summary>
        public async Task<WsCPCollection> getCpCollectionData()
        {
            // サーバーから取得するCPコレクションデータクラス
            WsCPCollection cpData = new WsCPCollection();

            // Data is fetched at least twice. The first non-empty fetch is stored, and the next
            // one is compared on SAISHU_UPDATE_DATE of the first row. The loop ends after that
            // second fetch matches, or at once when the first fetch is empty (nothing to compare).
            bool loop = true;
            // At most two fetches happen. A non-empty first fetch always leads to a second one,
            // and the second either returns null after a warning or ends the loop. The lock is
            // checked again before each fetch.
            while (loop)
            {
                // サーバーから取得するCPコレクションデータクラス
                WsCPCollection tmpCpCollectionData = new WsCPCollection();

                // DBのデータの排他情報を確認
                int mutexFlg = await this.getRecordIsNotEditable();
                // 新規登録処理中の場合
                if (((App)Application.Current).loginUserInf.USER_ID != mutexFlg && mutexFlg != 0)
                {
                    // A lock value of 0, or one equal to the login user's USER_ID, lets the fetch
                    // go on. Any other value hides the overlay, shows the lock dialog, calls
                    // WarningReturn and returns null.
                    object[] options = { Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.WARRING_KOUSHIN, Properties.Resources.RETRY, Properties.Resources.CANCEL};
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;

                    this.C08_003_editCancelDlgShow(Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.WARRING_KOUSHIN, Properties.Resources.StyleError, options);
                    // All three warning branches in this loop pass the same key
                    // "Y010_015_RecordIsNotEditable" to WarningReturn.
                    WarningReturn("Y010_015_RecordIsNotEditable");
                    // Returning null here gives the caller no data at all, not an empty
                    // collection.
                    return null;
                }
                // サーバーからCPコレクションデータを取得する
                K_BH_COMMON_LIB.DataObject.WebService.WsBaseResponse compassDataResponse = await this.getCpCollectionFromServer();
                #region サーバーからCPコレクションデータ取得失敗時
                // サーバーからCPコレクションデータ取得失敗時
                if (compassDataResponse.ResultsCode != K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK)
                {
                    // A result code other than RESULTS_OK takes the same path as the lock case:
                    // hide the overlay, show the dialog, WarningReturn, return null. The options
                    // here omit CANCEL.
                    string[] options = { Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.GetError, Properties.Resources.RETRY};
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;

                    this.C08_003_editCancelDlgShow(Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.GetError, Properties.Resources.StyleError, options);
                    WarningReturn("Y010_015_RecordIsNotEditable");
                    return null;
                }
                else
                {
                    // サーバーから取得するCPコレクションデータクラスに取得したCPデータを入れる
                    tmpCpCollectionData = (WsCPCollection)compassDataResponse.ReturnValues[0];
                }
                #endregion サーバーからCPコレクションデータ取得失敗時

                // サーバーからの取得するCPコレクションデータが初めて取得する場合
                if (cpData.WsCpData.Count == 0)
                {
                    // データを取得
                    cpData = tmpCpCollectionData;
                    // Example: a first fetch with 2 rows sets loop to true and triggers the
                    // comparison fetch. A first fetch with 0 rows sets loop to false, and the
                    // empty collection is returned as it is.
                    loop = cpData.WsCpData.Count != 0;
                }
                else
                {
                    // 既に取得している場合は最終更新日を比較
                    // 異なっていれば、データが更新されているので警告する
                    if (cpData.WsCpData[0].SAISHU_UPDATE_DATE != tmpCpCollectionData.WsCpData.FirstOrDefault()?.SAISHU_UPDATE_DATE)
                    {
                        // When the second fetch has no rows, FirstOrDefault()?. yields null, which
                        // is treated as a changed date whenever the stored date is not null.
                        object[] options = { Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.WarningKentikuDataKoushin, Properties.Resources.RETRY, Properties.Resources.CANCEL};
                        ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;

                        this.C08_003_editCancelDlgShow(Properties.Resources.MitsumoriHikakuKaisi, Properties.Resources.WarningKentikuDataKoushin, Properties.Resources.StyleWarning, options);
                        WarningReturn("Y010_015_RecordIsNotEditable");
                        return null;
                    }
                    // With matching dates, the first fetched collection is returned and the second
                    // is discarded.
                    loop = false;
                }
            }
            return cpData;
        }
        #endregion

        #region 選択されている物件を取得する
        /// <summary>
        /// 選択しているプロジェクト名・物件番号を求める
        /// </summary>
        // COMPASS条件で増やしている部分
        public async Task<WsCompassBuken> getSelectedProjectBukenNo()
        {
            // The new instance is only a placeholder. The awaited result replaces it, and that
            // result is null whenever the server code is not RESULTS_OK.
            WsCompassBuken projectNoAndBukenNo = new WsCompassBuken();

            // 選択されているプロジェクトを取得
            UdtProjectInf projectInfo = new UdtProjectInf(this.projectSpread.Rows[this.projectSpread.CurrentRow.Index].DataContext);
            // 選択されている物件を取得
            UdtBukenInf bukenInfo = new UdtBukenInf(this.bukenSpread.Rows[this.bukenSpread.CurrentRow.Index].DataContext);

            // The request carries the row's own edition number and the name from _FixBuildName.
            // getCompassSaiProjectBuken sends "-1" as the edition and no building name.
            projectNoAndBukenNo = await getCompassProjectBuken(new WsCompassBuken
            {
                projectNo = projectInfo.PROJECT_NO?.ToString(),
                bukenNo = bukenInfo.BUKEN_NO?.ToString(),
                pjEditionNo = bukenInfo.PROJECT_BUKEN_EDITION_NO,
                costBuhinCode = bukenInfo.COST_BUHIN_CODE,
                tmp_building_name = _FixBuildName(bukenInfo)
            });

            // The return is either the server's WsCompassBuken or null from
            // getCompassProjectBuken.
            return projectNoAndBukenNo;
        }
        #endregion

        #region サーバーのKCP物件建物情報_最終を取得する
        /// <summary>
        /// サーバーのKCP物件建物情報_最終を取得する
        /// </summary>
        // COMPASS条件で増やしている部分
        public async Task<WsCompassBuken> getCompassSaiProjectBuken()
        {
            // Same row lookup as getSelectedProjectBukenNo, so it needs a current row in both
            // grids.
            WsCompassBuken newKcpProBuken = new WsCompassBuken();

            // 選択されているプロジェクトを取得
            UdtProjectInf projectInfo = new UdtProjectInf(this.projectSpread.Rows[this.projectSpread.CurrentRow.Index].DataContext);
            // 選択されている物件を取得
            UdtBukenInf bukenInfo = new UdtBukenInf(this.bukenSpread.Rows[this.bukenSpread.CurrentRow.Index].DataContext);

            // Only the edition differs from the selected-building request: "-1" instead of
            // PROJECT_BUKEN_EDITION_NO, and tmp_building_name is left unset.
            newKcpProBuken = await getCompassProjectBuken(new WsCompassBuken
            {
                projectNo = projectInfo.PROJECT_NO?.ToString(),
                bukenNo = bukenInfo.BUKEN_NO?.ToString(),
                pjEditionNo = "-1",
                costBuhinCode = bukenInfo.COST_BUHIN_CODE,
            });

            // The result is null when getCompassProjectBuken got any code other than RESULTS_OK.
            return newKcpProBuken;
        }
        #endregion

        #region サーバーの建物情報リストを取得する
        /// <summary>
        /// サーバーの建物情報リストを取得する
        /// </summary>
        public async Task<WsUserInfList> getUserList()
        {
            WsUserInfList userList = new WsUserInfList();

            #region サーバーの建物情報リストを取得する
            // The response comes from getKentikuData. Only a RESULTS_OK response replaces the
            // empty list created above.
            K_BH_COMMON_LIB.DataObject.WebService.WsBaseResponse userInfListResponse = await this.getKentikuData();

            if (userInfListResponse.ResultsCode == K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK)
            {
                // The first element of ReturnValues is taken as the whole user list.
                userList = (WsUserInfList)userInfListResponse.ReturnValues[0];
            }
            #endregion

            // On failure an empty WsUserInfList is returned, never null, and no dialog is shown.
            return userList;
        }
        #endregion
        #endregion

        #region  Copyボタンクリック処理

        /// <summary>
        /// CpTxt Torikomi ボタンクリック処理
        /// </summary>
        /// <returns>projectBukenItem</returns>
        public async Task<WsCompassBuken> getCpTxtTorikomi()
        {
            // Runs in two stages. The selected-row copy runs first, and any false retVal stops
            // there with that item.
            WsCompassBuken projectBukenItem = new WsCompassBuken();

            // CpTxt 取込
            projectBukenItem = await this.getCpTxtTorikomiSentakuGyo();
            // A false retVal from the first stage is returned as it is, with whatever dialog that
            // stage already showed.
            if (!projectBukenItem.retVal)
            {
                projectBukenItem.retVal = false;
                return projectBukenItem;
            }

            #region CPからコピー作成(共通）
            // The second stage replaces the first stage's item. With false, getCpTxtTorikomiKyotsu
            // shows no message and returns retVal true with empty PROJECT_NO and BUKEN_NO, and
            // that is the item returned on success.
            projectBukenItem = await this.getCpTxtTorikomiKyotsu(false);
            if (!projectBukenItem.retVal)
            {
                projectBukenItem.retVal = false;
                return projectBukenItem;
            }
            #endregion CPからコピー作成(共通）

            return projectBukenItem;
        }
        #endregion Copyボタンクリック処理

        #region CpTxt取込(選択行）
        /// <summary>
        /// CpTxt取込(選択行）
        /// </summary>
        public async Task<WsCompassBuken> getCpTxtTorikomiSentakuGyo()
        {
            // This default item (empty numbers, retVal false) is what callers receive from the NG
            // and duplicate branches below.
            WsCompassBuken projectBukenItem = new WsCompassBuken();

            // ③-1 物件Object作成
            projectBukenItem = new WsCompassBuken
            {
                BUKEN_NO = "",
                PROJECT_NO = "",
                retVal = false
            };

            // 選択されているプロジェクトを取得
            UdtProjectInf projectInfo = new UdtProjectInf(this.projectSpread.Rows[this.projectSpread.CurrentRow.Index].DataContext);
            // 選択されている物件を取得
            UdtBukenInf bukenInfo = new UdtBukenInf(this.bukenSpread.Rows[this.bukenSpread.CurrentRow.Index].DataContext);

            #region サーバーにPJ番号・建物番号・建物名・部品Codeの重複確認を行う
            // The server checks whether this project number, building number, fixed building name
            // and cost part code combination already exists.
            K_BH_COMMON_LIB.DataObject.WebService.WsBaseResponse checkedProjectBukenResponse = await this.getCheckedProjectBukenNoWithServer
            (
                projectInfo.PROJECT_NO,
                bukenInfo.BUKEN_NO,
                _FixBuildName(bukenInfo),
                bukenInfo.COST_BUHIN_CODE
            );
            #endregion サーバーにPJ番号・建物番号・建物名・部品Codeの重複確認を行う

            #region 重複確認時
            string[] options = { Properties.Resources.CpTxtTorikomiSentakuGyo, Properties.Resources.MSG_COPY_NO_DUP, Properties.Resources.OK };
            // RESULTS_NG returns the default item without hiding the overlay or showing a dialog.
            // RESULTS_OK_1 means a duplicate was found and shows the duplicate dialog. Any other
            // code continues with the copy.
            switch (checkedProjectBukenResponse.ResultsCode)
            {
                // 処理失敗時
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_NG:
                    return projectBukenItem;
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK_1:
                    // 重複が存在したときの処理
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                    this.C08_003_editCancelDlgShow(Properties.Resources.ConfirmationTitle, Properties.Resources.MSG_COPY_NO_DUP, Properties.Resources.StyleError, options);
                    // The duplicate branch reports through WarningReturn with its own key,
                    // "Y010_086_ProjectNoBukenNoDup".
                    WarningReturn("Y010_086_ProjectNoBukenNoDup");
                    return projectBukenItem;
                default:
                    // そのまま処理を行う
                    break;
            }
            #endregion 重複確認時

            // コピー作成No重複確認
            projectBukenItem = await this.getCopyCompassProjectBuken(new WsCompassBuken
            {
                projectNo = projectInfo.PROJECT_NO?.ToString(),
                bukenNo = bukenInfo.BUKEN_NO?.ToString(),
                pjEditionNo = bukenInfo.PROJECT_BUKEN_EDITION_NO,
                costBuhinCode = bukenInfo.COST_BUHIN_CODE,
                tmp_building_name = _FixBuildName(bukenInfo)
            });

            // A false retVal from getCopyCompassProjectBuken only hides the overlay and returns,
            // with no dialog. A PROJECT_NO equal to project.NOT_FOUND shows the fetch-error dialog
            // and forces retVal to false.
            if (!projectBukenItem.retVal)
            { 
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                return projectBukenItem;
            }
            else if (project.NOT_FOUND.Equals(projectBukenItem.PROJECT_NO))
            {
                // データが取れなかった場合はエラー
                string[] options1 = { Properties.Resources.CpTxtTorikomiSentakuGyo, Properties.Resources.GetError, Properties.Resources.OK };
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                this.C08_003_editCancelDlgShow(Properties.Resources.ConfirmationTitle, Properties.Resources.GetError, Properties.Resources.StyleError, options1);
                projectBukenItem.retVal = false;
                return projectBukenItem;
            }
            // Reached only when the copy succeeded and PROJECT_NO was not project.NOT_FOUND.
            return projectBukenItem;

        }
        #endregion CpTxt取込(選択行）

        #region CpTxt取込(共通処理）
        /// <summary>
        /// CpTxt取込(共通処理）
        /// </summary>
        /// <param name="shinkiSakuseiFlg"></param>
        public async Task<WsCompassBuken> getCpTxtTorikomiKyotsu(bool shinkiSakuseiFlg)
        {
            // Both numbers start empty. They are never filled in this method, so callers get only
            // the retVal flag from it.
            WsCompassBuken projectBukenItem = new WsCompassBuken()
            {
                BUKEN_NO = "",
                PROJECT_NO = "",
                retVal = false
            };


            //--------------------
            // 完了時処理
            //--------------------
            // 新規作成メッセージ表示
            if (shinkiSakuseiFlg == true)
            {
                // The new-creation message is formatted with this.buscd and shown only when
                // shinkiSakuseiFlg is true.
                string[] options = { Properties.Resources.CpTxtTorikomiSentakuGyo, string.Format(Properties.Resources.MSG_49, this.buscd), Properties.Resources.OK};
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;

                this.C08_003_editCancelDlgShow(Properties.Resources.CpTxtTorikomiSentakuGyo, string.Format(Properties.Resources.MSG_49, this.buscd), Properties.Resources.StyleInformation, options);
            }
            // 作成した物件情報でデータ更新を行う
            projectBukenItem.retVal = true;
            // retVal is always true here, whatever the flag.
            return projectBukenItem;
        }
        #endregion CpTxt取込(共通処理）

        #region サーバーからKCP物件建物情報を取得する
        /// <summary>
        /// サーバーからKCP物件建物情報を取得する
        /// </summary>
        private async Task<WsCompassBuken> getCompassProjectBuken(WsCompassBuken buken)
        {
            // 物件情報取得設定
            G010_010_ProjectBukenGetInput input = createG010_010ProjectBukenGetInput(buken);

            // 排他情報検索用データクラスの作成
            SYMETEC_KBL_LIB.Service.UserTableAccess.WsLockUKI wsLockUKI = new SYMETEC_KBL_LIB.Service.UserTableAccess.WsLockUKI();
            // 選択行の数のぶん、KBL説明設定クラスを作成する
            wsLockUKI.setting.Add(new SYMETEC_KBL_LIB.Service.UserTableAccess.WsLockUKISetting());

            // 排他情報検索時のクエリ情報設定
            wsLockUKI.setting[0].setSQLString(this.DBServiceName);

            // ローカルから行DataContextでデータを取得
            UdtProjectInf projectInfo = new UdtProjectInf(this.projectSpread.Rows[this.projectSpread.CurrentRow.Index].DataContext);
            // ローカルから行DataContextでデータを取得
            UdtBukenInf bukenInfo = new UdtBukenInf(this.bukenSpread.Rows[this.bukenSpread.CurrentRow.Index].DataContext);

            // クエリに設定する値を、セット
            wsLockUKI.setting[0].QueryParameter.Add("PROJECT_NO", projectInfo.PROJECT_NO);
            // The lock query takes its numbers from the current grid rows, not from the buken
            // argument, so both grids need a current row even when the argument already carries
            // numbers.
            wsLockUKI.setting[0].QueryParameter.Add("BUKEN_NO", bukenInfo.BUKEN_NO);

            // 物件建物情報取得(データがなかった場合はEditingLogを見に行かない)
            K_BH_COMMON_LIB.DataObject.WebService.WsBaseResponse getKcpProBukenResponse = sjBukenHikaku ? await getCompassDataFromWebService(input) : await getEditCompassDataFromWebService(input);
            // サーバから返ってきた物件建物情報取得 処理ステータス
            switch (getKcpProBukenResponse.ResultsCode)
            {
                // Only RESULTS_OK returns data, taken from ReturnValues[0]. RESULTS_OK_1 and every
                // other code hide the loading overlay and fall through to return null.
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK:
                    // 処理成功時
                    // サーバから返ってきた物件建物情報を取得し返却
                    return (WsCompassBuken)getKcpProBukenResponse.ReturnValues[0];
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK_1:
                    // 補足メッセージ取得処理
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                    break;
                default:
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                    break;
            }
            // A null return gives no dialog, so any message is left to the caller.
            return null;
        }
        #endregion

        #region サーバーからKCP_FUJITA物件建物情報を取得する
        /// <summary>
        /// サーバーからKCP_FUJITA物件建物情報を取得する
        /// </summary>
        private async Task<WsCompassBuken> getCompassProjectBuken_Brinetro(WsCompassBuken buken)
        {
            // データに変更がないか確認処理
            G010_010_ProjectBukenGetInput input = new G010_010_ProjectBukenGetInput()
            {
                projectKihonTableName = Def_M_COMPASS_BRINETRO_PROJECT.Table,
                projectKihonColumn = (String[])Def_M_COMPASS_BRINETRO_PROJECT.Column.Clone(),
                projectKihonKeyColumn = (String[])Def_M_COMPASS_BRINETRO_PROJECT.Key.Clone(),

                bukenKihonTableName = Def_M_COMPASS_BRINETRO_BUKEN.Table,
                bukenKihonColumn = (String[])Def_M_COMPASS_BRINETRO_BUKEN.Column.Clone(),
                bukenKihonKeyColumn = (String[])Def_M_COMPASS_BRINETRO_BUKEN.Key.Clone(),

                chuKouTableName = Def_M_COMPASS_BRINETRO_CHU_KOU.Table,
                chuKouColumn = (String[])Def_M_COMPASS_BRINETRO_CHU_KOU.Column.Clone(),
                chuKouKeyColumn = (String[])Def_M_COMPASS_BRINETRO_CHU_KOU.Key.Clone(),

                bukkenTableName = Def_M_COMPASS_BRINETRO_BUKKEN.Table,
                bukkenColumn = (String[])Def_M_COMPASS_BRINETRO_BUKKEN.Column.Clone(),
                bukkenKeyColumn = (String[])Def_M_COMPASS_BRINETRO_BUKKEN.Key.Clone(),

                bukenBrinetroTableName = Def_M_COMPASS_BRINETRO_BUKEN_BRINETRO.Table,
                bukenBrinetroColumn = (String[])Def_M_COMPASS_BRINETRO_BUKEN_BRINETRO.Column.Clone(),
                bukenBrinetroKeyColumn = (String[])Def_M_COMPASS_BRINETRO_BUKEN_BRINETRO.Key.Clone(),

                clientTableName = Def_M_COMPASS_BRINETRO_CLIENT.Table,
                clientColumn = (String[])Def_M_COMPASS_BRINETRO_CLIENT.Column.Clone(),
                clientKeyColumn = (String[])Def_M_COMPASS_BRINETRO_CLIENT.Key.Clone(),

                chousaTableName = Def_M_COMPASS_BRINETRO_CHOUSA.Table,
                chousaColumn = (String[])Def_M_COMPASS_BRINETRO_CHOUSA.Column.Clone(),
                chousaKeyColumn = (String[])Def_M_COMPASS_BRINETRO_CHOUSA.Key.Clone(),

                hinmokuTableName = Def_M_COMPASS_BRINETRO_HINMOKU.Table,
                hinmokuColumn = (String[])Def_M_COMPASS_BRINETRO_HINMOKU.Column.Clone(),
                hinmokuKeyColumn = (String[])Def_M_COMPASS_BRINETRO_HINMOKU.Key.Clone(),

                chinTaiTableName = Def_M_COMPASS_BRINETRO_CHIN_TAI.Table,
                chinTaiColumn = (String[])Def_M_COMPASS_BRINETRO_CHIN_TAI.Column.Clone(),
                chinTaiKeyColumn = (String[])Def_M_COMPASS_BRINETRO_CHIN_TAI.Key.Clone(),

                unitPriceTableName = Def_M_COMPASS_BRINETRO_UNIT_PRICE.Table,
                unitPriceColumn = (String[])Def_M_COMPASS_BRINETRO_UNIT_PRICE.Column.Clone(),
                unitPriceKeyColumn = (String[])Def_M_COMPASS_BRINETRO_UNIT_PRICE.Key.Clone(),

                keySelectColumn = buken
            };

            // プロジェクト番号
            input.bukenKihonKeyColumn.Values = new string[] { buken.projectNo, buken.bukenNo };
            // 建物の明細情報取得
            input.projectKihonKeyColumn.Values = new string[] { buken.projectNo };
            // 請求明細情報取得
            input.chuKouKeyColumn.Values = new string[] { buken.projectNo, buken.bukenNo };
            // 物件明細情報更新
            input.bukkenKeyColumn.Values = new string[] { buken.projectNo, buken.bukenNo };

            // 建物拡張情報取得
            input.bukenBrinetroKeyColumn.Values = new string[] { buken.projectNo, buken.bukenNo };

            // 調査マスタ情報取得
            input.chousaKeyColumn.Values = new string[] { buken.bukenNo, "","" };
            // 品目マスタ情報取得
            input.hinmokuKeyColumn.Values = new string[] { "00000000000" };
            // 賃料体系マスタ情報取得
            input.chinTaiKeyColumn.Values = new string[] { "" };
            // 単価マスタ情報取得
            input.unitPriceKeyColumn.Values = new string[] { "" };

            // 物件建物情報取得
            K_BH_COMMON_LIB.DataObject.WebService.WsBaseResponse getKcpProBukenResponse = await getCompassDataFromWebService(input);

            // サーバから返ってきた物件建物情報取得 処理ステータス
            switch (getKcpProBukenResponse.ResultsCode)
            {
                // Unlike getCompassProjectBuken, this path always calls
                // getCompassDataFromWebService whatever the value of sjBukenHikaku, and its key
                // values come only from the buken argument. Result handling is the same: data on
                // RESULTS_OK, otherwise the overlay is hidden and null is returned.
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK:
                    // 処理成功時
                    // サーバから返ってきた物件建物情報を取得し返却
                    return (WsCompassBuken)getKcpProBukenResponse.ReturnValues[0];
                case K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK_1:
                    // 補足メッセージ取得処理
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                    break;
                default:
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                    break;
            }
            return null;
        }
        #endregion

        #region サーバーのKCP物件建物情報を削除する
        #endregion

        #region サーバーから現在のサーババージョン情報を取得する
        #endregion

        #region Excelファイル出力
        /// <summary>
        /// Excelファイル出力
        /// </summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">イベント発生時に渡される引数</param>
        private async void SynomexExcelOut_Click(object sender, RoutedEventArgs e)
        {
            // Everything, including reading the current rows, runs inside the try, so a missing
            // selection or a failing export is logged instead of thrown.
            try
            {
                // ローカルから行DataContextでデータを取得
                UdtProjectInf projectInfo = new UdtProjectInf(this.projectSpread.Rows[this.projectSpread.CurrentRow.Index].DataContext);
                // ローカルから行DataContextでデータを取得
                UdtBukenInf bukenInfo = new UdtBukenInf(this.bukenSpread.Rows[this.bukenSpread.CurrentRow.Index].DataContext);
                string sBuhinCode = bukenInfo.COST_BUHIN_CODE;
                // The ?. operator leaves the project and building numbers null when the row values
                // are null.
                string sProjectNo = projectInfo.PROJECT_NO?.ToString();
                string sBukenNo = bukenInfo.BUKEN_NO?.ToString();

                // This request fills the upper-case properties BUHIN_COST_CODE, PROJECT_NO and
                // BUKEN_NO, while the getCompassProjectBuken requests fill projectNo, bukenNo and
                // costBuhinCode.
                var dic = new WsCompassBuken
                {
                    BUHIN_COST_CODE = sBuhinCode,
                    PROJECT_NO = sProjectNo,
                    BUKEN_NO = sBukenNo,
                };
                // サーバーから内装業者Whereデータ取得
                ((App)Application.Current).Loadingdlg.Visibility = Visibility.Visible;
                // The overlay is shown before the request, and only the RESULTS_OK branch hides it
                // again.
                var res = await this.getSynomexWhereFromServer(dic);
                if (res.ResultsCode == K_BH_COMMON_LIB.DataObject.WebService.WsConst.RESULTS_OK)
                {
                    // ReturnValues[0] is expected to hold a List<WsCompassBuken>.
                    var listItem = (List<WsCompassBuken>)res.ReturnValues[0];
                    if (listItem.Count > 0)
                    {
                        // SPI_SETMOUSECLICKLOCKTIME is set to 3000 only when there is at least one
                        // row to export.
                        BRATEFEN.NativeMethod.SystemParametersInfo(BRATEFEN.NativeMethod.SPI_SETMOUSECLICKLOCKTIME, 3000, IntPtr.Zero, 0x2);
                        // Excelファイル出力
                        SynomexExcelOut(listItem, sBuhinCode, sProjectNo, sBukenNo);
                    }
                    // This second setting, 10, runs in the RESULTS_OK branch whether or not any
                    // rows were found, after SynomexExcelOut returns.
                    BRATEFEN.NativeMethod.SystemParametersInfo(BRATEFEN.NativeMethod.SPI_SETMOUSECLICKLOCKTIME, 10, IntPtr.Zero, 0x2);
                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                }

            }
            catch (Exception exc)
            {
                // Only the exception message is passed to CreateErrorLog, and the handler then
                // returns with no dialog.
                CreateErrorLog(exc.Message);
            }
        }
        #endregion
    }
}
