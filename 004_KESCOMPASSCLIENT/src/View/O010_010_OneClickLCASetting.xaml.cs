using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Shell;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT;
using System.Security.Policy;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Properties;
using System.Collections;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using System.IO.Compression;
using System.Diagnostics.Eventing.Reader;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        const string TOP_NODE_STRING = "Top";
        private const string selectSupportFile = "入力支援ツール_v1.34を選択してください。";
        private int? motoTeiKbn = null;
        public bool IsPanelClosing = false;

        private bool _isClosingByProgram = false;
        public O010_010_OneClickLCASetting()
        {
            InitializeComponent();
            viewModel = this.DataContext as VmOneClickLCASetting;
            this.isTreeChanging = false;
            this.isDoubleClickFlg = false;
            setCommand();
            setText();
        }

        private void setText()
        {
            this.vmLCA.BtnClearLca = "部材クリア";
            this.vmLCA.BtnCopyLca = "部材コピー";
            this.vmLCA.BtnPasteLca = "部材貼り付け";
            this.vmLCA.BtnShowDetail = "詳細表示";
            this.vmLCA.BtnMstGakushu = "学習マスタ引き当て";
            this.vmLCA.BtnOutPutExcel = "Excel出力";
            this.vmLCA.BtnSetTemplate = "連携ファイル設定";
            this.inputGakushuMst.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT_MST_LCA_EXCEL;
            this.outputGakushuMst.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT_MST_LCA_EXCEL;

        }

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

        #region 内訳明細更新関連
        private ObservableCollection<VmKamokubetsuMeisaiView> MeisaiView { get; set; }
        public ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> TreeData { get; set; }

        public VmTree<UdtKamokubetsuMeisaiTreeRet> CurrentNode { get; set; }

        private IEnumerable<UdtKamokubetsuShukeiListRet> ShukeiData { get; set; }

        public O010_010_OneClickLCASetting(int? motoTeiKbn, E010_MitsumoriPanel panel) : this()
        {
            this.motoTeiKbn = motoTeiKbn;
            this._panel = panel;
            this.Spread.RowCollectionChanged += Spread_RowCollectionChanged;
        }

        private E010_MitsumoriPanel _panel { get; set; }

        public VmOneClickLCASetting viewModel { get; set; }


        private void Spread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            int rowHeight = 1;
            KSpreadGrid kSpread = (KSpreadGrid)sender;
            // Row heights are recalculated only when the whole row collection is reset, for
            // example when ItemsSource is replaced. Single-row changes are ignored here.
            if (e.Action != CollectionChangedAction.Reset)
            {
                return;
            }
            if (kSpread.Rows.Count == 0)
            {
                return;
            }
            for (int i = 0; i < this.Spread.Rows.Count(); i++)
            {
                RowHeightAdjust(kSpread, i, out rowHeight);
            }
        }

        public void RowHeightAdjust(KSpreadGrid kSpread, int rowIdx, out int heightCnt)
        {
            heightCnt = 1;
            if (rowIdx >= kSpread.Rows.Count)
            {
                return;
            }

            // Only columns whose name contains the meisho or kikaku column name are measured for
            // line breaks.
            IEnumerable<int> na = (from column in kSpread.Columns
                                   where isRowHeightTarget(column.Name)
                                   select column.Index).ToList();
            Row row = kSpread.Rows[rowIdx];
            int cnt = 1;

            int heightCnt2 = 0;
            object value;

            foreach (int index in na)
            {
                value = row.Cells[index].Value;
                if (value != null)
                {
                    // Lines are counted by splitting on Environment.NewLine. A value with no break
                    // counts as one line.
                    heightCnt2 = value.ToString().Split(new[] { CRLF }, StringSplitOptions.None).Length;
                    if (heightCnt2 > cnt)
                    {
                        cnt = heightCnt2;
                    }
                }
            }
            // One line gives a height of 22. Multi-line rows start at 32 and add 22 per extra
            // line, so 3 lines give 32 + 44 = 76.
            double minHeight = cnt == 1 ? 22 : 32;
            row.Height = minHeight + (22 * (cnt - 1));
            // Multi-line rows are aligned to the top so the first line stays visible. Single-line
            // rows are centred.
            if (cnt != 1)
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }
            heightCnt = cnt;
        }

        private bool isRowHeightTarget(string colName)
        {
            // Contains is used, so any column whose name includes either name counts as a target.
            return colName.Contains(this.meisho.Name) || colName.Contains(this.kikaku.Name);
        }

        #region 部材明細構造ツリー

        private SYMETEC_CLIENT_CUSTOM.KTreeView Tree
        {
            get
            {
                return this.kamokubetsuTree;
            }
        }

        /// <summary>
        /// ツリーフラグ状況
        /// </summary>
        private bool isTreeChanging { get; set; }

        /// <summary>
        /// 科目別集計一覧
        /// </summary>
        private ObservableCollection<VmKamokubetsuShukeiView> ShukeiView { get; set; }

        /// <summary>
        /// ダブルクリックフラグ状況
        /// </summary>
        private bool isDoubleClickFlg { get; set; }

        #endregion 部材明細構造ツリー
        /// <summary>
        /// ウィンドウのタイトル編集
        /// </summary>
        public override void setWindowText() { }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        public async Task<System.Nullable<bool>> ShowDialog()
        {
            return await base.ShowDialog();
        }
        #endregion

        private string NUM_FORMAT = "###,###,###,##0.####,,,-,";
        private string CRLF = System.Environment.NewLine;
        private void cellFormatSetting()
        {
            // 数値系列のセルをポップアップ数値型設定
            NumberCellType numberType = new NumberCellType();
            numberType.SpinButtonVisibility = CellButtonVisibility.Always;
            numberType.FieldSet = new NumberFieldSet(NUM_FORMAT);
            numberType.DisplayFieldSet = new NumberDisplayFieldSet(NUM_FORMAT);
            this.lcaAtsuChange.CellType = numberType;
            numberType = new NumberCellType();
            numberType.SpinButtonVisibility = CellButtonVisibility.Always;
            numberType.FieldSet = new NumberFieldSet(NUM_FORMAT);
            numberType.DisplayFieldSet = new NumberDisplayFieldSet(NUM_FORMAT);
            this.suryo.CellType = numberType;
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
        /// 連携ファイル設定
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool setTemplate(bool message = false)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = "EXCEL files (*.xlsx)|*.xlsx"
            };
            string path = "";

            // The dialog result is not checked. After a cancel, FileName is empty and
            // SelectOutPutFile decides whether it is accepted.
            dialog.ShowDialog();
            path = dialog.FileName;

            if (!K_ESCOMPASS_CLIENT.Model.O010_LcaExcelOutput.SelectOutPutFile(path))
            {
                MessageBox.Show(selectSupportFile);
                return false;
            }

            // The path is saved in user settings, so it is kept for later sessions and is not
            // asked for again on export.
            Settings.Default.LCA_TEMPLATE_PATH = path;
            Settings.Default.Save();

            if (message)
            {
                MessageBox.Show("連携ファイルの設定が完了しました。");
            }
            return true;
        }

        /// <summary>
        /// Tree選択イベント
        /// </summary>
        private async void KamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            await this.treeChangeActionAsync((VmTree<UdtKamokubetsuMeisaiTreeRet>)e.NewValue, (VmTree<UdtKamokubetsuMeisaiTreeRet>)e.OldValue);
        }

        /// <summary>
        /// ステータスバー（帳票風オプション出力ボタン左に表示パス）
        /// </summary>
        public void SetStatusPath(string val)
        {
            this.statusPath.Content = val;
        }

        /// <summary>
        /// 科目別摘要パラメータの作成
        /// </summary>
        private UdtKamokubetsuTekiyoPrm newUdtKamokubetsuTekiyoPrm(UdtKamokubetsuMeisaiListRet udtKamoku)
        {
            return new UdtKamokubetsuTekiyoPrm()
            {
                BUKEN_NO = udtKamoku.BUKEN_NO,
                MOTO_TEI_KBN = udtKamoku.MOTO_TEI_KBN,
                SHUMOKU_CD = udtKamoku.SHUMOKU_CD,
                KAMOKU_CD = udtKamoku.KAMOKU_CD,
                NAIGAI_KBN = udtKamoku.NAIGAI_KBN,
                BEFORE_BUI_NM = udtKamoku.BEFORE_BUI_NM,
                BEFORE_MEISHO_CD = udtKamoku.BEFORE_MEISHO_CD,
                BEFORE_MEISAI_NM = udtKamoku.BEFORE_MEISAI_NM,
                BEFORE_TEKIYO_CD = udtKamoku.BEFORE_TEKIYO_CD,
                BEFORE_TEKIYO_NM = udtKamoku.BEFORE_TEKIYO_NM,
                BEFORE_TANI_CD = udtKamoku.BEFORE_TANI_CD,
                BEFORE_TANI_NM = udtKamoku.BEFORE_TANI_NM,
                BEFORE_MEISAI_TN = udtKamoku.BEFORE_MEISAI_TN
            };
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
        /// These four controls are disabled together during long operations and must be re-enabled
        /// on every exit path.
        /// </summary>
        private void switchEnabled(bool flg)
        {
            this.grpClose.IsEnabled = flg;
            this.output.IsEnabled = flg;
            this.edit.IsEnabled = flg;
            this.Spread.IsEnabled = flg;
        }
    }
}
