// Out of the build: members of another product's simulation screen
// (another view-model logic ViewModelLogicS010D/WsSimulationLogic, a loading window F999_002_Loading, the
// import dialogs F010_020/030/040, ControlMove, and a REST client MainWindow.ServerConnection with CESUrl).
// The program does these jobs with its own members: the tree, display settings and data are read by
// GetSimulationTree, getSimulationDispOnly/SetDataToSimulationGridAsync, GetSimulationData and
// GetMiseteiSimulationData (.GetSimulationTree/.GetSimulationDispOnly, through F010_Simulation.svc); the rate buttons standard/lbuken/mbuken/sbuken re-apply the rate table through
// refreshOutKakeRt1/2/3 and refreshOutKakeRt (.SummarizeTreeSelectedItemChanged/.ReadMitsAndClosing), and tabuken_sansyo reads another building's rates
// through readMits (.ReadMitsAndClosing); the grid is filled by InitData.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data;
using System.Collections;
using K_ESCOMPASS_CLIENT.CommonLogic;
using K_ESCOMPASS_CLIENT_LIB.CommonLogic;
using K_ESCOMPASS_CLIENT.ViewModel;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_USER.User;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Logic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Concurrent;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Compare;
using System.Linq.Expressions;
using System.Windows.Input.Manipulations;
using Infragistics.Windows.DataPresenter;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Converter;
using K_ESCOMPASS_COMMON_LIB.Database;
using System.Windows.Media.Animation;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.CalcResult;
using System.Windows.Automation.Peers;
using System.Data.SqlClient;
using K_ESCOMPASS_COMMON_LIB.DataAccess;
using Infragistics.Controls.Maps;
using static K_ESCOMPASS_COMMON_LIB.AppConst;

namespace K_ESCOMPASS_CLIENT.View
{ /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// IN_KG and OUT_KG are held as constants so that every use of these column names refers to
        /// one shared spelling.
        /// </summary>
        const string DT_IN_KG = "IN_KG";//原価集計用チラシ回収量
        const string DT_OUT_KG = "OUT_KG";//原価集計用チラシ販売量


        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; } = null;

        /// <summary>
        /// 明細データ
        /// </summary>
        private DataTable spreadTable { get; set; }

        /// <summary>
        /// 計算情報
        /// </summary>
        private IList<WsSimulationCalcData> calcData { get; set; }

        /// <summary>
        /// 元に戻すリスト
        /// </summary>
        private Stack<DObjOperationRecord> undoList { get; set; }

        /// <summary>
        /// undo可否フラグ
        /// </summary>
        public bool canUndo { get; set; }

        /// <summary>
        /// やり直しリスト
        /// </summary>
        private Stack<DObjOperationRecord> redoList { get; set; }

        /// <summary>
        /// redo可否フラグ
        /// </summary>
        public bool canRedo { get; set; }

        /// <summary>
        /// 切り取り/コピー可否フラグ
        /// </summary>
        public bool canCopy { get; set; }

        /// <summary>
        /// 貼り付け可否フラグ
        /// </summary>
        public bool canPaste { get; set; }

        /// <summary>
        /// コピーデータ
        /// </summary>
        private List<List<object>> copyData { get; set; } = null;

        /// <summary>
        /// 伝送量出力先変更フラグ
        /// </summary>
        private bool updateChkFlg { get; set; } = false;
        /// <summary>
        /// 集計欄データ
        /// </summary>
        private VmSimulationData simSumData { get; set; }

        /// <summary>
        /// 集計機能のコンボボックスに渡したいので別型で用意
        /// </summary>
        private IEnumerable<VmSimulationData> simSumDataList { get; set; }

        /// <summary>
        /// 要確認行の表示するかしないかのフラグ
        /// </summary>
        public bool rouAllDispFlg { get; set; }

        /// <summary>
        /// 原価集計用の掛率
        /// </summary>
        private Dictionary<int?, Dictionary<string, decimal?>> genkaShukeiKakeRtDic { get; set; }

        /// <summary>
        /// 表示処理
        /// </summary>
        private async Task display_do()
        {
            // informationPopup is called with false before the detail table is fetched;
            // standard_Click makes the same call after its own reload.
            informationPopup(false);

            // 明細を設定
            var dispData = new ViewModelLogicS010D().getVmGenkasanTable(this.bukenInfo);

            //表の生データ
            spreadTable = dispData.dispData;

            ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.Splash = new SplashLoading();
            ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.SplashText.Text = K_ESCOMPASS_CLIENT.Resource.Display.MSG_S010_DISPLOG_140;
            ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.Show();

            // 画面表示
            await Task.Run(() => Dispatcher.Invoke(new Action(() =>
            {
                // シミュレーション明細表画面の設定処理
                this.initForm(this, this.simulationSpread, this.simulationStateBar, dispData.dispOrder, DObjK_ESCOMPASSWDOA.REKKI_SIMULATION);

                ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.SplashText.Text = K_ESCOMPASS_CLIENT.Resource.Display.MSG_S010_DISPLOG_141;

                // With GridUnitType.Auto the value 1 is ignored, so wsimuTree takes the width of
                // its content rather than a fixed or star share.
                wsimuTree.Width = new GridLength(1, GridUnitType.Auto);

                // 計算情報を取得する
                this.calcData = new WsSimulationLogic().getWsSimulationCalcData(this.bukenInfo);

                // シミュレーション集計を取得する
                this.simSumData = new WsSimulationLogic().getSimulationSummaryData(calcData[0]);
                // Building the summary reads calcData[0], so getWsSimulationCalcData must return
                // at least one entry. The list always holds exactly this one summary, which means
                // summarizeTree_SelectedItemChanged can only resolve selected index 0.
                this.simSumDataList = new List<VmSimulationData>() { this.simSumData };

                ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.SplashText.Text = K_ESCOMPASS_CLIENT.Resource.Display.MSG_S010_DISPLOG_142;
                // 明細を設定
                simulationSpread.DataSource = spreadTable;
                
                // Each tooltip receives a copy of the label's current text. It is set once here
                // and does not follow later changes to Text.
                tbkuiki_Copy1.ToolTip = tbkuiki_Copy1.Text;
                tbkSybetu_Copy.ToolTip = tbkSybetu_Copy.Text;
                tbkuiki_Copy.ToolTip = tbkuiki_Copy.Text;
                
                //隠しボタン類処理
                var filerHidden = user.switchUserAuthorFilter("FILER");
                // A true result from the FILER check hides the filer button. Visibility.Hidden
                // keeps the button's layout space, unlike Collapsed, so the ribbon layout does not
                // shift.
                if (filerHidden)
                {
                    filer.Visibility = Visibility.Hidden;
                }
                // The SORT check works the same way for the sort button: true hides it and leaves
                // its space in place.
                var sortHidden = user.switchUserAuthorFilter("SORT");
                if (sortHidden)
                {
                    sort.Visibility = Visibility.Hidden;
                }

                // ロード後にポップアップを行っているため、最後にレイアウト
                this.UpdateLayout();

                ((K_ESCOMPASSWApplication)System.Windows.Application.Current.MainWindow).splash.CloseSplash(TIMEOUTSECONDSDEFAULT);

                //undo・redoリスト
                undoList = new Stack<DObjOperationRecord>();
                // Both stacks are created fresh at the end of every display pass, which drops any
                // earlier history. Until this point they keep whatever value they had before,
                // which is null on the first display.
                redoList = new Stack<DObjOperationRecord>();
            })));
        }

        /// <summary>
        /// 集計表示の変更を処理
        /// </summary>
        private async void summarizeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Task.Run goes to a pool thread only to marshal straight back with Dispatcher.Invoke,
            // so the body still runs on the UI thread and blocks it. The await completes after the
            // body has finished.
            await Task.Run(() => Dispatcher.Invoke(new Action(() =>
            {
                //集計の選択を変更した場合
                var index = this.simulationTree.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected. ElementAt throws
                // ArgumentOutOfRangeException for -1 and for any index past the single entry built
                // in display_do.
                this.simSumData = this.simSumDataList.ElementAt(index);
            })));
            // This runs after the await has resumed on the UI thread, so the layout pass follows
            // the new simSumData assignment.
            this.UpdateLayout();
        }

        /// <summary>
        /// 標準運賃割引率取込ボタン押下
        /// </summary>
        private async void standard_Click(object sender, RoutedEventArgs e)
        {
            //　連動する内容
            // 標準運賃割引率取込
            App.FuncBaniraLogic.Scheduler.detailEstimateStandardToralResult();
            //計算情報と明細を取得し直す
            this.calcData = new WsSimulationLogic().getWsSimulationCalcData(this.bukenInfo);
            //明細再取得
            var dispData = new ViewModelLogicS010D().getVmGenkasanTable(this.bukenInfo);
            //表の生データ
            spreadTable = dispData.dispData;

            // ShowDialog returns only when this window closes. The summary rebuild and grid
            // rebinding that follow therefore wait for it, while calcData and spreadTable were
            // already refreshed before it opened.
            var loadingWindow = new F999_002_Loading();
            loadingWindow.ShowDialog();

            // The summary is rebuilt from the first calc entry into the same one-element list
            // shape that display_do uses.
            simSumData = new WsSimulationLogic().getSimulationSummaryData(calcData[0]);
            simSumDataList = new List<VmSimulationData>() { this.simSumData };
            informationPopup(false);

            // 表示(明細)
            this.simulationSpread.DataSource = spreadTable;
            // 表示(画面標題部)
            this.update();
        }

        /// <summary>
        /// Button Local BukenSave Click
        /// 物件情報(送り側)より引用取込押下時
        /// </summary>
        private async void lbuken_Click(object sender, RoutedEventArgs e)
        {
            // 物件情報(送り側)より引用取込
            var localWindow = new F010_020_localBukenKoushin(this.bukenInfo);
            // The dialog's bool? result is discarded, so the reload below runs whether the dialog
            // was confirmed or cancelled.
            _ = localWindow.ShowDialog();

            // loadCheck is cleared before the reload and set back to true only after the loading
            // window has closed. Anything that reads it while the dialog is up sees false.
            loadCheck = false;
            //計算情報と明細を取得し直す
            this.calcData = new WsSimulationLogic().getWsSimulationCalcData(this.bukenInfo);
            //明細再取得
            var dispData = new ViewModelLogicS010D().getVmGenkasanTable(this.bukenInfo);

            //表の生データ
            spreadTable = dispData.dispData;

            //画面閉じるときに、読み込み中ウィンドウを表示
            var loadingWindow = new F999_002_Loading();
            // This is modal, so execution stops here until the loading window closes.
            loadingWindow.ShowDialog();
            loadCheck = true;
            // This needs calcData to hold at least one entry, as in display_do.
            simSumData = new WsSimulationLogic().getSimulationSummaryData(calcData[0]);
            simSumDataList = new List<VmSimulationData>() { this.simSumData };

            // 表示(明細)
            this.simulationSpread.DataSource = spreadTable;
            // 表示(画面標題部)
            this.update();
        }

        /// <summary>
        /// 物件情報(届け先)より引用取込押下時
        /// </summary>
        private async void mbuken_Click(object sender, RoutedEventArgs e)
        {
            // The lookup uses bukenInfo.BUKEN_NO, and Count() enumerates the whole result.
            var taBukenInfo = new BuzzDataAccess().getTadashiBukenInf(this.bukenInfo.BUKEN_NO);
            // Exactly one match opens the import dialog. Zero matches, or more than one, show the
            // warning window instead, and in both cases the reload below still runs.
            if (taBukenInfo.Count() == 1)
            {
                // 物件情報(届け先)より引用取込
                var remoteWindow = new F010_030_remoteBukenKoushin(this.bukenInfo);
                // As with the other import dialogs, the result is discarded.
                _ = remoteWindow.ShowDialog();
            }
            else
            {
                //画面閉じるときに、取下ワーニング
                var cancelwarningWindow = new F010_036_toriSimeWarning();
                // After the warning closes, control falls through to the same reload as the
                // success branch.
                _ = cancelwarningWindow.ShowDialog();
            }

            // loadCheck goes through the same false-then-true sequence around the loading window
            // as in lbuken_Click.
            loadCheck = false;
            //計算情報と明細を取得し直す
            this.calcData = new WsSimulationLogic().getWsSimulationCalcData(this.bukenInfo);
            //明細再取得
            var dispData = new ViewModelLogicS010D().getVmGenkasanTable(this.bukenInfo);

            //表の生データ
            spreadTable = dispData.dispData;

            //画面閉じるときに、読み込み中ウィンドウを表示
            var loadingWindow = new F999_002_Loading();
            loadingWindow.ShowDialog();
            loadCheck = true;
            simSumData = new WsSimulationLogic().getSimulationSummaryData(calcData[0]);
            simSumDataList = new List<VmSimulationData>() { this.simSumData };

            // 表示(明細)
            this.simulationSpread.DataSource = spreadTable;
            // 表示(画面標題部)
            this.update();
        }

        /// <summary>
        /// 出荷情報(受注側)より引用取込押下時
        /// </summary>
        private async void sbuken_Click(object sender, RoutedEventArgs e)
        {
            // 出荷情報(受注側)より引用取込
            var shipmentWindow = new F010_040_shipmentDetailKoushin(this.bukenInfo);
            // The reload runs whatever the shipment dialog returns.
            _ = shipmentWindow.ShowDialog();

            // This is the same reload, loading-window and rebind sequence as lbuken_Click and
            // mbuken_Click.
            loadCheck = false;
            //計算情報と明細を取得し直す
            this.calcData = new WsSimulationLogic().getWsSimulationCalcData(this.bukenInfo);
            //明細再取得
            var dispData = new ViewModelLogicS010D().getVmGenkasanTable(this.bukenInfo);

            //表の生データ
            spreadTable = dispData.dispData;

            //画面閉じるときに、読み込み中ウィンドウを表示
            var loadingWindow = new F999_002_Loading();
            loadingWindow.ShowDialog();
            loadCheck = true;
            simSumData = new WsSimulationLogic().getSimulationSummaryData(calcData[0]);
            simSumDataList = new List<VmSimulationData>() { this.simSumData };

            // 表示(明細)
            this.simulationSpread.DataSource = spreadTable;
            // 表示(画面標題部)
            this.update();
        }

        /// <summary>
        /// "参照ボタンを押下"
        /// </summary>
        private async void tabuken_sansyo_Click(object sender, RoutedEventArgs e)
        {
            // setTabuken builds ctrlMoveInstance only on the first click. Later clicks reuse that
            // instance and only call tabukenExpand.
            if (ctrlMoveInstance == null)
            {
                await setTabuken();
            }
            // This is reached on every click, including the first one once setTabuken has
            // finished.
            tabukenExpand(true);
        }

        /// <summary>
        /// 他物件共通のクラス
        /// </summary>
        private async Task setTabuken()
        {
            //他物件共通のクラスの引数
            var bukenLineInfoList = new List<BukenLineInfo>()
            {
                this.bukenInfo
            };
            //他物件共通のクラスの呼び出し
            ctrlMoveInstance = new ControlMove(this, wsimulation, bukenGrid, F010_090_pasteAskPopup, informationPopup,
                summaryGrid, pasteAskMessage, informationControlsGrid, informationRegistSuccess,
                objCopy, disabledByAirGrid, tabuken_sansyo, objPaste,
                objOpenClose, tabukenHidden, yajirushi, tabukenGrid, genkaShukeiGrid, simulationTreeHyoji, raptGrid, bukenInformation,
                updateSimulationCalcButton, simKakeRtListInfo, simUnchin, reset, filter, sort, rowdispmode, MainMenu_HelpButton, mitsumoridisp, standard,
                lbuken, mbuken, sbuken, exceloutput, updateExcel, MainGrid, bukenLineInfoList);

            //画面閉じるときに、読み込み中ウィンドウを表示
            var loadingWindow = new F999_002_Loading();
            // ShowDialog blocks until the loading window closes, and loadCheck becomes true only
            // after that. Unlike the import handlers, loadCheck is not cleared before this point.
            loadingWindow.ShowDialog();
            loadCheck = true;
        }


        /// <summary>
        /// シミュレーションデータ一覧取得（Async対応）
        /// </summary>
        private async Task<WsSimulationData> getSimulationDataAsync()
        {
            // Owner is the window that receives every message box shown by this method.
            Window Owner = this.GetWindow();

            // Both failure paths end in null, so every caller has to handle a null result.
            try
            {
                // The combo texts are sent as they stand; an empty combo sends an empty string.
                var param = new
                {
                    KaisoNo = this.KaisoCombo.Text.ToString(),
                    BukenNo = this.BukenCombo.Text.ToString()
                };

                // GetApiResultAsync returns a pair: Item1 carries the payload and Item2 the
                // application status.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_SIMULATION_SELECT, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                // A non-normal status is shown to the user and turned into null; the payload is
                // not returned in that case.
                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                // Any exception is reported as its type name and message on two lines, and is not
                // rethrown.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーションデータ一覧取得（Async対応BG）
        /// </summary>
        private async Task<WsSimulationData> getSimulationDataAsyncBg()
        {
            // The BG variant sends the same request fields plus SimulationKey and calls a
            // different endpoint.
            Window Owner = this.GetWindow();

            try
            {
                // SimulationKey comes from column 3 of SimulationList's active row. If that cell
                // is null, ToString throws inside the try and the error is reported by the catch
                // below.
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                // The response is read the same way as in getSimulationDataAsync: payload first,
                // status second.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_SIMULATION_SELECT_BG, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                // A non-normal status is shown and returns null.
                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                // Exceptions are reported and become null, exactly as in the non-BG method.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーションツリー取得（Async対応）
        /// </summary>
        private async Task<bool> getSimulationTreeAsync()
        {
            // The result is a bool that tells whether the tree was built; the tree itself goes
            // into DataContext.
            Window Owner = this.GetWindow();

            try
            {
                // Only KaisoNo is sent, because the tree depends on the hierarchy selection alone.
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString()
                };

                // Item1 here is the raw tree data passed to setTreeViewItem.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_001_SELECT, param);

                var treeData = response.Item1;
                var retAppli = response.Item2;

                // Only a null payload returns false. The status in Item2 is not checked, and a
                // null payload shows no message.
                if (treeData != null)
                {
                    VmSimulationTree vmSysShokiValue = new VmSimulationTree();

                    List<VmTree<DObjSimulationTree>> rootTree = new List<VmTree<DObjSimulationTree>>();

                    // A single synthetic root named with Display.TXT_ALL and path LEVEL0 sits
                    // above every node that setTreeViewItem adds.
                    VmTree<DObjSimulationTree> root = new VmTree<DObjSimulationTree>(new DObjSimulationTree());

                    root.Tree.Name = Display.TXT_ALL;
                    root.Tree.Path = "LEVEL0";

                    // setTreeViewItem fills the root's children from treeData.
                    setTreeViewItem(treeData, root);

                    rootTree.Add(root);

                    vmSysShokiValue.Items = rootTree;
                    // This replaces the whole window's DataContext, so every inherited binding on
                    // the window resolves against VmSimulationTree from here on.
                    this.DataContext = vmSysShokiValue;

                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                // An exception is reported and returns false, the same result as a null payload.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return false;
            }
        }

        /// <summary>
        /// シミュレーション一覧表示設定情報取得（Async対応）
        /// </summary>
        private async Task<IEnumerable<UdtIOSimulationDispOnly>> getSimulationDispOnlyAsync()
        {
            // On failure this returns null, not an empty sequence.
            Window Owner = this.GetWindow();

            try
            {
                // The request carries the same three fields as the BG data request, with
                // SimulationKey taken from column 3 of the active row.
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                // The response is read as payload plus status.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_009_SELECT, param);

                var result = response.Item1;
                var retAppli = response.Item2;

                // A non-normal status is shown and returns null.
                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                // Exceptions are reported and return null.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーション情報取得（Async対応）
        /// </summary>
        private async Task<bool> getSimulationLiteAsync()
        {
            // On success the data is applied through SetCurSimulationNameDataModelEtc rather than
            // returned.
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                // The request carries the same three fields; only the endpoint differs.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_010_SELECT, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                // A non-null payload is applied and returns true. The status in Item2 is not
                // consulted.
                if (result != null)
                {
                    SetCurSimulationNameDataModelEtc(result);

                    return true;
                }

                // A null payload returns false without showing a message.
                return false;
            }
            catch (Exception e)
            {
                // Exceptions are reported and return false.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return false;
            }
        }
    }
}
