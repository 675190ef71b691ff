// The other version's members of O010_010_OneClickLCASetting. They are written against
// another framework (InfoApi/LoadingOverlay/LcaCom web layer, commonData/SystemDefine of another product, direct SQL)
// and repeat jobs that the program's own pieces do; nothing in the build calls them, so this file stays out of the
// build. The program member doing each job:
//     setCommand (ribbon commands)           -> the ribbon Click hooks in InitializeComponent (.InitializeComponent): btnOutput_Click,
//                                               btnLearningMaster_Click, btnDetail_Click, setTemplate,
//                                               copySelectedItems, pasteItems, clearSelectedItems (.InitializeComponent)
//     outputExcel_Click                       -> btnOutput_Click / saveAndOutput (.SaveAndOutput)
//     ChangeKamokubetsuModeAsync              -> calcHaitaSettingAsync (.TreeChangeActionAsync)
//     getKamokubetsuDataAsync                 -> getKamokubetsuMeisaiListAsync (.TreeChangeActionAsync), FormFunctionFncMitsumori (.CreateTree)
//     resetKamokubetsuTree                    -> ShowKamokubetsuTreeSheetAsync (.ShowKamokubetsuTreeSheetAsync)
//     KamokuHaitaLockAsync                    -> LcaHaitaLockAsync (.ShowKamokubetsuTreeSheetAsync)
//     KamokuHaitaUnLockAsync                  -> LcaHaitaUnLockAsync (.ShowKamokubetsuTreeSheetAsync)
//     getKamokubetsuMeisaiTreeAsync           -> GetLcaKamokubetsuMeisaiTreeAsync (.ShowKamokubetsuTreeSheetAsync)
//     showKamokubetsuData                     -> reloadKamokubetsuDataAsync (.CreateTree)
//     showShukeiDataAsync, getShukeiDataAsync -> createTree (.CreateTree), FormFunctionFncMitsumori (.CreateTree)
//     Spread_PreviewMouseDoubleClick          -> RowHeaderDoubleClickAction (.CreateTree)
//     cellDoubleClickActionAsync              -> FormFunctionFncKihon (.CreateTree)
//     getMatchedLcaDataByLearningMaster       -> SearchLCAData (.SearchLCAData)
//     outputLcaGakushuDataToExcel             -> rbtn_LearningExcel_ClickAsync (.SearchLCAData)
//     save_Click                              -> saveData (.SaveAndOutput)
//     KXamRibbonWindow_Closing                -> Window_Closing / preClosing (.SearchLCAData)
//     KXamRibbonWindow_PreviewKeyDown         -> Spread_KeyDown (.SearchLCAData)
//     outputGakushuMst_Click                  -> echoLcaGakushuMstData_Click (.LcaGakushuMstDataClick)
//     inputGakushuMst_Click                   -> importLcaGakushuMstData_Click (.LcaGakushuMstDataClick)
//     ButtonMenuItem_Click                    -> FormFunctionFncKihon2 (.CreateTree)
//     spread_LostFocus                        -> (a control no other piece has)
//     saveData(buttons, onlyClosing, hasdealReset) -> saveData(btn, cursor) (.SaveAndOutput)
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class O010_010_OneClickLCASetting
    {
        private void setCommand()
        {
            this.viewModel.CmdPasteLca = new N010_010_RelayCommand
            {
                ExecuteHandler = (prm) =>
                {
                    pasteItems();
                },
                CanExecuteHandler = (prm) =>
                {
                    if (this.vmLCA.SpreadCopiedItems != null &&
                        this.vmLCA.SpreadCopiedItems.Any())
                    {
                        return true;
                    }
                    return false;
                }
            };

            this.viewModel.CmdCopyLca = new N010_010_RelayCommand
            {
                ExecuteHandler = (prm) =>
                {
                    copySelectedItems();
                },
                CanExecuteHandler = (prm) =>
                {
                    return true;
                }
            };

            this.viewModel.CmdClearLca = new N010_010_RelayCommand
            {
                ExecuteHandler = (prm) =>
                {
                    clearSelectedItems();
                },
                CanExecuteHandler = (prm) =>
                {
                    return true;
                }
            };

            this.viewModel.CmdOutPutExcel = new N010_010_RelayCommand
            {
                ExecuteHandler = async (prm) =>
                {

                    VmKamokubetsuMeisaiView nodeData = (VmKamokubetsuMeisaiView)this.Tree.SelectedNode.Tag;

                    var nowKmkTree = this.Tree.SelectedItem as VmTree<UdtKamokubetsuMeisaiTreeRet>;
                    var targetMeisaiTn = nowKmkTree.Tree.BEFORE_MEISAI_TN;
                    var beforeCnt = this.vmLCA.SpreadItems.Where(s => s.BEFORE_MEISAI_TN == targetMeisaiTn).Count();
                    var afterCnt = this.vmLCA.SpreadItems.Where(s => s.AFTER_MEISAI_TN == targetMeisaiTn).Count();
                    // Output is for the detail selected in the tree. If its unit-price key only
                    // appears in before-change rows and never in after-change rows, the user must
                    // confirm with Yes before the before-change data is exported.
                    if (beforeCnt > 0 && afterCnt == 0)
                    {
                        string msg = "変更前を出力しますか？";
                        var result = MessageBox.Show(msg, PName.KESCOMPASS, MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.Yes);
                        if (result != MessageBoxResult.Yes)
                        {
                            return;
                        }
                    }

                    // Saving comes first. Validation, locking and the DB update all run inside
                    // saveData, and the Excel output only continues if that save does not report
                    // false.
                    var isOutPut = await saveAndOutput();
                    if (!isOutPut)
                    {
                        return;
                    }

                    // If no linking template has been stored yet, the user must pick one now. If
                    // the pick is cancelled or rejected, the export stops before any JSON is
                    // written.
                    if (setting.LCA_TEMPLATE_PATH == null || setting.LCA_TEMPLATE_PATH == "")
                    {
                        if (!setTemplate())
                        {
                            return;
                        }
                    }
                    string jsonPath = await K_ESCOMPASS_CLIENT.Model.O010_LcaExcelOutput.SaveJson(nodeData);
                    // SaveJson signals failure with an empty path, so nothing further runs.
                    if (jsonPath == "")
                    {
                        return;
                    }

                    switchEnabled(false);
                    Progress.StartReport();

                    ProgressReport progress;
                    // Grids under 5000 rows get the finer progress settings and almost no delay.
                    // Larger grids get coarser settings and a one-second pause first, which lets
                    // the progress display render.
                    if(Spread.Rows.Count() < 5000)
                    {
                        progress = new ProgressReport(Progress, 1, 3);
                        await Task.Delay(1);
                    }
                    else
                    {
                        progress = new ProgressReport(Progress, 10, 50);
                        await Task.Delay(1000);
                    }
                    

                    //処理結果を取得
                     (bool oneKRet, int hardCountK, string errMsgK) = await K_ESCOMPASS_CLIENT.Model.O010_LcaExcelOutput.ExcelProcess(jsonPath, progress);

                    
                    if (!oneKRet)
                    {
                        MessageBox.Show(errMsgK);
                        return;
                    }
                    //出力ファイルパスを取得
                    string path = K_ESCOMPASS_CLIENT.Model.O010_LcaExcelOutput.GetOutPutFilePath(jsonPath);

                    // Excelファイルをバイナリデータとして読み込む
                    byte[] fileBytes = File.ReadAllBytes(path);

                    // The count of distinct BUKEN_NO values becomes part of the default file name.
                    // For example, bills from 3 estimates give "L材_3件".
                    int count = nowKmkTree.Tree.Bills.Select(x => x.BUKEN_NO).Distinct().Count();
                    //プログレス２
                    Progress.StartReport();
                    SaveFileDialog sfDialog = new SaveFileDialog()
                    {
                        FileName = $"L材_{count}件",
                        Filter = "Excel (*.xlsx)|*.xlsx",
                    };

                    //ダイアログの表示
                    if (sfDialog.ShowDialog(Application.Current.MainWindow) == true)
                    {


                        //選択したファイル名を取得し変数へ格納
                        var path2 = sfDialog.FileName;
                        // The generated workbook bytes are copied to the chosen file first.
                        // ExcelCreate then works on that copy at path2.
                        FileStream fs = new FileStream(path2, FileMode.Create, FileAccess.Write);
                        ((MemoryStream)cloneFileStreamMem(new MemoryStream(fileBytes))).WriteTo(fs);
                        fs.Close();
                        (bool twoKRet, int hardCount, string errMsg) = await Model.O010_LcaExcelOutput.ExcelCreate(jsonPath, path2, progress);
                        if (!twoKRet)
                        {
                            MessageBox.Show(errMsg);
                            return;
                        }

                        // The intermediate JSON is deleted only after the second Excel step
                        // succeeds.
                        File.Delete(jsonPath);
                        System.Windows.MessageBox.Show(string.Format(Messages.COMP01013_OUTPUT_EXCEL, path2));
                    }

                    switchEnabled(true);
                },
                CanExecuteHandler = (prm) =>
                {                    
                    return true;
                }
            };

            this.viewModel.CmdSetTemplate = new N010_010_RelayCommand
            {
                ExecuteHandler = (prm) =>
                {
                    setTemplate(true);
                },
                CanExecuteHandler = (prm) =>
                {
                    return true;
                }
            };

            this.viewModel.CmdGakushuMst = new N010_010_RelayCommand
            {
                ExecuteHandler = async (prm) =>
                {
                    await Task.Delay(1);
                },
                CanExecuteHandler = (prm) =>
                {
                    if (this.Spread.SelectedItems == null)
                    {
                        return false;
                    }
                    return true;
                }
            };

            this.viewModel.CmdShowDetailWindow = new N010_010_RelayCommand
            {
                ExecuteHandler = async (prm) =>
                 {
                     // isDoubleClickFlg blocks re-entry while the detail panel is opening. Every
                     // early return below clears it and re-enables the controls.
                     if (this.isDoubleClickFlg)
                     {
                         return;
                     }
                     switchEnabled(false);
                     this.isDoubleClickFlg = true;
                     Progress.StartReport();
                     await Task.Delay(0);
                     if (this.Spread.SelectedItems == null || !this.Spread.Selection.RowSelections.Any())
                     {
                         MessageBox.Show(Messages.ERR01016_SELECT_SPREAD_ROW);
                         this.isDoubleClickFlg = false;
                         switchEnabled(true);
                         return;
                     }
                     List<VmOneClickLCADisp> vmList = new List<VmOneClickLCADisp>();
                     foreach (var item in this.Spread.SelectedItems)
                     {
                         if (item.GetType() == typeof(VmOneClickLCADisp))
                         {
                             vmList.Add((VmOneClickLCADisp)item);
                         }
                     }
                     if (vmList.Count == 0)
                     {
                         MessageBox.Show(Messages.ERR01016_SELECT_SPREAD_ROW);
                         this.isDoubleClickFlg = false;
                         switchEnabled(true);
                         return;
                     }
                     foreach (var vm in vmList)
                     {
                         // A selected row with all five material fields empty aborts the whole
                         // action, even if other selected rows have data.
                         if (String.IsNullOrEmpty(vm.Bui) &&
                             String.IsNullOrEmpty(vm.Meisho) &&
                             String.IsNullOrEmpty(vm.Kikaku) &&
                             String.IsNullOrEmpty(vm.Suryo) &&
                             String.IsNullOrEmpty(vm.Tani))
                         {
                             MessageBox.Show(Messages.WRN01030_SPREAD_BUZAI_NOT_EXISTS);
                             this.isDoubleClickFlg = false;
                             switchEnabled(true);
                             return;
                         }
                     }
                     await Task.Delay(1);
                     // The window closes only after the panel has switched to the material screen.
                     // If that switch fails, this window stays open and usable.
                     var isSuccess = await this._panel.CommonMethodAsync(SELECT_PANEL.SCREEN_BUZAI);
                     if (!isSuccess)
                     {
                         this.isDoubleClickFlg = false;
                         switchEnabled(true);
                         return;
                     }
                     this._panel.BuzaiView.IsFromSetting = true;
                     this.Close();
                 },
                CanExecuteHandler = (prm) =>
                 {
                     bool result = false;
                     if (this.Spread != null &&
                         this.Spread.Rows != null &&
                         this.Spread.Rows.Any())
                     {
                         result = true;
                     }
                     return result;
                 }
            };

        }

        /// <summary>
        /// Excel出力処理
        /// </summary>
        private async void outputExcel_Click(object sender, RoutedEventArgs e)
        {
            // 内訳明細が0件以下の場合エラー
            if (this.TreeData.Count <= 0)
            {
                MessageBox.Show(Messages.ERR01017_TREE_NODE_MAXCOUNT);
                return;
            }
            // Excel出力確認メッセージ
            if (!MessageBox.Show(Messages.MSG01096_LCAEXCEL_OUTPUT_CONFIRM, PName.KESCOMPASS, MessageBoxButton.OKCancel, MessageBoxImage.None).IsOK())
            {
                return;
            }
            //Excel出力処理
            var res = await LoadingOverlay.RunAsync(LoadingOverlay.LOAD_MSG, Task.Run(() => this._panel.OutputExcel(ExcelOutputMode.ONECLICK_LCA)));
            if (!res.IsNormal)
            {
                LogUtility.Error(res.Err.ErrMsg);
            }
        }

        /// <summary>
        /// 内訳明細モード変更
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public async Task<bool> ChangeKamokubetsuModeAsync(WsChangeKamokubetsuModePrm prm)
        {
            bool result = false;
            switchEnabled(false);
            Progress.StartReport();
            var kamokubetsuTree = (KTreeView)this.Tree;
            VmTree<UdtKamokubetsuMeisaiTreeRet> curNode = ((VmTree<UdtKamokubetsuMeisaiTreeRet>)kamokubetsuTree.SelectedItem);

            //1000明細以上は確認
            if (CurrentSpreadRowCnt > 1000)
            {
                if (!ConfirmMessage.KamokuChange(prm.ModeFlg))
                {
                    switchEnabled(true);
                    return result;
                }
            }
            //表示している科目のキー
            string dispKamoku1, dispKamoku2;
            string nextKamoku1, nextKamoku2;
            if (prm.ModeFlg == SHUMOKU_KAMOKU_MODE.SHUMOKU)
            {
                dispKamoku1 = ((VmKamokubetsuMeisaiView)curNode.Tree).DispShumokuCd;
                dispKamoku2 = "";
                nextKamoku1 = prm.ShumokuCd;
                nextKamoku2 = "";
            }
            else
            {
                dispKamoku1 = ((VmKamokubetsuMeisaiView)curNode.Tree).DispShumokuCd;
                dispKamoku2 = ((VmKamokubetsuMeisaiView)curNode.Tree).DispKamokuCd;
                nextKamoku1 = prm.ShumokuCd;
                nextKamoku2 = prm.KamokuCd;
            }

            // The quantity lookup starts here and runs alongside the tree fetch. It is awaited
            // only after GetLcaKamokubetsu returns.
            Task KamokubetuSuryoTask = getKamokubetsuDataAsync(dispKamoku1, dispKamoku2);
            try
            {
                LogUtility.DebugMethodStart(prm);
                var targetRow = Spread.Rows.Where((row) => row is SpreadRow).Select((row) => row as SpreadRow).Where((row) => row.DataContext != null).FirstOrDefault();

                // Without any row bound to data there is nothing to commit, so the change is
                // abandoned.
                if (targetRow == null)
                {
                    switchEnabled(true);
                    return result;
                }
                CommitParam commitParam = getCommitStateByDataContext(targetRow.DataContext as VmOneClickLCADisp);
                var commitState = commitParam.CommitParamState;
                // An Exclude state ends the change with true before anything is written.
                if (commitState == EnumCommitInclude.Exclude)
                {
                    result = true;
                    switchEnabled(true);
                    return result;
                }

                //panel画面から元データ取得
                List<UdtOneClickLCASetting> allSpreadItems = this.vmLCA.AllSpreadItems.ToList();
                List<UdtOneClickLCASetting> updateList = new List<UdtOneClickLCASetting>();
                foreach (var dt in allSpreadItems)
                {
                    // Only rows whose before-change part name is not blank are sent for insertion.
                    if (!String.IsNullOrWhiteSpace(dt.BEFORE_BUI_NM.Trim()))
                    {
                        updateList.Add(dt);
                    }
                }
                switch (commitState)
                {
                    case EnumCommitInclude.Include:
                    case EnumCommitInclude.AllCommit:
                        vmLCA.PrevShumokuMode = targetRow.Handle;
                        // If the mode has not changed, the insert is skipped and the tree is still
                        // reloaded.
                        if (this.vmLCA.PrevShumokuMode == this.vmLCA.CurShumokuMode)
                        {
                            break;
                        }
                        if (updateList != null && updateList.Count > 0)
                        {
                            UdtMsgRet res = await LcaCom.LCACommonInsert(updateList, this.viewModel.BukenNo);
                            if (res.Result == "-1")
                            {
                                MessageBox.Show("情報が登録されませんでした", PName.KESCOMPASS);
                                switchEnabled(true);
                                return result;
                            }
                        }
                        break;

                    case EnumCommitInclude.Cancel:
                        switchEnabled(true);
                        return result;

                    case EnumCommitInclude.Exclude:
                        {
                            this.Spread.CancelEdit();
                            break;
                        }

                    default:
                        result = true;
                        switchEnabled(true);
                        return result;
                }

                // This lock call is not awaited, so its result does not affect the flow.
                KamokuHaitaLockAsync(new UdtKeyLcaHaitaPrm() { CompanyCD = setting.BH1_BUILD_COMPANY }, false);
                WsKamokubetsuMeisaiListPrm prmMeisai;
                {
                    prmMeisai = new WsKamokubetsuMeisaiListPrm()
                    {
                        BukenNo = vmLCA.BukenNo,
                        MotoTeiKbn = 1,
                        AllFlg = 0,
                        BukkenShumokuKbn = EnumBukkenShumoku.TORIHIKI_KAISYA,
                        BukkenKbn = EnumBukkenKbn.HATTYUU_YOTEI,
                        ModeFlg = prm.ModeFlg
                    };
                    if (prm.ModeFlg == SHUMOKU_KAMOKU_MODE.SHUMOKU)
                    {
                        prmMeisai.ShumokuCd = prm.ShumokuCd;
                        prmMeisai.KamokuCd = null;
                    }
                    else
                    {
                        prmMeisai.ShumokuCd = prm.ShumokuCd;
                        prmMeisai.KamokuCd = prm.KamokuCd;
                    }
                }
                var treeList = await LcaCom.GetLcaKamokubetsu(prmMeisai, "");
                await KamokubetuSuryoTask;
                // A null result, a null Meisai or an empty Meisai all get the same no-match
                // message and a repeat lock call.
                if (treeList == null)
                {
                    MessageBox.Show("一致する情報はありませんでした", PName.KESCOMPASS);
                    KamokuHaitaLockAsync(new UdtKeyLcaHaitaPrm() { CompanyCD = this.viewModel.CompanyCD }, false);
                    return result;
                }
                if (treeList.Meisai == null)
                {
                    MessageBox.Show("一致する情報はありませんでした", PName.KESCOMPASS);
                    KamokuHaitaLockAsync(new UdtKeyLcaHaitaPrm() { CompanyCD = this.viewModel.CompanyCD }, false);
                    return result;
                }
                if (treeList.Meisai.Count() == 0)
                {
                    MessageBox.Show("一致する情報はありませんでした", PName.KESCOMPASS);
                    KamokuHaitaLockAsync(new UdtKeyLcaHaitaPrm() { CompanyCD = this.viewModel.CompanyCD }, false);
                    return result;
                }
                // The tree must be rebuilt before the grid is rebound, because the rebuild reads
                // the current selection to restore it.
                if (!await resetKamokubetsuTree(treeList.Meisai))
                {
                    return result;
                }
                var spreaListCopy = this.Spread.ItemsSource;
                //ロック
                var listrowHaita = new List<UdtUchiwakeHaitaRet>();
                foreach (var row in spreaListCopy as IEnumerable<VmOneClickLCADisp>)
                {
                    UdtUchiwakeHaitaRet baitaItem = new UdtUchiwakeHaitaRet();
                    baitaItem.IDX = row.IDX;
                    listrowHaita.Add(baitaItem);
                }
                // vmLCA.UdtKamokubetsuMeisai must hold at least one item, because its first entry
                // supplies the shumoku and kamoku codes.
                var porm = new UdtHaitaUserListPrm()
                {
                    MITSUMORI_STATUS = 1,
                    UPDATE_USER_ID = setting.LOGIN_USER_ID,
                    BUKEN_NO = vmLCA.BukenNo,
                    HAITA_MODE = (vmLCA.CurShumokuMode == SHUMOKU_KAMOKU_MODE.SHUMOKU) ? EnumHaitaMode.SHUMOKU : EnumHaitaMode.KAMOKU,
                    SHUMOKU_CD = vmLCA.UdtKamokubetsuMeisai.ToList()[0].SHUMOKU_CD,
                    ALL_FLG = 0,
                    HAITA_GROUP_NO = setting.BH1_BUILD_COMPANY + $"{System.Environment.MachineName}_内訳明細{setting.LOGIN_USER_ID}",
                    HAITA_SERIAL_NO = setting.LOGIN_USER_ID,
                    TERMINAL_NAME = Environment.MachineName,
                    KAMOKU_CD = vmLCA.UdtKamokubetsuMeisai.ToList()[0].KAMOKU_CD,
                };
                ShudouHaitaUpdate(porm, listrowHaita, porm.HAITA_MODE);

                // The grid is rebound after the lock rows are built from the previous ItemsSource.
                // Those lock rows use the old row IDX values.
                this.Spread.ItemsSource = treeList.Uchiwake;
                this.isDoubleClickFlg = false;
            }
            finally
            {
                LogUtility.DebugMethodEnd(result);
            }
            switchEnabled(true);
            return true;
        }

        /// <summary>
        /// 科目別明細数量を取得する処理のタスクメソッド
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getKamokubetsuDataAsync(string shumoku, string kamoku)
        {
            bool result = false;

            try
            {
                //科目明細数量取得
                UdtKamokubetsuShukeiListPrm prm = new UdtKamokubetsuShukeiListPrm();
                var clsUIData = new ClsKamokuMeisai(GetUcDateSSK());

                clsUIData.GetUIDataForSearchShumokubetsu(out prm);

                var dispkey = new
                {
                    dispShumokubetsu = this._panel?.viewModel.ShumokubetsuTbSelectedItem,
                    dispKamokubetsu = this._panel?.viewModel.KamokubetsuTbSelectedItem
                };
                var curkey = new { CurrentShumo = prm.ShumokuCd, CurrentKamo = prm.KamokuCd };

                // Totals are fetched again only when the panel's displayed selection differs from
                // the current search keys and no totals are cached yet.
                if (!dispkey.dispShumokubetsu.Equals(curkey.CurrentShumo) ||
                    !dispkey.dispKamokubetsu.Equals(curkey.CurrentKamo))
                {

                    if (ShukeiData == null)
                    {
                        LogUtility.Warn("科目別明細数量が未取得のため再取得します。");
                        var response =
                            await LoadingOverlay.RunAsync(LoadingOverlay.LOAD_MSG, InfoApi.MeisaiData.GetUdtKamokubetsuShukeiListRetAsync(prm));
                        if (response.Err != null)
                        {
                            LogUtility.Warn(response.Err);
                            MessageBox.Show(response.Err.Message);
                            return result;
                        }
                        else
                        {
                            this.ShukeiData = response.RetData as IEnumerable<UdtKamokubetsuShukeiListRet>;
                        }
                    }
                }
                var shumokubetsuData = ShukeiData.Where(d => d.SHUMOKU_CD == shumoku);
                UdtKamokubetsuShukeiListRet kamokuTgt = null;
                double kamokubetsuSuryo;
                // An empty kamoku means shumoku mode. In that case the quantities of every kamoku
                // under the shumoku are summed.
                if (kamoku != "")
                {
                    kamokuTgt = shumokubetsuData.FirstOrDefault(d => d.KAMOKU_CD == kamoku);
                    // If the selected kamoku is missing from the totals, the label is left
                    // unchanged.
                    if (kamokuTgt == null)
                    {
                        LogUtility.Warn("選択科目の科目別明細数量が見つかりません。");
                        return result;
                    }

                    kamokubetsuSuryo = GetKamokuSuryo(kamokuTgt);
                }
                else
                {
                    kamokubetsuSuryo = shumokubetsuData.Select(d => d.SURYO).Sum();
                }

                //ラベル表示
                this.KamokubetsuSuryoLabel(kamokubetsuSuryo);
                result = true;
                return result;
            }
            finally
            {
            }
        }

        #region 科目データ更新

        #region ツリーデータの再取得

        /// <summary>
        /// ツリー描画処理
        /// </summary>
        /// <param name="treeList"></param>
        /// <returns></returns>
        private async Task<bool> resetKamokubetsuTree(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            bool result = false;
            try
            {
                if (treeList == null)
                {
                    MessageBox.Show("一致する情報はありませんでした", PName.KESCOMPASS);
                    return result;
                }
                var kamokubetsuTree = (KTreeView)this.Tree;
                VmTree<UdtKamokubetsuMeisaiTreeRet> curNode = ((VmTree<UdtKamokubetsuMeisaiTreeRet>)kamokubetsuTree.SelectedItem);
                var dispKamoku = (VmKamokubetsuMeisaiView)curNode.Tree;
                // The tree is rebuilt with a single "Top" root, and the fetched nodes become its
                // children.
                TreeData = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> { new VmTree<UdtKamokubetsuMeisaiTreeRet>(getKamokuMeisaiTreeRoot(), "Top") };

                // 下位ノード設定
                TreeData[0].SetChildren(treeList);

                switch (this.vmLCA.CurShumokuMode)
                {
                    // 科目のとき
                    case SHUMOKU_KAMOKU_MODE.KAMOKU:
                        {
                            // The previous selection is restored by matching the kamoku code, or
                            // the shumoku code in shumoku mode. If nothing matches, the first node
                            // is selected.
                            var tgtNode = this.TreeData[0].Children.FirstOrDefault(c => 0 == String.Compare(((VmKamokubetsuMeisaiView)c.Tree).DispKamokuCd, dispKamoku.DispKamokuCd));
                            // 合致ノードを探す
                            if (tgtNode != null)
                            {
                                tgtNode.Selected = true;
                                if (kamokubetsuTree.SelectedItem == null)
                                {
                                    tgtNode.IsBringIntoView = true;
                                }
                            }
                            else
                            {
                                kamokubetsuTree.SetFirstSelected();
                            }
                        }
                        break;

                    // 種目のとき
                    case SHUMOKU_KAMOKU_MODE.SHUMOKU:
                        {
                            var tgtNode = this.TreeData[0].Children.FirstOrDefault(c => 0 == String.Compare(((VmKamokubetsuMeisaiView)c.Tree).DispShumokuCd, dispKamoku.DispShumokuCd));
                            // 合致ノードを探す
                            if (tgtNode != null)
                            {
                                tgtNode.Selected = true;
                                if (kamokubetsuTree.SelectedItem == null)
                                {
                                    tgtNode.IsBringIntoView = true;
                                }
                            }
                            else
                            {
                                kamokubetsuTree.SetFirstSelected();
                            }
                        }
                        break;
                    // Only the two modes are supported. Any other value throws.
                    default:
                        throw new Exception("科目/種目モードが不正です。");
                }
                result = true;
                return result;
            }
            finally
            {
            }
        }

        #endregion ツリーデータの再取得
        /// <summary>
        /// 科目排他ロック
        /// </summary>
        /// <returns></returns>
        public async Task<bool> KamokuHaitaLockAsync(UdtKeyLcaHaitaPrm prm, bool isMsg)
        {
            bool result = false;
            // AllFlg is always forced to 1, whatever the caller set.
            prm.AllFlg = 1;
            var respHaita = await LoadingOverlay.RunAsync(LoadingOverlay.LOAD_MSG, InfoApi.HaitaInfo.HaitaLockAsync(prm, ApiConst.END_POINT_LCA_HAITALOCK));
            if (respHaita.Err != null)
            {
                var ex = respHaita.Err;
                LogUtility.Error(respHaita.Err);
                MessageBox.Show(ex.Message);
                return false;
            }
            UdtMsgRet uchiwakeret = respHaita.RetData as UdtMsgRet;
            // A result of "Error" shows a warning but still returns true. Only a transport error
            // returns false.
            if (uchiwakeret.Result == "Error")
            {
                if (uchiwakeret.WarnMsg != null)
                {
                    MessageBox.Show(uchiwakeret.WarnMsg, PName.KESCOMPASS);
                }
                else
                {
                    MessageBox.Show(Messages.WRN01129_BILLS_UPDATE_TARGET_RECORD_NOT_EXISTS);
                }
            }
            else
            {
                if (isMsg)
                {
                    MessageBox.Show(uchiwakeret.Msg, PName.KESCOMPASS);
                }
            }
            result = true;
            return result;
        }

        #endregion 科目データ更新

        /// <summary>
        /// LCA設定部品マスター解除
        /// </summary>
        public async Task<bool> KamokuHaitaUnLockAsync()
        {
            //共通項目取得
            UdtKamokuHaitaSikibetsu kh = new UdtKamokuHaitaSikibetsu
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = currentHeader.KyotenId,
                KOJI_ID = currentHeader.KojiId,
                BUNRUI_CD = currentHeader.BunruiCd,
                EXTEND_FUNCTION_CD = commonData.tbl_Client.EXTEND_FUNCTION_CD,
            };

            KamokuHaitaUnLock kamokuHaitaUnLock = new KamokuHaitaUnLock(this);
            // Sends the client, site, project and category codes of the current header so that the
            // lock taken for this item set is the one released; the result is passed straight back
            // to the caller.
            bool ret = await kamokuHaitaUnLock.ProcAsync(kh);
            return ret;
        }

        /// <summary>
        /// 科目別明細データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiTreeRet>> getKamokubetsuMeisaiTreeAsync()
        {
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> ret = null;

            UdtKamokubetsuMeisaiTree treeData = new UdtKamokubetsuMeisaiTree
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = currentHeader.KyotenId,
                KOJI_ID = currentHeader.KojiId,
                BUNRUI_CD = currentHeader.BunruiCd,
                HEADER_KOSHO_ID = currentHeader.KoshoId,
                HEADER_ZUMEN_KOSHO_ID = currentHeader.GekiBuruiKoshoId,
                PARTS_KOSHO_ID = currentHeader.KoshoId,
                SSKB = GlobalVariable.SSKB,
                SINGEN_KB = 1,
                GEKI_BURUI_KOSHO_ID = skip,
                KYOTEN_NM = commonData.tbl_Client.KYOTEN_NM,
                KOJI_NM = commonData.tbl_Client.KOJI_NM,
                KOJI_KAISHA_NM = commonData.tbl_Client.KOJI_KAISHA_NM1,
				KOJI_SYOZAI_CD = commonData.tbl_collectionHeader.KOJI_SYOZAI_CD,
                EXTEND_FUNCTION_CD = commonData.tbl_Client.EXTEND_FUNCTION_CD
            };

            //科目別明細編集クラスのインスタンスを取得
            Simulation timelineEdit = new Simulation(this);
            timelineEdit.UdtTree = treeData;
            // The tree request is handed to the Simulation helper through its UdtTree property, so
            // that property has to be set before the call is made.
            ret = await timelineEdit.getKamokubetsuMeisaiTreeAsync();
            return ret;
        }

        /// <summary>
        /// あいまい検索ですので、選択した科目の大類見つかったら（下位も含む）、その後見つかったツリーのノードで、一致値のノード探して、親ごと展開します
        /// 部品マスターから科目名の変更のために使うんです
        /// </summary>
        /// <param name="udtTree"></param>
        public async Task<bool> showKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            return await Task.Run(() =>
            {

                // This runs inside Task.Run, so the status bar is updated from a thread-pool
                // thread rather than from the UI thread.
                SetStatus(statusPath, _pathBase + PATH_SETTEI, string.Empty);

                try
                {
                    if (udtTree != null)
                    {
                        // The child nodes are searched in parallel, so FindKamokubetsuData can run
                        // on several threads at once and must not depend on the order in which
                        // nodes are visited.
                        CurrentNode.Children.AsParallel().ForAll(A =>
                          {
                              FindKamokubetsuData(A, udtTree);
                          });
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the search is reported as a general error and the method
                    // returns false, which tells the caller that the tree was not expanded.
                    DisplayMessage(commonData.GetErrMsg(), GlobalMethod.GetCurrentMethod(), SystemDefine.SYS_CONFIRM_ERROR);
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// 集計データ表示処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync()
        {
            try
            {
                // If the fetch returns false because no aggregate rows were found, that false is
                // passed on without showing a message; only exceptions show the error and clear
                // the status path.
                if (!await getShukeiDataAsync()) return false;
            }
            catch (Exception e)
            {
                DisplayMessage(SystemDefine.SYS_ERR_MSG, SystemDefine.SYS_CONFIRM_ERROR, ex: e);
                SetStatus(statusPath, string.Empty);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 集計部品取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShukeiDataAsync()
        {
            // The item filter is cleared before fetching, so the view shows every aggregate row
            // rather than a subset left over from the previous filter.
            vmLCA.LCAItemFilter = null;
            IEnumerable<UdtOneClickLCASetting> ret = null;

            UdtOneClickLCASetting tbl_WLCAHeader = new UdtOneClickLCASetting
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = commonData.tbl_collectionHeader.KYOTEN_ID,
                KOJI_ID = commonData.tbl_collectionHeader.KOJI_ID,
                BUNRUI_CD = commonData.tbl_collectionHeader.BUNRUI_CD,
                HEADER_KOSHO_ID = commonData.tbl_collectionHeader.KOSHO_ID,
                GEKI_BURUI_KOSHO_ID = skip,
                SHUMOKU_CD = vmOneClickLCASetting.ShumokuCode,
                KAMOKU_CD = vmOneClickLCASetting.KamokuCode
            };

            ret = vmLCA.GetOneClickLCAShukei(tbl_WLCAHeader);

            // An empty result returns false before the view is refreshed, so the grid keeps
            // whatever rows it showed before.
            if (ret.Count() == 0)
            {
                return false;
            }

            vmLCA.MeisaiLCAView.Refresh();

            // デザインシートのコード埋め込み
            // Viewへ書かないと集計列を選択するとUIスレッド処理でExceptionエラーになるため
            await setOneClickLCAShukeiCode();

            return true;
        }

        /// <summary>
        /// 集計部品行ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The hit test is taken from the mouse position, while cellDoubleClickActionAsync
            // works from the active cell, so the two can point to different cells.
            CellHitTestInfo cellInfo = Spread.HitTest(e.GetPosition(Spread));

            // 集計リンク行ダブルクリックはスキップ
            if (!await cellDoubleClickActionAsync(cellInfo)) return;

            // 計画一致マスター出力項目へ連動処理
            if (cellInfo.Column == col.FUKA_KAGEN && int.TryParse(Convert.ToString(statusPath.Content), out int gakuNo))
            {
                // 編集イベント発火
                (sender as GcSpreadGrid).CommandToCell(e.GetPosition(Spread), Commands.BeginEdit);
                return;
            }

            // Only the ATSU_CHANGE column gets past this point.
            if (cellInfo.Column != col.ATSU_CHANGE) return;

            (Spread.Rows[cellInfo.Row].Cells[col.ATSU_CHANGE.Index]
                as CheckBoxCell).SetBinding(CheckBoxCell.IsCheckedProperty, new Binding()
                {
                    Source = vmLCA.MeisaiLCAView.CurrentItem,
                    Path = new System.Windows.PropertyPath(nameof(UdtOneClickLCASetting.ATSU_CHANGE_FLG)),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    Delay = 0
                });
            // 添え木変更行ダブルクリック（編集モードへ）
            Spread.BeginEdit(cellInfo.Position);
        }

        /// <summary>
        /// セルダブルクリックイベント処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> cellDoubleClickActionAsync(CellHitTestInfo cellInf = null)
        {
            Cell activeCell = Spread.ActiveCell;
            // With no active cell the double-click is allowed to continue, so the caller goes on
            // to its column checks.
            if (activeCell == null) return true;

            if (Spread.CommandToCell(activeCell.Position, Commands.BeginEdit))
            {
                // Part-name cells on rows whose LCA_KAISO_KB is not 1 open the part detail sheet,
                // and the method returns false so the caller does nothing further.
                if (activeCell.Column == col.PARTS_NM && (vmLCA.MeisaiLCAView.CurrentItem as UdtOneClickLCASetting).LCA_KAISO_KB != 1)
                {
                    // 部品連絡票表示
                    await showDetailWindow();
                    return false;
                }
            }
            else
            {
                // 集計部品行ダブルクリック
                if (getCurrentLCAData().LCA_KAISO_KB == 1)
                {
                    int rowIndex = 0;
                    // セルに変更あり
                    if (vmLCA.MeisaiLCAView.EditItem != null)
                    {
                        rowIndex = GetMatchingCellsCount(0, activeCell.Position.Row,
                            Spread.ModifiedRows.Contains(Spread.Rows[activeCell.Position.Row]), ColorChange)[0];
                    }
                    // セルに変更なし
                    else
                    {
                        rowIndex = GetMatchingCellsCount(0, activeCell.Position.Row,
                            Spread.ModifiedRows.Contains(Spread.Rows[activeCell.Position.Row]), ColorDefault)[0];
                    }

                    // 集計リンクの上から２行下へ
                    int getFlgLinkCount = 2;
                    // The loop walks down from rowIndex only while the IPPAN_FLG value sorts below
                    // zero, and it stops at the end of the grid.
                    for (int i = 0; Spread.Rows.Count > rowIndex + i && 0 > SortMeisaiColumnValue(Spread.Rows[rowIndex + i].Cells[col.IPPAN_FLG.Index].Value); i++)
                    {
                        SortMeisaiColumnValue(Spread.Rows[rowIndex + i].Cells[col.LCA_KAISO_KB.Index].Value);
                        UdtOneClickLCASetting getFlgLink = getOneClickLCAByDataSource(rowIndex + i);
                        if (getFlgLink != null && getFlgLink.SHUKEI_NO == SystemDefine.SYS_ON)
                        {
                            // 集計リンクフラグONの行へ
                            vmLCA.MeisaiLCAView.MoveCurrentToPosition(rowIndex + i);
                            // The counter starts at 2, so the method returns false on the second
                            // linked row whose SHUKEI_NO is on, leaving that row as the current
                            // one. With only one such row the current row stays on it and the
                            // method returns true.
                            getFlgLinkCount--;
                            if (getFlgLinkCount == 0)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 学習マスターから部品の検索
        /// </summary>
        private async Task<bool> getMatchedLcaDataByLearningMaster()
        {
            IEnumerable<UdtOneClickLCASetting> matchedEnumerable = await lcaManager.GetSearchChachedLcaGakushuAsync(vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);

            // 学習マスタにデータがありません。
            if (matchedEnumerable == null || !matchedEnumerable.Any())
            {
                // An empty or null result from the learning master shows a message and leaves the
                // grid as it is.
                MessageBox.Show(SystemDefine.MSG_KSESSION_HAITACODE_NONE_DATA + @" 『工事情報マスター問い合わせ』で抽出方法を変え学習してください。");
                return false;
            }
            // 学習マスタを集計で集約して表示
            GetOneClickLCAShukeiMemory(matchedEnumerable);

            // The refresh has to happen before the rows are coloured, because SetShukeiRowColor
            // works on the grid's current row order.
            vmLCA.MeisaiLCAView.Refresh();
            // 集計リンクタグ変更、集計部品行へ着色
            SetShukeiRowColor();
            // 行が増えた時の罫線ずれるのを解消
            Spread.UpdateSpanRowLayouts();

            return true;
        }

        /// <summary>
        /// LCA部品選択項目をExcel出力
        /// </summary>
        private async Task<bool> outputLcaGakushuDataToExcel()
        {
            // パス作成 科目部品学習マスタ一覧
            string xlsFile = string.Format(SystemDefine.SYS_LCA_GAKUSHU_FILENAME,
            vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            IEnumerable<UdtOneClickLCASetting> udtLcaGakushu = await lcaManager.GetSearchChachedLcaGakushuAsync(
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            if (udtLcaGakushu == null || !udtLcaGakushu.Any())
            {
                // Choosing OK on the no-data message returns false and choosing Cancel returns
                // true; in both cases nothing is exported.
                if (ShowMessage(SystemDefine.MSG_KSESSION_NONE_TARGET_DATA, SystemDefine.SYS_CONFIRM_ERROR, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    return false;
                }
                return true;
            }
            // パス作成
            StatusMessage = SystemDefine.MSG_KSESSION_OUTPUT_EXC;
            SetStatus(statusPath, statusOutPutExc, StatusMessage);

            // Excel出力選択フォルダ指定用
            xlsFile = await setExcelFilePath(xlsFile);
            // When no path is chosen the method returns true without writing a file.
            if (string.IsNullOrEmpty(xlsFile)) return true;

            // 科目部品学習マスタ一覧 
            lcaManager.CreateXlsxGakushuFromTemplate(udtLcaGakushu, xlsFile);

            return true;
        }


        /// <summary>
        /// 保存ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            await this.ActionAsync(() =>
            {
                //保存前の不具合チェック
                if (vmLCA.IsCheckErr())
                {
                    ShowMessage(SystemDefine.MSG_KSESSION_CHECK, SystemDefine.SYS_CONFIRM_ERROR, MessageBoxButton.OKCancel);
                }

                //画面上のデータのUpdateSQL生成
                StringBuilder sqlmsg = new StringBuilder();

                var current = viewModel.MeisaiLCACollection.CurrentItem as UdtOneClickLCASetting;
                // With no current item, nothing is written and the save reports success.
                if (current == null) return true;


                vmLCA.SetEditItem(current, false);

                //UPDATE_CDの入力
                foreach (UdtOneClickLCASetting lca in viewModel.MeisaiLCACollection)
                {
                    // A row is marked for update only when the view model has a matching row for
                    // it. Rows being updated are switched to the manual-link LCA update code.
                    lca.UPDATE_CD = viewModel.GetLcaRow(lca) != null ?
                        VmOneClickLCASetting.UPDATE_CD_YES : VmOneClickLCASetting.UPDATE_CD_NO;

                    // 更新コード1(移動リンク：空白)->2(手動リンク)
                    if (lca.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                        lca.UPDATE_CD_LCA = VmOneClickLCASetting.UPDATE_CD_LCA_MANUALLY;
                }

                //集計コードの更新フラグ
                int idCount = vmLCA.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_NO).Count();
                // The current row is set back to "no update" when it is marked for update and no
                // other row is marked "no update".
                if (current.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                {
                    if (idCount == 0)
                        current.UPDATE_CD = VmOneClickLCASetting.UPDATE_CD_NO;
                }

                //SQLフォーマットの取得
                //基本行の行頭のアップデートSQLがstringBuilderに代入する
                UdtOneClickLCASetting userCLCASetting = viewModel.GetUpdateSetting();
                // The header update SQL is written into the builder first; the DELETE and IF
                // statements are appended to it afterwards.
                wLcaManager.CreateLCAUpdateSql(userCLCASetting, sqlmsg);

                VmOneClickLCASetting testVmOneClickLCASetting = new VmOneClickLCASetting();
                testVmOneClickLCASetting.MeisaiLCACollection = new ObservableCollection<UdtOneClickLCASetting>
                    (viewModel.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES));

                //スライド入力がある場合は、科目の貼り替えフラグをオンにする
                if (viewModel.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.SLIDE_FLG == 1).Count() > 0)
                {
                    KamokuHaitaTempHelper kamokuHaitaTempHelper = new KamokuHaitaTempHelper(this);
                    kamokuHaitaTempHelper.UpdateBigginingKamokuSerial(commonData.tbl_collectionHeader);
                }

                //DELETE文とIF文生成
                testVmOneClickLCASetting.getSQLString(vmLCA.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                                                      , vmLCA.MeisaiLCACollection, sqlmsg);

                //行頭のストアドを実行
                if (!udtLCACollection.DeleteAndInsertForOneClickLCA(sqlmsg.ToString()))
                {
                    ShowMessage(SystemDefine.MSG_KSESSION_ERROR_SAME_TRAN_ADD, SystemDefine.SYS_CONFIRM_ERROR);

                    return false;
                }

                return true;
            });
        }

        #region KXamRibbonWindow継承イベント
        /// <summary>
        /// KXamRibbonWindowクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            await this.ActionAsync(() =>
            {
                // The close is cancelled here before preClosing runs. Because preClosing is not
                // awaited, the window has already gone ahead with the cancelled close by the time
                // preClosing clears the flag.
                e.Cancel = true;
                vmOneClickLCASetting.KoujiSbtRef = true;
                preClosing(sender, e);
                return true;
            });
        }

        /// <summary>
        /// キーダウンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            await ActionAsync(() =>
            {
                sendKeyDown(e);
                return true;
            });
        }
        #endregion
        #region 手動Excel出力処理

        /// <summary>
        /// 科目部品 選択項目Excel出力
        /// 科目と一致値抽出条件から、保存された出力データのExcel出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void outputGakushuMst_Click(object sender, RoutedEventArgs e)
        {
            // パス作成 科目部品学習マスタ一覧
            string xlsFile = string.Format(SystemDefine.SYS_LCA_GAKUSHU_FILENAME,
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            IEnumerable<UdtOneClickLCASetting> udtLcaGakushu = await lcaManager.GetSearchChachedLcaGakushuAsync(
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);

            if (udtLcaGakushu == null || !udtLcaGakushu.Any())
            {
                DisplayMessage(SystemDefine.MSG_KSESSION_NONE_TARGET_DATA, SystemDefine.SYS_CONFIRM_ERROR);
                return;
            }

            // メッセージ、ステータスバーにパスを表示
            SetStatus(statusPath, statusOutPutExc, SystemDefine.MSG_KSESSION_OUTPUT_EXC);

            // Excel出力選択フォルダ指定用
            xlsFile = await setExcelFilePath(xlsFile);
            if (string.IsNullOrEmpty(xlsFile)) return;

            // 科目部品学習マスタ一覧 
            await ActionAsync(() =>
            {
                lcaManager.CreateXlsxGakushuFromTemplate(udtLcaGakushu, xlsFile);
                return true;
            });
        }
        #endregion
        #region 初期画面処理

        /// <summary>
        /// 学習マスタを走査、今回取得で登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void inputGakushuMst_Click(object sender, RoutedEventArgs e)
        {
            await ActionAsync(async () =>
            {
                // The previous learning-master state is reset before the new match, so the match
                // uses data fetched this time round.
                lcaManager.ResetLastMstLcaGakushuAsync();
                await getMatchedLcaDataByLearningMaster();
                return true;
            });
        }
        #endregion

        /// <summary>
        /// イベント：設定ボタンクリック
        /// 詳細画面を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // When the detail window is not yet open, the settings panel is closed; when it is
            // already open, it is only restored from a minimized state.
            if (!CheckOpenWindow<O010_010_OneClickLCADetail>())
            {
                this.ClosePanel(O010_010PointConst.FUNCTION_NAME_OCLCAAITEMSETTINGBASEDLEARNING);
            }
            else
            {
                this.detailWin.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// イベント：タブロスト時
        /// OKボタンにフォーカスを当てる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_LostFocus(object sender, EventArgs e)
        {
            // Focus leaves the grid for the OK button on every grid focus loss.
            btn_OK.Focus();
        }

        /// <summary>
        /// データ保存実行
        /// </summary>
        /// <param name="buttons">MessageBoxButton</param>
        /// <param name="onlyClosing"></param>
        /// <param name="hasdealReset"></param>
        /// <returns>処理結果</returns>
        public async Task<bool?> saveData(MessageBoxButton buttons, bool onlyClosing, bool hasdealReset = false)
        {
            // 追加・更新対象のデータかを取得
            var hasEditData = vmLCA.AllMeisaiData.Where(x => (x.DispKamokuCD != null && x.DispKamokuCD != "")
                                                        && (x.DataState == DataState.ADD || x.DataState == DataState.MODIFY)).ToList();

            // 保存対象データが存在しない
            if (hasEditData.Count <= 0)
            {
                // Only rows with a non-empty DispKamokuCD that were added or modified count; when
                // there are none, the method returns true without showing a dialog.
                return true;
            }

            // 未保存の最終確認のメッセージを表示する
            MessageBoxResult? result = lcaAuthorizationCheck(buttons);


            // Yes and OK do the same work: save, reset, optionally close, clear dealCheck, and set
            // isSave. No resets, rolls back the view-model changes, and optionally closes. Cancel
            // and any other result change nothing.
            switch (result)
            {
                //保存後閉じる場合
                case MessageBoxResult.Yes:
                    // 一鍵入力学習マスタ登録・更新処理
                    var resultDataDispose = await lcaAttachmentsWindowDataDispose();
                    if (!resultDataDispose)
                    {
                        // null signals that the save failed; doClosing uses it to cancel the
                        // close.
                        return null;
                    }

                    // 一鍵入力ダイアログデータ初期化
                    lcaAuthorizationCheckReset();

                    if (onlyClosing)
                    {
                        // Closing here raises the close events again, which call saveData a second
                        // time; by then the edited rows are expected to have been saved or rolled
                        // back.
                        this.Close();
                    }

                    if (hasdealReset)
                    {
                        vmLCA.dealCheck = "";
                    }
                    isSave = true;
                    break;

                // 保存しない
                case MessageBoxResult.No:
                    // 一鍵入力ダイアログデータ初期化
                    lcaAuthorizationCheckReset();

                    // 使用中の見積明細データの値修正
                    this.vmLCA.MeisaiLCACollection.ViewModelRollbackChanges<VmOneClickLCADisp>();

                    if (onlyClosing)
                    {
                        this.Close();
                    }
                    break;

                // 保存しないが、元画面にフォーカスを戻さない
                case MessageBoxResult.Cancel:
                    break;

                // 保存するが、元画面にフォーカスを戻さない
                case MessageBoxResult.OK:
                    // 一鍵入力学習マスタ登録・更新処理
                    var resultDataDispose2 = await lcaAttachmentsWindowDataDispose();
                    if (!resultDataDispose2)
                    {
                        return null;
                    }
                    // 一鍵入力ダイアログデータ初期化
                    lcaAuthorizationCheckReset();

                    if (onlyClosing)
                    {
                        this.Close();
                    }

                    if (hasdealReset)
                    {
                        vmLCA.dealCheck = "";
                    }
                    isSave = true;
                    break;

                default:
                    break;
            }

            // false is returned after any dialog choice, both after a save and after a discard;
            // true only means there was nothing to save.
            return false;
        }
    }
}
