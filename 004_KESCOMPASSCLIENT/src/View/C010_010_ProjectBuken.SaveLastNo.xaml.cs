/*
 * Part of the project and buken list window: it saves the last selected folder, project and buken
 * numbers and each grid's first sort column to the settings, reacts to menu clicks by opening
 * other windows, files or a data-collection socket, and opens the mode editor for the selected
 * buken row. Each mouse-down handler sets the shared activeMode field, and ShowEditor later reads
 * that field to decide which model and edit type the editor gets. saveLastNo and saveLastBukenNo
 * write the same three buken-number settings, so the one called last wins. Both only store
 * selections unless the option code is 1 and editMode is SELECT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using System.ComponentModel;
using Infragistics.Calculations;
using Microsoft.Win32;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Stores the current selections so the list can be restored later. It picks one settings
        /// key per value from two flags, checked in order: STAND_ALONE_FLG wins, even if
        /// CLOUD_SERVER_FLG is also true. Both flags false selects the client-server key, and only
        /// cloud set selects the cloud key. For example, standalone true with cloud true writes the
        /// plain key. Any missing selection or null number writes 0 instead.
        /// </summary>
        private void saveLastNo()
        {
            bool isStandAlone = Settings.Default.STAND_ALONE_FLG;
            bool isCloud = Settings.Default.CLOUD_SERVER_FLG;

            // Selection saving is skipped only when both conditions fail, that is, option code 1
            // together with SELECT mode. Sort saving below still runs in that case.
            if (KengenUtility.GetOptionCode() != 1 || editMode != EDIT_FLG.SELECT)
            {
                //フォルダ再セット用に、選択されている非表示フォルダ番号を保存する。
                VmTree<UdtProjectInf> lastProject = projectTree.SelectedItem as VmTree<UdtProjectInf>;
                // The cast to int below needs PROJECT_NO to be non-null, so a null number falls to
                // the else branch, which stores 0.
                if (lastProject != null && lastProject.Tree.PROJECT_NO != null)
                {
                    if (isStandAlone)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED = (int)lastProject.Tree.PROJECT_NO;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = (int)lastProject.Tree.PROJECT_NO;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = (int)lastProject.Tree.PROJECT_NO;
                    }
                }
                else
                {
                    if (isStandAlone)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED = 0;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = 0;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = 0;
                    }
                }

                //プロジェクト再セット用に、選択されているプロジェクト番号を保存する。
                UdtIOProjectBukenInf_List lastPrj = SelectedPjList;
                // SelectedPjList is the project row, not the tree node. It goes to a separate
                // project key from the folder number saved above.
                if (lastPrj != null && lastPrj.PROJECT_NO != null)
                {
                    if (isStandAlone)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED = (int)lastPrj.PROJECT_NO;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = (int)lastPrj.PROJECT_NO;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = (int)lastPrj.PROJECT_NO;
                    }
                }
                else
                {
                    if (isStandAlone)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED = 0;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = 0;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = 0;
                    }
                }

                //部件再セット用に、選択されている部件番号を保存する。
                UdtIOProjectBukenInf_List lastSelectedBuken = ((GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;
                // The null-conditional makes a missing grid selection and a null BUKEN_NO both
                // take the else branch, which stores 0.
                if (lastSelectedBuken?.BUKEN_NO != null)
                {
                    if (isStandAlone)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED = lastSelectedBuken?.BUKEN_NO ?? 0;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = lastSelectedBuken?.BUKEN_NO ?? 0;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = lastSelectedBuken?.BUKEN_NO ?? 0;
                    }
                }
                else
                {
                    if (isStandAlone)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED = 0;
                    }
                    else if (!isStandAlone && !isCloud)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = 0;
                    }
                    else if (isCloud)
                    {
                        Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = 0;
                    }
                }
            }

            //プロジェクト一覧列ソート用 
            if (projectSpread.CanUserSortColumns && projectSpread.SortDescriptions.Any())
            {
                // Only the first sort description is kept. Secondary sort columns are not stored.
                Settings.Default.PROJECT_SORT_COLUMN = projectSpread.SortDescriptions.First().ColumnName;
                Settings.Default.PROJECT_SORT_ISASC = projectSpread.SortDescriptions.First().Direction == ListSortDirection.Ascending;
            }
            else
            {
                // When sorting is disabled or absent, only the column is cleared.
                // PROJECT_SORT_ISASC keeps whatever value it had before.
                Settings.Default.PROJECT_SORT_COLUMN = string.Empty;
            }

            //部件一覧列ソート用
            if (bukenSpread.CanUserSortColumns && bukenSpread.SortDescriptions.Any())
            {
                Settings.Default.BUKEN_SORT_COLUMN = bukenSpread.SortDescriptions.First().ColumnName;
                Settings.Default.BUKEN_SORT_ISASC = bukenSpread.SortDescriptions.First().Direction == ListSortDirection.Ascending;
            }
            else
            {
                Settings.Default.BUKEN_SORT_COLUMN = string.Empty;
            }
        }
        /// <summary>
        /// Stores the buken number to reselect after numbers are reassigned. It uses
        /// originalBukenNoList, whose entries pair a NewBukenNo with an OriginalBukenNo. Nothing is
        /// written when there is no selection, no list, or no entry whose NewBukenNo matches the
        /// selected row.
        /// </summary>
        private void saveLastBukenNo()
        {
            bool isStandAlone = Settings.Default.STAND_ALONE_FLG;
            bool isCloud = Settings.Default.CLOUD_SERVER_FLG;

            if (KengenUtility.GetOptionCode() != 1 || editMode != EDIT_FLG.SELECT)
            {
                //部件再セット用に、選択されている部件番号を保存する。
                var selectedBuken = ((GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;

                if (selectedBuken == null || originalBukenNoList == null)
                {
                    return;
                }

                // 連番付替で、新うち番を変えていなかったら処理しない。
                if (!originalBukenNoList.Any(x => x.NewBukenNo == selectedBuken.BUKEN_NO))
                {
                    return;
                }

                // 選択した部件に対応する年連番変更情報を取り出す。
                var lastBukenNoInf = originalBukenNoList.Where(x => x.NewBukenNo == selectedBuken.BUKEN_NO).First();

                // 新付番に存在するかをチェックし、もし存在しなかったら、元うち番を記録する。
                var lastSelectedBuken = (UdtIOProjectBukenInf_List[])((GcSpreadGrid)bukenSpread).ItemsSource;

                var targetBukenNo = selectedBuken.BUKEN_NO.Value;
                // A row counts when it carries the new number and its DELETE_FLG is true or null.
                // Example: the selected row has 5 and the entry is new 5, original 3. If some row
                // with 5 has DELETE_FLG null, 5 is stored. If every such row has false, 3 is
                // stored.
                if (lastSelectedBuken.Any(x => x.BUKEN_NO == lastBukenNoInf.NewBukenNo && (x.DELETE_FLG ?? true)))
                {
                    targetBukenNo = lastBukenNoInf.NewBukenNo.Value;
                }
                else 
                {
                    targetBukenNo = lastBukenNoInf.OriginalBukenNo.Value;
                }

                // Uses the same flag precedence as saveLastNo, so standalone wins over cloud.
                if (isStandAlone)
                {
                    Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED = targetBukenNo;
                }
                else if (!isStandAlone && !isCloud)
                {
                    Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER = targetBukenNo;
                }
                else if (isCloud)
                {
                    Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD = targetBukenNo;
                }
            }
        }

        private void keisanPattern_Click(object sender, RoutedEventArgs e)
        {
            // Owner is set before ShowDialog so the calculation pattern window stays over this
            // one. The call blocks until that window closes.
            E016_010_KeisanPatternList opc = new E016_010_KeisanPatternList();
            opc.Owner = this;
            opc.ShowDialog();
        }

        private void versionInfo_Click(object sender, RoutedEventArgs e)
        {
            // Opens the version window modally, owned by this window.
            Z060_010_Version  opc = new Z060_010_Version();
            opc.Owner = this;
            opc.ShowDialog();
        }

        /// <summary>
        /// 利用データ量チェック
        /// </summary>
        private void dataUsedCheck_Click(object sender, RoutedEventArgs e)
        {
            // Opens the data usage window modally, owned by this window. This handler waits until
            // that window closes.
            C160_001_ShiyoDataYoryoKakunin  opc = new C160_001_ShiyoDataYoryoKakunin();
            opc.Owner = this;
            opc.ShowDialog();
        }

        /// <summary>
        /// データ収集
        /// </summary>
        private async void collectData_Click(object sender, RoutedEventArgs e)
        {
            // The socket address is built by concatenation: the URL setting, a colon and the port,
            // then the NETWORK_PASS setting as the query, then an id of "WEBSOCKET" followed by
            // the socket number. For example, with a port of 8080 and a number of 1, this gives
            // URL:8080?pass&id=WEBSOCKET1.
            ConnectWebSocket webSocket 
                = new ConnectWebSocket(
                    Settings.Default.URL
                    + ":"
                    + ConnectionData.PORT_WEBSOCKET
                    + "?"
                    + Settings.Default.NETWORK_PASS
                    + "&id=WEBSOCKET"
                    + ConnectionData.NUMBER_WEBSOCKET);

            // The connection is started before DataCollect is awaited. Because the handler is
            // async void, any exception from DataCollect is not returned to a caller.
            webSocket.StartWebSocketConnection();

            await webSocket.DataCollect();
        }

        /// <summary>
        /// よくある質問
        /// </summary>
        private void faq_Click(object sender, RoutedEventArgs e)
        {
            // Hands a fixed web address to the shell, which opens it with the system's default
            // handler for that address.
            Process.Start("https://www.vendor.example/fks/use/faq/index.html");
        }

        /// <summary>
        /// 外部単価ﾏｽﾀ取込
        /// </summary>
        private void gaibuTanka_Click(object sender, RoutedEventArgs e)
        {
            // Opens the external unit price import window modally, owned by this window.
            D090_010_GaibuTankaMasterImport opc = new D090_010_GaibuTankaMasterImport();
            opc.Owner = this;
            opc.ShowDialog();
        }

        /// <summary>
        /// 番号マスタ
        /// </summary>
        private void bango_Click(object sender, RoutedEventArgs e)
        {
            // The maintenance window is constructed with a null argument and shown modally.
            B010_019_BangoMasterMaintenance opc = new B010_019_BangoMasterMaintenance(null);
            opc.Owner = this;
            opc.ShowDialog();
        }
        /// <summary>
        /// ユーザーコードマスタ
        /// </summary>
        private void UserCd_Click(object sender, RoutedEventArgs e)
        {
            // Opens the user code master window in WRITE mode, so it opens for editing rather than
            // viewing only.
            E060_010_UserCodeMasterMaintenance opc = new E060_010_UserCodeMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            opc.Owner = this;
            opc.ShowDialog();
        }


        /// <summary>
        /// 種別別予算展開マスタ
        /// </summary>
        private void koshubetsuYosanTenkaiMst_Click(object sender, RoutedEventArgs e)
        {
            // CenterOwner only takes effect because Owner is assigned first. The window then opens
            // centered over this one.
            B010_025_KoshubetsuYosanTenkaiMst opc = new B010_025_KoshubetsuYosanTenkaiMst();
            opc.Owner = this;
            opc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            opc.ShowDialog();
        }

        /// <summary>
        /// 予算項目マスタ
        /// </summary>
        private void yosanKomokuMst_Click(object sender, RoutedEventArgs e)
        {
            // Like the window above, it opens centered over this window and blocks until closed.
            B010_026_YosanKomokuMst opc = new B010_026_YosanKomokuMst();
            opc.Owner = this;
            opc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            opc.ShowDialog();
        }

        /// <summary>
        /// 分析表出力
        /// </summary>
        private void bunsekihoOutput_Click(object sender, RoutedEventArgs e)
        {
            
            try
            {
                // Tries to open a workbook at a fixed local path through the shell.
                Process.Start(@"C:\分析表.xlsx");
            }
            catch (Exception)
            {
                // Any failure to open the fixed workbook, such as a missing file, falls back to
                // letting the user pick an .xlsx file. Cancelling the dialog does nothing.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                if (dlg.ShowDialog() == true)
                {
                    Process.Start(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// ツリービューマウスダウンイベント
        /// </summary>
        private void projectTree_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the tree makes folder the active target for ShowEditor. Under the
            // KOUMURI_COMP option, the buken-level menu items are disabled.
            activeMode = PJ_BK_MODE.FOLDER;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUMURI_COMP)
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
        /// プロジェクトマウスダウンイベント
        /// </summary>
        private void projectSpread_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the project grid makes project the active target. Under KOUMURI_COMP, it
            // disables the same buken menu items as the tree handler.
            activeMode = PJ_BK_MODE.PROJECT;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUMURI_COMP)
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
        /// 部件マウスダウンイベント
        /// </summary>
        private void bukenSpread_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs as a preview event, before the grid handles the click itself, and marks buken
            // as the active target for ShowEditor.
            activeMode = PJ_BK_MODE.BUKEN;

            KSpreadGrid spread = (KSpreadGrid)sender;

            var hitInfo = spread.HitTest(e.GetPosition(spread));
            if (hitInfo is CellHitTestInfo)
            {
                var ht = (CellHitTestInfo)hitInfo;
                if (ht.Area == SpreadArea.Cells)
                {
                    if (spread.RowCount > 0)
                    {
                        // Moves the active cell to the clicked column but keeps the current active
                        // row. The RowCount check avoids setting a position in an empty grid.
                        spread.ActiveCellPosition = new CellPosition(spread.ActiveRowIndex, ht.ColumnIndex);
                    }
                }
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUMURI_COMP)
            {
                // Re-enables the items that the tree and project handlers disabled, and turns on
                // the save menu.
                appMenuImport.IsEnabled = true;
                appMenuExport.IsEnabled = true;
                appMenuReduceData.IsEnabled = true;
                bukenCopy.IsEnabled = true;
                bukenCut.IsEnabled = true;
                bukenPaste.IsEnabled = true;

                bkMenuBukenSave.IsEnabled = true;
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUMURI_COMP)
            {
                // 部件管理権限がなかったら
                if (!KengenUtility.HasBukenManage())
                {
                    if (SelectedPjList != null)
                    {
                        // 売上見積管理期間が終わったら
                        if (SelectedPjList.KIKAN_SHURYO_DT.HasValue
                            && SelectedPjList.KIKAN_SHURYO_DT < DateTime.Today)
                        {
                            // 保存できないように
                            bkMenuBukenSave.IsEnabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the mode editor for the selected buken row. The model passed to the editor depends
        /// on activeMode: the tree node, a project built from the row, or the row itself. A buken
        /// row must be selected in every mode, or the method returns at once.
        /// </summary>
        private async Task ShowEditor()
        {
            //別のダイアログを開かれてたらフォーカスを移動する
            if (HenkoDialogUtil.IsFocusChange(this)) return;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUMURI_COMP)
            {
                // Returning here stops the editor from opening when the client permission check
                // fails.
                if (!Permission.CheckClient(editMode == EDIT_FLG.INSERT ? (int)ClientConstant.KengenCode.KOUMURI_SAKUSEI : (int)ClientConstant.KengenCode.KOUMURI_SAKUSEI, this)) return;
            }

            //選択行の取得
            UdtIOProjectBukenInf_List selectedIOProject = ((GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;
            if (selectedIOProject == null) return;
            //表示モードに応じて用意するmodelを切り替える
            object viewModel =
                activeMode == PJ_BK_MODE.FOLDER ? projectTree.SelectedItem :
                activeMode == PJ_BK_MODE.PROJECT ? getProjectInfFromIOProjectBukenInf(selectedIOProject) :
                activeMode == PJ_BK_MODE.BUKEN ? (object)selectedIOProject : null;

            //外部参照権限チェック
            UdtProjectInf projectInf = getProjectInfFromIOProjectBukenInf(selectedIOProject);
            // PROJECT_NO is taken from the row's text form, and BUKEN_NO is cleared. This means
            // the external reference query checks the project as a whole.
            projectInf.PROJECT_NO = InputChecker.ParseInt(selectedIOProject.PROJECT_NO.ToString());
            projectInf.BUKEN_NO = null;
            DbResult dbParam = getDbQuery(EditItem.ALL, 0);
            DataTable dt = await QueryUtilClient.TableWriteQueryAsync(
                new Parameter()
                {
                    DB_PARAM = dbParam,
                    ID = CommunicationID.PJBK_KAKAKU_GAIBU_SANSHO,
                    STORAGEPROCEDURE = "PRC_ESCOMPASS_PJBK_KAKAKU_GAIBU_SANSHO",
                    DATA = projectInf
                });

            /* データテーブルの[0]レコードより
            * ①KENGEN_FLG : 権限がない場合:true, 権限がある場合:false
            */
            if (dt != null && (bool)dt.Rows[0]["KENGEN_FLG"])
            {
                // This overwrites the editMode field itself, so the REFERENCE mode stays in effect
                // after the method returns.
                editMode = EDIT_FLG.REFERENCE;
            }

            // Enum.ToObject converts editMode into an EDIT_FLG value for the edit function.
            EditFunc editFunc = new EditFunc
            {
                EditType = (activeMode == PJ_BK_MODE.FOLDER) ? EditItem.FOLDER
                    : (activeMode == PJ_BK_MODE.PROJECT) ? EditItem.PROJECT : EditItem.BUKEN,
                EditMode = (EDIT_FLG)Enum.ToObject(typeof(EDIT_FLG), editMode)
            };

            //作成したコードを使用してモード変更
            await PjBkListDb.SetSelectedCode(viewModel as UdtProjectInf ?? projectInf, selectedIOProject);

            // This receives null whenever viewModel is not a VmTree<UdtProjectInf>.
            this.ViewModel.SelectedItem = viewModel as VmTree<UdtProjectInf>;

            //モード変更のあとは「閲覧モード」でモードダイアログオープンを開く
            var d = new C012_010_ModeEdit(editFunc, ClientParameter.Mode.READ, viewModel);
            d.Owner = this;

            //閉じる時にキャッシュを更新
            d.Closed += async (s, ev) =>
            {
                // The Closed handler runs after ShowEditor has already returned. It reads editMode
                // at close time, so changes made while the editor was open decide whether
                // AddExecAkaCode runs.
                await PjBkListDb.UpdateCodeSelect(d.dataModel as UdtProjectInf);

                if (editMode == EDIT_FLG.INSERT
                 || editMode == EDIT_FLG.UPDATE)
                {
                    await ((App)Application.Current)._mainVM.AddExecAkaCode();
                }
            };

            // Show is modeless, so the method finishes without waiting for the editor to close.
            d.Show();
            return;
        }

    }
}
