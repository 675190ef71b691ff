/*
 * Loads a tree of breakdown nodes, a list of buildings and the saved building breakdown rows. The
 * user then assigns checked tree nodes to the building selected in the toSelect grid and edits
 * each row's display position in the uchiwake grid. init runs three service calls in a fixed
 * order, then rebuilds the output list (viewModel.SokatsuTouUchiwakeList) from saved rows with a
 * nonzero DISP_NO and disables the matching tree nodes. Adding or removing rows moves entries
 * between the tree and that list. writeOutPutUchiwake copies the list's order, names and levels
 * back onto the originally loaded rows and posts them before navigating or closing. updateFlg
 * records unsaved edits, but only once isLoaded is set, and the Closing handler uses it to ask
 * whether to save.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Data;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_060_SetTobetsuUchiwake.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_060_SetTobetsuUchiwake : KXamRibbonWindow
    {
        #region member variables
        //総括表 ビューモデル
        private VmSokatsuHyo viewModel { get; set; }

        /// <summary>
        /// Maps each tree node's UCHIWAKE_NO to its UCHIWAKE_NM_PATH, built in getUchiwakeTree.
        /// ToDictionary throws on a duplicate key, and addUchiwake's indexer throws for a number
        /// not present. next_Click passes every key in it, not just the selected ones, as
        /// UchiwakeNoList.
        /// </summary>
        private Dictionary<long?, string> uchiwakeNmDic
        { get; set; }

        //初期読み込み時の棟内訳
        private IEnumerable<UdtSokatsuTouUchiwake> orgTouUcjhiwake
        { get; set; }

        //非同期処理 + エラー制御による画面クローズがあるので、クローズ防止用変数導入
        private bool isLoaded
        { get; set; }

        //更新フラグ
        private bool updateFlg
        { get; set; }

        //チェック状態の適用範囲
        private enum APPLY_HIERARCH
        {
            /// <summary>
            /// Scope for changeNodesState: ALL recurses through every descendant, while ONE touches
            /// only the nodes passed in, that is, the direct children.
            /// </summary>
            ALL,
            ONE
        }

        //スプレッド色定数
        private SolidColorBrush EditableColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#FAFAFA"));
        /// <summary>
        /// Background for every toSelect column and for every uchiwake column except index 1,
        /// marking cells that can't be typed into.
        /// </summary>
        private SolidColorBrush DisabledColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#CFE2D4"));
        private SolidColorBrush KeiColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#B8F28C"));
        /// <summary>
        /// Set by setSpreadColor on the first cell of the last toSelect row; getTou moves building
        /// number 0 to the end, so that row shows building 0 when it exists.
        /// </summary>
        private SolidColorBrush GokeiColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#FEFBC0"));

        //列インデックス定数
        //選択内訳の列
        private const int COLUMN_INDEX_SELECT_UCHIWAKE = 0;
        //表示位置の列
        private const int COLUMN_INDEX_HYOJI_ICHI = 1;
        //表示名の列
        private const int COLUMN_INDEX_HYOJI_NM = 2;

        // ↓の内訳までチェック付ける 
        public static readonly RoutedCommand CheckToOneLevelLower = new RoutedCommand("CheckToOneLevelLower", typeof(N010_060_SetTobetsuUchiwake));

        #endregion member variables

        #region initialize
        /// <summary>
        /// constractor
        /// view modelを保持
        /// </summary>
        /// <param name="vm">索活費表ビューモデル</param>
        public N010_060_SetTobetsuUchiwake(VmSokatsuHyo vm) 
        {
            // The named controls used throughout, such as toSelect, uchiwake and the column
            // objects, exist only after InitializeComponent.
            InitializeComponent();

            // The window works on the view model it is given; the previous and next screens
            // receive viewModel.DeepCopy() instead of this instance.
            this.viewModel = vm;
            this.DataContext = viewModel;
        }
        #endregion

        #region bind properties & controls
        /// <summary>
        /// ウインドウに表示する文言をセットします
        /// </summary>
        public override void setWindowText()
        {
            // Every caption, label and column header comes from the Display resource.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_N010_060;

            this.injiUchiwakeLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOU_UCHI_SETEI_KOSHU_CHECK;
            this.injiKoshuKeiLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOU_UCHI_SETEI_HYOJI_INPUT;

            this.inOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RIGHT;
            this.outOutputItem.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_LEFT;

            this.previous.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PREVIOUS;
            this.next.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_NEXT2;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;

            this.uchiwakeNm_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TAB_TOU;
            this.selectUchiwake_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENTAKU_UCHIWAKE;
            this.hyojiIchi_col.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DISP_POSITION;
            this.disp_nm.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DISP_NAME;

            this.checkLower.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CHECK_TO_LOWER;
            this.checkLowerInf.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CHECK_TO_ONE_LEVEL_LOWER;
        }

        #endregion bind properties & controls

        #region event handler
        /// <summary>
        /// ローディング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Keeps updateSaveFlg from recording changes while init runs, so a window closed on
            // failed loading won't show the save prompt.
            this.isLoaded = false;
            bool result = await this.init();
            //データが取得できなかった場合は、画面を閉じる
            if (!result)
            {
                // The failing step has already shown its warning; updateFlg is still false, so
                // Closing lets the window close without asking.
                this.Close();
            }
            else
            {
                this.isLoaded = true;
            }
        }

        /// <summary>
        /// 入力画面へ　ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //SAVE SHOULD BE INVALID DURING THIS PROCESSING
                this.updateSaveFlg(false);

                // Writes the current assignment before moving on. If the write fails, the warning
                // is shown and the window closes with updateFlg already cleared, so no save prompt
                // follows.
                if (!await this.writeOutPutUchiwake())
                {
                    this.Close();
                    return;
                }

                // Every node number from the tree is handed on, whether or not it was assigned to
                // a building.
                this.viewModel.UchiwakeNoList = this.uchiwakeNmDic.Select(x => x.Key).ToArray();
                var window = new N010_040_SetIchiran(viewModel.DeepCopy());
                // The new window is briefly owned by this one while it is shown, then re-parented
                // to this window's owner so it stays owned after this window closes.
                window.Owner = this;
                window.Show();
                window.Owner = this.Owner;
                this.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 有効なノードがあれば棟別合計列の計算式フラグを落とす
        /// </summary>
        private void getIsAllInTou(IEnumerable<SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadUchiwakeTreeRet>> tree)
        {
            // Depth-first walk that clears TobetsuSumColKeisanShikiFlg as soon as any node at any
            // depth is enabled; it only ever sets false, so the flag keeps its prior value when
            // every node is disabled.
            foreach (SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadUchiwakeTreeRet> item in tree)
            {
                if (item.IsEnabled == true)
                {
                    viewModel.TobetsuSumColKeisanShikiFlg = false;
                }
                // 子の取得
                if (item.Children != null)
                {
                    getIsAllInTou(item.Children);
                }
            }
        }

        /// <summary>
        /// 閉じるボタン　クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing goes through KXamRibbonWindow_Closing, which asks to save when updateFlg is
            // set.
            this.Close();
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void previous_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the unsaved flag first so that the Close calls below close without the
                // save prompt.
                this.updateSaveFlg(false);

                Window window;

                if (!await this.writeOutPutUchiwake())
                {
                    this.Close();
                    return;
                }

                // Chooses the previous screen: a true or null SOKATSU_ARARI_NYURYOKUZUMI_FLG goes
                // to N010_050. Otherwise N010_020 opens, starting at the last building when
                // SOKATSU_TOBETSU_ARARI_FLG is true and at the first one when it isn't.
                if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true ||
                    this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null)
                {
                    window = new N010_050_SetTobetsu(viewModel.DeepCopy());
                }
                else
                {
                    if (this.viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true)
                    {
                        // Last index of TouNoList, e.g. 3 buildings give position 2; an empty list
                        // gives -1.
                        this.viewModel.CurrentTouPosition = this.viewModel.TouNoList.Count - 1;
                        window = new N010_020_SetArarieki(viewModel.DeepCopy());
                    }
                    else
                    {
                        this.viewModel.CurrentTouPosition = 0;
                        window = new N010_020_SetArarieki(viewModel.DeepCopy());
                    }
                }

                if (window != null)
                {
                    window.Owner = this;
                    window.Show();
                    window.Owner = this.Owner;
                }
                this.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void inOutputItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no building row selected there is no SELECTED_TOU_NO to tag new rows with,
                // so nothing happens.
                if (toSelect.SelectedItem == null) return;

                // The selected building's number becomes SELECTED_TOU_NO on every row added below.
                var toNo = (toSelect.SelectedItem as UdtSokatsuTou).SOKATSU_TOU_NO;

                //棟内訳をオブジェクトのツリー構造から探してセットする
                this.addUchiwake(this.viewModel.TreeData, toNo);

                // Rebinds the grid to a fresh ObservableCollection holding only this building's
                // rows. When the whole output list is empty, the grid is bound to the view-model
                // list itself.
                if (this.viewModel.SokatsuTouUchiwakeList.Any())
                {
                    // This Where is lazy; Any and the ObservableCollection constructor each
                    // evaluate it against the list as it is at that moment.
                    var uchiwakeList = this.viewModel.SokatsuTouUchiwakeList.Where(x => x.SELECTED_TOU_NO == toNo);

                    if(uchiwakeList.Any())
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>(uchiwakeList);
                    }
                    else
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>(Enumerable.Empty<UdtSokatsuTouUchiwake>());
                    }
                }
                else
                {
                    this.uchiwake.ItemsSource = this.viewModel.SokatsuTouUchiwakeList;
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        private void outOutputItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both a grid selection and a selected building are needed, the latter to refresh
                // the grid afterwards.
                if (uchiwake.SelectedItems == null || toSelect.SelectedItem == null) return;

                var toNo = (toSelect.SelectedItem as UdtSokatsuTou).SOKATSU_TOU_NO;

                //選択内訳のみ取得
                var removeUchiwkaeIndex = this.uchiwake.SelectedItems.Count > 0 ?
                    ((IEnumerable)this.uchiwake.SelectedItems).OfType<UdtSokatsuTouUchiwake>().Select(x => x.SOKATSU_TOU_UCHIWAKE_NO).ToArray() :
                    this.uchiwake.SelectedRanges != null && this.uchiwake.SelectedRanges.Any() ?
                    ((IEnumerable)this.uchiwake.ItemsSource).OfType<UdtSokatsuTouUchiwake>().Skip(this.uchiwake.SelectedRanges[0].Row).Take(
                        this.uchiwake.SelectedRanges[0].RowCount).Select(x => x.SOKATSU_TOU_UCHIWAKE_NO).ToArray() : null;

                // The numbers to remove come from SelectedItems when any exist. Otherwise they
                // come from the first selected range: Row rows are skipped and RowCount rows are
                // taken from ItemsSource, e.g. Row 2 and RowCount 3 give the 3rd to 5th rows. When
                // neither applies the value is null and nothing is removed.
                if (removeUchiwkaeIndex == null) return;

                //棟内訳を出力リストから外す
                this.removeUchiwake(this.viewModel.TreeData, removeUchiwkaeIndex);

                // Same refresh as after adding: only the selected building's rows stay visible, in
                // a new collection.
                if (this.viewModel.SokatsuTouUchiwakeList.Any())
                {
                    var uchiwakeList = this.viewModel.SokatsuTouUchiwakeList.Where(x => x.SELECTED_TOU_NO == toNo);

                    if (uchiwakeList.Any())
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>
                            (this.viewModel.SokatsuTouUchiwakeList.Where(x => x.SELECTED_TOU_NO == toNo));
                    }
                    else
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>();
                    }
                }
                else
                {
                    uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>(viewModel.SokatsuTouUchiwakeList);
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// セルの編集終了イベント
        /// テキストが変更されていたら保存フラグをtrue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwake_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Any finished edit marks the window as changed, even when the value was left the
            // same.
            this.updateSaveFlg(true);

            var row = this.uchiwake.ActiveCellPosition.Row;
            var col = this.uchiwake.ActiveCellPosition.Column;
            var cell = this.uchiwake.ActiveCell;

            // Only the display-position column affects another cell: the display name is
            // recomputed from the row's path and the new position.
            if (col == hyojiIchi_col.Index)
            {
                // The numeric cell yields a decimal, which the cast truncates to int, e.g. 1.7
                // becomes 1; a non-decimal value gives null, and the name is cleared.
                int? hyojiIchi = (int?)(cell.Value as decimal?);
                string uchiwakePath = this.uchiwake[row, uchiwakeNm_col.Index].Value as string;
                this.uchiwake[row, disp_nm.Index].Value = getDispUchwiakeNm(uchiwakePath, hyojiIchi);
            }
        }

        private string getDispUchwiakeNm(string pathUchiNm, int? hyojiIchi)
        {
            // A null position gives a null name rather than a path segment.
            if (hyojiIchi == null) return null;

            var rex = new Regex("/");
            // Splitting "/A/B/C" on "/" gives "", "A", "B" and "C"; Skip(1) drops the leading
            // empty piece, leaving A, B, C. A null path makes Regex.Split throw
            // ArgumentNullException.
            var pathUchiAr = rex.Split(pathUchiNm).Skip(1).ToArray();

            // Valid positions run from 0 to segment count minus one; anything outside gives null.
            if (hyojiIchi < 0 || hyojiIchi >= pathUchiAr.Count()) return null;

            // Positions count from the end of the path: with A, B, C, position 0 gives C, 1 gives
            // B and 2 gives A.
            return pathUchiAr[pathUchiAr.Count() - 1 - (int)hyojiIchi];
        }

        private void toSelect_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
            // Reads the building number from the entered row's sokatsuTono column; a value that
            // isn't an int becomes null and matches only rows whose SELECTED_TOU_NO is null.
            var row = this.toSelect.ActiveCellPosition.Row;
            var col = this.toSelect.ActiveCellPosition.Column;

            if (this.viewModel.SokatsuTouUchiwakeList == null) return;

            var uchiwakeList = this.viewModel.SokatsuTouUchiwakeList.Where(x => x.SELECTED_TOU_NO == ((this.toSelect[row, sokatsuTono_col.Index].Value) as int?));

            if (uchiwakeList.Any())
            {
                // Unlike the add and remove handlers, this binds the lazy query itself rather than
                // a copied ObservableCollection.
                uchiwake.ItemsSource = uchiwakeList;
            }
            else
            {
                uchiwake.ItemsSource = Enumerable.Empty<UdtSokatsuTouUchiwake>();
            }
        }

        /// <summary>
        /// 棟内訳を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getTouUchiwake()
        {
            try
            {
                //初期読み込み時の棟内訳を取得
                var touUchiList = await this.createTouUchiwake(this.viewModel.BukenInf);
                // createTouUchiwake returns null only after a non-SUCCESS status, once the warning
                // has been shown.
                if (touUchiList == null) return false;
                // ToList keeps these row objects for the window's lifetime; writeOutPutUchiwake
                // changes them in place and posts them. The output list is then reset to empty,
                // and init refills it through setSpread.
                this.orgTouUcjhiwake = touUchiList.ToList();

                //オブジェクトに項目を追加
                this.viewModel.SokatsuTouUchiwakeList = new ObservableCollection<VmSokatsuTouUchiwake>();

                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private async Task<IEnumerable<UdtSokatsuTouUchiwake>> createTouUchiwake(UdtBukenInf udtBukenInf)
        {
            try
            {
                // Asks the service for the saved building breakdown rows of the current BukenInf.
                EsHttpClient client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(
                    this, "N010_SokatsuHyo.svc/GetSokatsuTouUchiwake", udtBukenInf);

                string status = ServiceUtility.GetStatus(response);
                // Enum.Parse throws when the status text isn't a member name; any parsed value
                // other than SUCCESS counts as failure.
                if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE)Enum.Parse(
                    typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE), status) !=
                    ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.SUCCESS)
                {
                    showGettingErrorMessage();
                    return null;
                }

                var result = ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuTouUchiwake>>(response);
                //データなしの時、HYOJI_KAISO_KBNにNULLが帰ってくるので0にしておく
                foreach (var item in result)
                {
                    // A null display level becomes 0, so later code that reads it as a number
                    // doesn't see null.
                    item.SOKATSU_TOU_HYOJI_KAISO_KBN = item.SOKATSU_TOU_HYOJI_KAISO_KBN ?? 0;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 内訳ツリー取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getUchiwakeTree()
        {
            try
            {
                // Fetches the flat node list that becomes both the checkbox tree and the
                // number-to-path dictionary.
                EsHttpClient client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(
                    this, "N010_SokatsuHyo.svc/GetSokatusTouUchiwakeTree", viewModel.BukenInf);

                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE)Enum.Parse(
                    typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE), status) !=
                    ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SUCCESS)
                {
                    showGettingErrorMessage();
                    return false;
                }

                // A null response body becomes an empty sequence, which gives an empty dictionary
                // and tree. The dictionary is built first, then the tree, then ShouldCheckChildren
                // is cleared on every node.
                var uchiwakeList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response) ??
                                Enumerable.Empty<UdtReadUchiwakeTreeRet>();

                //IDに対するパスの名前
                this.uchiwakeNmDic = uchiwakeList.ToDictionary(x => x.UCHIWAKE_NO, x => x.UCHIWAKE_NM_PATH);
                // 画面のツリーに反映
                viewModel.TreeData = TreeUtility.CreateUchiwakeTree(uchiwakeList);

                //shouldCheckChildrenに対する処理
                setShuoldCheckChildren(viewModel.TreeData);

                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 棟リストを取得
        /// </summary>
        private async Task<bool> getTou()
        {
            try
            {
                // Fetches the buildings that fill the toSelect grid through
                // viewModel.SokatsuTouList.
                EsHttpClient client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(
                    this, "N010_SokatsuHyo.svc/GetSokatsuToList", viewModel.BukenInf);

                string status = ServiceUtility.GetStatus(response);
                // Unlike the two other reads, only the ERROR status stops here; any other status
                // value is handled like success.
                if ((ServiceStatusConstant.N010_READ_TO_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.N010_READ_TO_LIST), status) ==
                    ServiceStatusConstant.N010_READ_TO_LIST.ERROR)
                {
                    showGettingErrorMessage();
                    return false;
                }

                var result = ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuTou>>(response);
                //棟番号0のデータを末尾に移動
                if (result.Any())
                {
                    // Building number 0 moves to the end while the others keep their order, e.g.
                    // 0, 1, 2 becomes 1, 2, 0; without a 0 the order is unchanged.
                    var tso0 = result.Where(x => x.SOKATSU_TOU_NO == 0);
                    var sonot0 = result.Where(x => x.SOKATSU_TOU_NO != 0);

                    if (tso0.Any())
                    {
                        result = sonot0.Concat(tso0.ToArray()).ToArray();
                    }
                }

                this.viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>(result);

                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private async Task<bool> writeOutPutUchiwake()
        {
            try
            {
                // Every originally loaded row is updated and sent, including rows the user never
                // assigned.
                foreach(var item in this.orgTouUcjhiwake)
                {
                    //出力リストにあれば表示順・表示名・表示階層を反映し、なければ表示順を0にする
                    var vmSelectTouUchiwa = this.viewModel.SokatsuTouUchiwakeList.FirstOrDefault(x =>
                                              x.SOKATSU_TOU_UCHIWAKE_NO == item.SOKATSU_TOU_UCHIWAKE_NO &&
                                              x.SELECTED_TOU_NO == item.SOKATSU_TOU_NO);

                    // DISP_NO is the 1-based position in the whole output list, across all
                    // buildings. For example, list X (building 1), Y (building 2), Z (building 1)
                    // gives X 1, Y 2, Z 3; rows with no match get 0.
                    item.DISP_NO = vmSelectTouUchiwa == null ? 0 : this.viewModel.SokatsuTouUchiwakeList.IndexOf(vmSelectTouUchiwa) + 1;

                    item.SOKATSU_TOU_UCHIWAKE_NM = vmSelectTouUchiwa == null ? item.SOKATSU_TOU_UCHIWAKE_NM : 
                                        vmSelectTouUchiwa.SOKATSU_TOU_UCHIWAKE_NM;

                    // The level comes from the edited decimal display value, cast to int and so
                    // truncated; unmatched rows keep their loaded level.
                    item.SOKATSU_TOU_HYOJI_KAISO_KBN = vmSelectTouUchiwa != null ? (int?)vmSelectTouUchiwa.SOKATSU_TOU_HYOJI_KAISO_KBN_DISP :
                                                        item.SOKATSU_TOU_HYOJI_KAISO_KBN;
                }

                WsSokatsuHyo param;
                param = new WsSokatsuHyo();
                // The request carries the property info plus all loaded rows, assigned ones
                // numbered and the rest at DISP_NO 0.
                param.BukenInf = this.viewModel.BukenInf;
                param.SokatsuTouUchiwake = this.orgTouUcjhiwake;

                EsHttpClient client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(
                     this, "N010_SokatsuHyo.svc/WriteTouOutPutUchiwake", param);

                string status = ServiceUtility.GetStatus(response);
                // Only the ERROR status counts as a failed write; a false result tells callers to
                // stop.
                if ((ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU)Enum.Parse(
                    typeof(ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU), status) ==
                    ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU.ERROR)
                {
                    showWritingErrorMessage();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private async Task<bool> init()
        {
            try
            {
                // The order matters: the tree and dictionary must exist before the rows are
                // placed, and the building list must be bound before row 0 of toSelect is read
                // below.
                if (!await getUchiwakeTree())
                {
                    return false;
                }
                if (!await getTou())
                {
                    return false;
                }
                if (!await getTouUchiwake())
                {
                    return false;
                }

                //チェック、SPREAD　シート　色設定
                if(this.viewModel.TreeData != null)
                {
                    // Rows with any DISP_NO value; setSpread then skips those whose DISP_NO is 0.
                    var allInUchiwakeList = this.orgTouUcjhiwake.Where(x => x.DISP_NO.HasValue);
                    this.setSpread(viewModel.TreeData, allInUchiwakeList);

                    // Shows the first building's rows at start, using that row's sokatsuTono cell;
                    // setSpread has set SELECTED_TOU_NO to the same value as SOKATSU_TOU_NO.
                    var selectedList = this.viewModel.SokatsuTouUchiwakeList.Where(x => x.SOKATSU_TOU_NO == (this.toSelect[0, sokatsuTono_col.Index].Value as int?));

                    if (selectedList.Any())
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>(selectedList);
                    }
                    else
                    {
                        uchiwake.ItemsSource = new ObservableCollection<UdtSokatsuTouUchiwake>(Enumerable.Empty<UdtSokatsuTouUchiwake>());
                    }
                }
                
                // Runs even when the tree is null, so the grids get their colours either way.
                this.setSpreadColor();

                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        ///スプレッドに色を設定 
        /// </summary>
        private void setSpreadColor()
        {
            // Every building column gets the non-editable colour before the last row's first cell
            // is overridden.
            foreach (var columns in toSelect.Columns)
            {
                columns.Background = DisabledColor;
            }
            (toSelect[toSelect.RowCount - 1, 0]).Background = GokeiColor;

            // Colours every cell of the uchiwake grid as it is now; only column index 1, the
            // display position, gets the editable colour.
            for (int col = 0; col < uchiwake.ColumnCount; col++)
                for (int row = 0; row < uchiwake.RowCount; row++)
                {
                    var cell = uchiwake[row, col];
                    if (col == 1) cell.Background = EditableColor;
                    else cell.Background = DisabledColor;
                }

        }

        private void setSpread(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> tree, IEnumerable<UdtSokatsuTouUchiwake> target)
        {
            foreach (VmTree<UdtReadUchiwakeTreeRet> item in tree)
            {
                // Takes the first saved row with this node's number and a nonzero DISP_NO, so a
                // tree node yields at most one output entry.
                UdtSokatsuTouUchiwake uchiwakeNo = target.FirstOrDefault(x => x.SOKATSU_TOU_UCHIWAKE_NO == item.Tree.UCHIWAKE_NO && x.DISP_NO != 0);

                if (uchiwakeNo != null)
                {
                    VmSokatsuTouUchiwake vmUchiwake = new VmSokatsuTouUchiwake(uchiwakeNo);

                    // The rebuilt entry keeps its saved level and building. The output list
                    // therefore follows the tree's depth-first order rather than the saved DISP_NO
                    // order.
                    vmUchiwake.SOKATSU_TOU_HYOJI_KAISO_KBN_DISP = (decimal?)uchiwakeNo.SOKATSU_TOU_HYOJI_KAISO_KBN;
                    vmUchiwake.SELECTED_TOU_NO = uchiwakeNo.SOKATSU_TOU_NO;
                    vmUchiwake.UCHIWAKE_PATH_NM = item.Tree.UCHIWAKE_NM_PATH;
                    viewModel.SokatsuTouUchiwakeList.Add(vmUchiwake);
                    // A disabled, unchecked node can't be checked and added again until
                    // removeUchiwake re-enables it.
                    item.IsEnabled = false;
                    item.IsChecked = false;
                }

                // 子の取得
                if (item.Children != null)
                {
                    this.setSpread(item.Children, target);
                }
            }
        }

        private void setShuoldCheckChildren(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree)
        {
            // Children are handled before their parent; every node at every depth ends with
            // ShouldCheckChildren false.
            foreach (var item in prmTree)
            {
                if (item.Children != null)
                {
                    this.setShuoldCheckChildren(item.Children);
                }

                item.ShouldCheckChildren = false;
            }
        }

        /// <summary>
        /// ツリーでチェックされた棟内訳を出力リストへ追加
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="toNo"></param>
        private void addUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> tree, int? toNo)
        {
            // Depth-first over the whole tree; each checked node becomes one output entry, and
            // descendants are still visited, so checked children are added too.
            foreach (VmTree<UdtReadUchiwakeTreeRet> item in tree)
            {
                //チェックがついているなら
                if (item.IsChecked == true)
                {
                    //初期読み込み時の棟内訳から出力用の内訳を作成
                    UdtSokatsuTouUchiwake uchiwkaNo = this.orgTouUcjhiwake.FirstOrDefault(x => x.SOKATSU_TOU_UCHIWAKE_NO == item.Tree.UCHIWAKE_NO);
                    // Built from the first loaded row with the same number, tagged with the
                    // selected building and given the node's path from uchiwakeNmDic.
                    VmSokatsuTouUchiwake vmSTU = new VmSokatsuTouUchiwake(uchiwkaNo)
                    {
                        SELECTED_TOU_NO = toNo,
                        UCHIWAKE_PATH_NM = uchiwakeNmDic[item.Tree.UCHIWAKE_NO]
                    };

                    // The display name is the path segment at the row's display level, counted
                    // from the end as in getDispUchwiakeNm.
                    vmSTU.SOKATSU_TOU_UCHIWAKE_NM = this.getDispUchwiakeNm(item.Tree.UCHIWAKE_NM_PATH,
                                                   (int?)vmSTU.SOKATSU_TOU_HYOJI_KAISO_KBN_DISP);

                    this.viewModel.SokatsuTouUchiwakeList.Add(vmSTU);
                    // Disabling keeps the node from being added again, for this or any other
                    // building, until it is removed from the output list.
                    item.IsEnabled = false;
                    item.IsChecked = false;
                    updateSaveFlg(true);
                }

                // 子の取得
                if (item.Children != null)
                {
                    this.addUchiwake(item.Children, toNo);
                }
            }
        }

        /// <summary>
        /// 出力リストからアイテムを取り除く処理、（配置可能内容に戻す）
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="uchiwakeNo"></param>
        private void removeUchiwake(ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> tree, long?[] uchiwakeNo)
        {
            // For each number, the first output entry with that number is removed, if one exists.
            // Tree nodes for every number passed are re-enabled afterwards, even when no entry was
            // found.
            foreach (long? item in uchiwakeNo)
            {
                //リストからアイテムを取り除く処理
                VmSokatsuTouUchiwake uchiwakeItem = this.viewModel.SokatsuTouUchiwakeList
                    .FirstOrDefault(x => x.SOKATSU_TOU_UCHIWAKE_NO == item);
                if (uchiwakeItem != null)
                {
                    this.viewModel.SokatsuTouUchiwakeList.Remove(uchiwakeItem);
                    updateSaveFlg(true);
                }
            }
            //チェックボタンを有効に
            this.isAbleToCheck(viewModel.TreeData, uchiwakeNo);
        }

        /// <summary>
        /// チェックボタン有効にする
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="uchiwakeNo"></param>
        private void isAbleToCheck(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> tree, long?[] uchiwakeNo)
        {
            // Searches every depth; it changes IsEnabled only and leaves IsChecked as it was.
            foreach (VmTree<UdtReadUchiwakeTreeRet> item in tree)
            {
                //IDが一致しているなら、チェックを可能に
                if (uchiwakeNo.Any(x => x == item.Tree.UCHIWAKE_NO))
                {
                    item.IsEnabled = true;
                }
                // 子の取得
                if (item.Children != null)
                {
                    this.isAbleToCheck(item.Children, uchiwakeNo);
                }
            }
        }
        #endregion event handler
        #region common method
        /// <summary>
        /// 索活費表取得エラー表示
        /// </summary>
        private void showGettingErrorMessage()
        {
            // Warning for a failed read, shown with an empty caption.
            MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, string.Empty,
                            MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 索活費表書出エラー表示
        /// </summary>
        private void showWritingErrorMessage()
        {
            // Warning for a failed write, shown with an empty caption.
            MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, string.Empty,
                            MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 棟スプレッドの行変更時にセルをロック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toSelect_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // The grid raises this when its rows change, and the locks are applied again to the
            // current rows.
            this.lockCell();
        }

        private void lockCell()
        {
            // The building name and building number columns can't be edited on any row.
            foreach (var item in toSelect.Rows)
            {
                item.Cells[uchiwakeNm_col.Index].Locked = true;
                item.Cells[sokatsuTono_col.Index].Locked = true;
            }
        }

        private void uchiwake_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Only the display-position column stays editable, matching the editable colour set in
            // setSpreadColor.
            foreach (var item in uchiwake.Rows)
            {
                item.Cells[selectUchiwake_col.Index].Locked = true;
                item.Cells[hyojiIchi_col.Index].Locked = false;
                item.Cells[disp_nm.Index].Locked = true;
            }
        }

        /// <summary>
        /// 保存フラグを変更
        /// </summary>
        private void updateSaveFlg(bool flg)
        {
            // Before init completes, changes are ignored, so loading never marks the window as
            // edited.
            if (isLoaded)
            {
                updateFlg = flg;
            }
        }

        /// <summary>
        /// 閉じる時に保存フラグがtrueならメッセージ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // With no unsaved changes the window closes without asking.
            if (updateFlg)
            {
                var result = MessageBox.Show(this,
                    "データが更新されています。保存しますか？",
                    "データ保存確認",
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // The window stays open until the save succeeds, then closes. A failed
                        // save keeps it open with the edits.
                        e.Cancel = true;
                        // e.Cancel must be set before the await, because the event handler returns
                        // to WPF at that point. After a successful write the flag is cleared, so
                        // the second Close passes straight through this handler.
                        if (await this.writeOutPutUchiwake())
                        {
                            updateSaveFlg(false);
                            this.Close();
                        }
                        break;
                    // Keeps the window open with the edits in place.
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                    // Closes and discards the unsaved edits.
                    case MessageBoxResult.No:
                        break;
                    // Any other dialog result keeps the window open.
                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 右クリックでツリー項目を選択状態にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting the item makes it the tree's SelectedItem, which CommandBinding_Executed
            // reads; marking the event handled stops further processing of the click.
            if (sender is TreeViewItem)
            {
                TreeViewItem treeViewItem = sender as TreeViewItem;
                treeViewItem.IsSelected = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 指定したUCHIWAKE_NOのノードを探し、その一つ下の子にチェックを付ける
        /// </summary>
        /// <param name="prm"></param>
        /// <param name="uchiwakeNo"></param>
        private bool getClikedNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prm, long uchiwakeNo)
        {
            //ノードがないなら
            if (prm == null) return false;

            // Depth-first search that stops at the first node with a matching number and checks
            // that node's direct children.
            foreach (var item in prm)
            {
                //クリックされたアイテムなら
                if (item.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    this.checkOneLevelBelowNodes(item.Children);
                    return true;
                }
                //子がいるなら
                if (item.Children != null)
                {
                    var result = this.getClikedNode(item.Children, uchiwakeNo);
                    //ネストの境界を抜けられるように、処理とreturnを分ける
                    if (result) return true;
                }
            }

            // False means no node in this subtree has the number.
            return false;
        }

        private void checkOneLevelBelowNodes(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> targetNodes)
        {
            // A leaf node has no children, so there is nothing to check.
            if (targetNodes == null) return;

            foreach (var item in targetNodes)
            {
                //有効または未設定のノードのみチェック
                if (item.IsEnabled == true || item.IsEnabled == null)
                {
                    item.IsChecked = true;
                }
            }
        }


        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Works only when the command comes from the tree; from any other source it is just
            // marked handled.
            if (sender is KTreeView)
            {
                KTreeView tree = sender as KTreeView;

                // Uses the tree's selected item, set by a right-click in
                // CheckBox_MouseRightButtonDown.
                VmTree<UdtReadUchiwakeTreeRet> vmTree = tree.SelectedItem as VmTree<UdtReadUchiwakeTreeRet>;
                if (vmTree == null)
                {
                    e.Handled = true;
                    return;
                }

                long? uchiwakeNo = vmTree.Tree.UCHIWAKE_NO;

                //クリックされたものの子のチェックを有効にする
                if (viewModel.TreeData != null)
                {
                    // Checks only the enabled direct children of the selected node; deeper levels
                    // are left as they are.
                    this.changeNodesState(vmTree.Children, true, APPLY_HIERARCH.ONE);
                }

                //選択ノード自体のチェックは外す
                vmTree.IsChecked = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is always available.
            e.CanExecute = true;
        }

        public void CloseSokatsu()
        {
            //SAVE SHOULD BE INVALID DURING THIS PROCESSING
            this.updateSaveFlg(false);
            // Clears updateFlg first, but only once loading has finished, so this Close passes the
            // Closing handler without the save prompt.
            this.Close();
        }

        /// <summary>
        /// ツリーボタンの動作部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var ch = sender as CheckBox;
            bool? oyaStatus = ch.IsChecked == null ? false : true;
            // The checkbox Content carries the node number as text.
            string id = ch.Content == null ? string.Empty : ch.Content.ToString();

            // When the Content isn't an integer, iId stays 0, the tree search is skipped and
            // tickOyaUchiwake still runs with 0.
            int iId;
            //親子間にあるチェックを引き継ぐ処理
            //オブジェクトの親子構造でチェック
            if (int.TryParse(id, out iId))
            {
                //クリックされたノードを返す
                var oyaTree = this.searchTargetUchiwakeNoNode(viewModel.TreeData, iId);

                // A number that isn't in the tree stops here without updating the parent.
                if (oyaTree == null) return;

                //子がないなら処理しない
                bool isChecked = (sender as CheckBox).IsChecked ?? false;
                // For example, parent A with children B and C and grandchild D: checking A
                // unchecks B, C and D, while unchecking A checks B and C and leaves D alone; only
                // enabled nodes change.
                var children = oyaTree.Children ?? Enumerable.Empty<VmTree<UdtReadUchiwakeTreeRet>>();

                if (children.Any())
                {
                    //チェックを付けたら子孫のチェックを外し、外したら一つ下の子にチェックを付ける
                    if (isChecked)
                    {
                        this.changeNodesState(children, false, APPLY_HIERARCH.ALL);
                    }
                    else
                    {
                        this.changeNodesState(children, true, APPLY_HIERARCH.ONE);
                    }
                }
            }

            //子にチェックが付いているなら親を未チェック状態
            this.tickOyaUchiwake(viewModel.TreeData, iId);
        }
        /// <summary>
        /// 指定した要素の子にチェックを付ける再帰処理
        /// 子がないなら終了
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="state"></param>
        /// <param name="mode"></param>
        private void changeNodesState(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> nodes, bool state, APPLY_HIERARCH mode)
        {
            // A null child list ends this branch of the recursion.
            if (nodes == null) return;

            foreach (var item in nodes)
            {
                // Disabled nodes keep their check state, but in ALL mode their descendants are
                // still visited.
                if (item.IsEnabled == true)
                {
                    item.IsChecked = state;
                }

                //すべての孫に対して適応する場合　子から再起・一つ下は再帰を使わない
                if (mode == APPLY_HIERARCH.ALL)
                {
                    if (item.Children != null)
                    {
                        this.changeNodesState(item.Children, state, mode);
                    }
                }
            }
        }

        private bool tickOyaUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwakeList, long? uchiwakeNo)
        {
            // Post-order walk: each child list is processed before its parent is checked. A true
            // result means every node in that child list is checked or disabled.
            foreach (var item in prmUchiwakeList)
            {
                //子がいるなら
                if (item.Children != null)
                {
                    var result = this.tickOyaUchiwake(item.Children, uchiwakeNo);
                    //下まで行って親があったら
                    if (result)
                    {
                        // The parent is unchecked only when the clicked number is one of its
                        // direct children. For example, P with children C1 checked and C2
                        // disabled: clicking C1 unchecks P.
                        if (item.Children.Any(x => x.Tree.UCHIWAKE_NO == uchiwakeNo))
                        {
                            item.IsChecked = false;
                        }
                    }
                }
            }
            //全チェックボタンがチェックされているか、不可になっているか確認
            return prmUchiwakeList.All(x => x.IsChecked == true || x.IsEnabled == false);
        }

        /// <summary>
        /// ツリーからUCHIWAKE_NOが一致するノードを探し出す
        /// </summary>
        /// <param name="prmTree"></param>
        /// <param name="uchiwakeNo"></param>
        private VmTree<UdtReadUchiwakeTreeRet> searchTargetUchiwakeNoNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree, int uchiwakeNo)
        {
            VmTree<UdtReadUchiwakeTreeRet> result;

            // Pre-order search that returns the first node whose number equals the int, comparing
            // it with the long? UCHIWAKE_NO, or null when none matches.
            foreach (var item in prmTree)
            {
                if (item.Tree.UCHIWAKE_NO == uchiwakeNo) return item;

                if (item.Children != null)
                {
                    result = this.searchTargetUchiwakeNoNode(item.Children, uchiwakeNo);

                    if (result != null) return result;
                }
                
            }

            return null;
        }
        #endregion common method

    }
}
