/*
 * Partial class of a dockable tool window that prepares selections for another panel (MitPanel)
 * and controls how the window is shown. SetMitsumoriPanel2 and SetMitsumoriPanel3 filter the
 * loaded buzaiIchiranInf rows and pack them with bukenInf into a DObjSelectBuzaiData. Show works
 * alongside panelSetting through InitStatus: while setup is still running it only stores the key,
 * and panelSetting later applies that key and marks the panel set up. The remaining handlers
 * toggle sorting and list display modes and read default values from the application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Infragistics.Windows.DockManager;
using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using KUA = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        /// <summary>
        /// Select2 押下時に各ウィンドウに情報を送信する。
        /// </summary>
        public DObjSelectBuzaiData SetMitsumoriPanel2(string teiKakeritsuCd)
        {
            // With no list loaded this returns null rather than an empty result, so callers must
            // check for null.
            if (this.buzaiIchiranInf == null) return null;
            // A null code is treated as empty and both sides are trimmed; sorting by LINE_NO makes
            // Last() the match with the highest line number.
            var joken = this.buzaiIchiranInf.Where(bObj => (teiKakeritsuCd ?? string.Empty).Trim() == bObj.TEI_KAKERITSU_CD.Trim()).OrderBy(bObj => bObj.LINE_NO).ToList();
            DObjSelectBuzaiData selectBuzai = new DObjSelectBuzaiData();
            // Takes the property info from MitPanel if panelSetting has not yet run.
            if (this.bukenInf == null) this.bukenInf = MitPanel.BukenInfo;
            selectBuzai.BukenInf = this.bukenInf;
            // When nothing matches, SelectBuzaiInf stays unset but BukenInf is still returned.
            if (joken.Count() >= 1)
            {
                var temp = joken.Last();
                var result = this.buzaiIchiranInf.Where(bObj => temp.LINE_NO == bObj.LINE_NO).OrderBy(bObj => bObj.LINE_NO).ToList();
                if (result.Count() >= 1)
                    selectBuzai.SelectBuzaiInf = result;
            }
            return selectBuzai;
        }
        /// <summary>
        /// Select3 押下時　選択した名称・摘要を保持しながら見積画面を開くため。
        /// </summary>
        public DObjSelectBuzaiData SetMitsumoriPanel3(string meisho_cd, string tekiyo_cd)
        {
            if (this.buzaiIchiranInf == null) return null;
            // Both codes are required; a null for either one returns null, not an empty selection.
            if (meisho_cd == null || tekiyo_cd == null) return null;
            // Only the row values are trimmed, so an argument with surrounding spaces never
            // matches.
            var haveBuzai = this.buzaiIchiranInf.Where(bObj => (meisho_cd ?? string.Empty) == (bObj.MEISHO_CD ?? string.Empty).Trim() && (tekiyo_cd ?? string.Empty) == (bObj.TEKIYO_CD ?? string.Empty).Trim()).OrderBy(bObj => bObj.LINE_NO).ToList();
            DObjSelectBuzaiData selectBuzai = new DObjSelectBuzaiData();
            if (this.bukenInf == null) this.bukenInf = MitPanel.BukenInfo;
            selectBuzai.BukenInf = this.bukenInf;
            // Unlike SetMitsumoriPanel2, every matching row is returned, not only one line.
            if (haveBuzai.Any())
            {
                selectBuzai.SelectBuzaiInf = haveBuzai;
            }
            return selectBuzai;
        }

        //************************************************************
        /// <summary>
        /// 操作画面起動処理
        /// </summary>
        /// <returns></returns>
        //************************************************************
        private void panelSetting()
        {
            // If MitPanel is not initialized, setup is skipped, but InitStatus still becomes
            // INITED with IsInitedFlg false, so the next Show call runs this method again.
            if (MitPanel.IsInited)
            {
                ///-----------------------------------
                /// 初期化開始
                ///-----------------------------------
                InitStatus = INIT_STATE.PANEL_SETTING;

                ///-----------------------------------
                /// 部材ツリー情報取得
                ///-----------------------------------
                if (allBuzaiTree != null) this.buzaiTree.DataContext = this.allBuzaiTree.Children;

                ///-----------------------------------
                /// 物件情報 取得
                ///-----------------------------------
                this.bukenInf = MitPanel.BukenInfo;
                // Binds the property-name display to the same object that the selection methods
                // return as BukenInf.
                this.bukenNameInf.DataContext = this.bukenInf;

                ///-----------------------------------
                /// 部材名称一覧 取得
                ///-----------------------------------
                if (IsLoaded)
                {
                    // The handler is detached while the list is reloaded so that repopulating the
                    // grid does not trigger selection processing, then reattached.
                    buzaiList.SelectionChanged -= buzaiList_SelectionChanged;
                    setBuzaiListItemsSource(buzaiIchiranInf);
                    buzaiList.SelectionChanged += buzaiList_SelectionChanged;
                    // Ends the disabled state and wait cursor that Show set before calling this
                    // method.
                    IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }

                ///-----------------------------------
                /// 検索条件 初期化
                ///-----------------------------------
                this.jyoken = new VmBuzaiSearchJyoken
                {
                    SearchMoji1 = string.Empty,
                    SearchMoji2 = string.Empty,
                    SearchMoji3 = string.Empty,
                    SearchMeishoFlg = true,
                    SearchTekiyoFlg = false,
                    SearchComentFlg = false,
                    AllSearchFlg = true,
                    OrSearchFlg = false
                };
                // Each call creates a new condition object, so the handler and the binding must be
                // attached again here.
                this.jyoken.PropertyChanged += jyoken_PropertyChanged;
                this.searchGroup.DataContext = this.jyoken;
                // Clears earlier search results and the current selection so a new setup starts
                // empty.
                this.searchKeka = new List<UdtReadBuzaiListRet>();
                this.selectBuzai = new DObjSelectBuzaiData();

                // The key was stored by Show while initialization was still running. It is applied
                // here and then cleared so it is applied only once.
                if (meisaiKey != null)
                {
                    //見積登録画面の閉じるvoidを呼び下記処理を入れた。
                    MitsumoriStateChenge(meisaiKey);
                    meisaiKey = null;
                }

                ///-------------------------------------
                /// 初期化完了
                ///-------------------------------------
                IsInitedFlg = true;
            }

            // Setting this outside the IsInited check lets Show reach its INITED branch even when
            // setup was skipped.
            InitStatus = INIT_STATE.INITED;
        }

        private void setTeishutsuKakeritsuCellColor()
        {
            // Assumes ItemsSource is a List and that grid row indexes line up with list indexes.
            var ichiranInf = (List<UdtReadBuzaiListRet>)this.buzaiList.ItemsSource;
            var udt = new UdtReadBuzaiListRet();
            // Gets the property name from an expression so it can be compared with the grid column
            // Name.
            var teiKakeritsuNm = CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_NM);
            foreach (var row in this.buzaiList.Rows)
            {
                foreach (var column in this.buzaiList.Columns)
                {
                    if (column.Name != null && column.Name.Equals(teiKakeritsuNm))
                    {
                        // Cells whose value differs from HYOJUN_TEI_KAKERITSU_NM get the color
                        // from settings. Otherwise the cell copies the background of a neighboring
                        // cell in the same row to undo an earlier highlight.
                        if (ichiranInf[row.Index].TEI_KAKERITSU_NM != ichiranInf[row.Index].HYOJUN_TEI_KAKERITSU_NM)
                        {
                            //IG外部変更色
                            row.Cells[column.Index].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.GAIBUHENKO_COLOR));
                        }
                        else
                        {
                            // Uses column 0 as the reference, or column 1 when this cell is itself
                            // in column 0.
                            var index = (column.Index != 0) ? 0 : 1;
                            row.Cells[column.Index].Background = row.Cells[index].Background;
                        }
                    }
                }
            }
        }


        //****************************************************************
        /// <summary>
        /// 部材選択パネルを表示する
        /// </summary>
        /// <param name="prmKey"></param>
        //****************************************************************
        public void Show(DObjBuzaiMeisaiKey prmKey, bool shcutKeyFlg)
        {
            // Only these states store prmKey for panelSetting to apply later. In INITED, setup
            // runs here if it has not been done yet.
            switch (this.InitStatus)
            {
                case INIT_STATE.UN_INIT:
                case INIT_STATE.BUZAI_LIST_GETTING:
                case INIT_STATE.PANEL_SETTING:
                    this.meisaiKey = prmKey;
                    break;
                case INIT_STATE.INITED:
                    if (!IsInitedFlg)
                        panelSetting();
                    break;
            }
            // Disables the window and shows a wait cursor. Both are reset in the IsActive branches
            // below or by panelSetting.
            Mouse.OverrideCursor = Cursors.Wait;
            IsEnabled = false;
            buzaiTree.Focus();
            buzaiList.Focus();
            //ショートカットキーで呼出された場合以下の動きを行う
            //Visibleかつ最小化されていない　→　非表示
            //非表示　→　表示
            //最小化　→　最小化を解除
            if (shcutKeyFlg)
            {
                // A shortcut key toggles the window: hidden becomes visible, minimized is
                // restored, and visible is minimized after a save prompt.
                if (Visibility != Visibility.Visible)
                {
                    Visibility = Visibility.Visible;
                    this.WindowState = WindowState.Normal;
                }
                else if (this.WindowState == WindowState.Minimized)
                {
                    this.WindowState = WindowState.Normal;
                }
                else if (this.WindowState != WindowState.Minimized)
                {
                    showSaveMessageBox(this); //画面を最小化する前に、データが変更されていると保存を促す。
                    this.WindowState = WindowState.Minimized;
                }
            }
            else
            {
                //ボタン等がおされた場合は表示・最小化を解除する。
                if (Visibility != Visibility.Visible)
                {
                    Visibility = Visibility.Visible;
                }
                if (this.WindowState == WindowState.Minimized)
                {
                    this.WindowState = WindowState.Normal;
                }
            }

            // If Activate alone cannot make the window active, it is shown again through
            // Show(MitPanel).
            if (!IsActive)
            {
                Activate();
                ///-----------------------------------------
                /// ウィンドウ再表示処理
                ///-----------------------------------------
                if (!IsActive)
                {
                    // Tree selection handling is turned off while the window is shown again, so
                    // the list is not rebuilt during re-docking.
                    IsBuzaiTreeSelectedItemChangedRun = false;
                    Show(MitPanel);
                    IsBuzaiTreeSelectedItemChangedRun = true;
                    buzaiTree.UpdateLayout();
                }

                switch (InitStatus)
                {
                    case INIT_STATE.INITED:
                    {
                        // Fills the list only when it is empty, keeping any existing rows and
                        // selection.
                        if (buzaiList.ItemsSource == null) this.setBuzaiListItemsSource(buzaiIchiranInf);
                        IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        break;
                    }
                }
                // Removing the handler first prevents duplicates on repeated Show calls. Passing
                // true delivers clicks to it even after the grid has marked them handled.
                buzaiList.RemoveHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(buzaiList_MouseLeftButtonDown));
                buzaiList.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(buzaiList_MouseLeftButtonDown), true);
            }
            else
            {
                // The window was already active, so there is only the disabled state to undo.
                IsEnabled = true;
                Mouse.OverrideCursor = null;
            }

            // Focus is not given to a minimized window.
            if (this.WindowState != WindowState.Minimized) buzaiList.Focus();

            /// 画面初回表示処理
            if (!IsFirstShowFlg)
            {
                // On first display the tree is collapsed with selection handling turned off, then
                // openBuzaiTree is called with 1.
                IsBuzaiTreeSelectedItemChangedRun = false;
                allClose_Click(null, null);
                IsBuzaiTreeSelectedItemChangedRun = true;
                // The flag is set only when the tree exists, so the first-show step is repeated on
                // later calls until it does.
                if (this.allBuzaiTree != null)
                {
                    this.openBuzaiTree(this.allBuzaiTree.Children, 1);
                    IsFirstShowFlg = true;
                }
            }
        }

        private void sortOnOff_Click(object sender, RoutedEventArgs e)
        {
            if (this.sortOnOff.IsChecked)
            {
                this.buzaiList.CanUserSortColumns = true;
                this.sortOnOff.Header = Display.BTN_SORT_ON;
            }
            else
            {
                this.buzaiList.CanUserSortColumns = false;
                // Turning sorting off also clears existing sorts so the list goes back to its
                // source order.
                this.buzaiList.SortDescriptions.Reset();
                this.sortOnOff.Header = Display.BTN_SORT_OFF;
            }
        }

        private void ichiranHyojiAtamadasi_Click(object sender, RoutedEventArgs e)
        {
            // The two display-mode items act as a pair, with exactly one checked. Each click
            // rebuilds the list through the tree selection logic.
            this.ichiranHyojiAtamadashi.IsChecked = true;
            this.ichiranHyojiShiborikomi.IsChecked = false;
            buzaiTreeSelectedItemChanged();
        }

        private void ichiranHyojiShiborikomi_Click(object sender, RoutedEventArgs e)
        {
            this.ichiranHyojiAtamadashi.IsChecked = false;
            this.ichiranHyojiShiborikomi.IsChecked = true;
            buzaiTreeSelectedItemChanged();
        }

        #region プライベートメソッド
        private int getDefaultValueInt(string str)
        {
            // Reads the setting's declared default value, not its current value.
            var res = Settings.Default.Properties[str].DefaultValue;
            int num;
            // Returns -1 when the default is not a string or cannot be parsed, so a real default
            // of -1 cannot be told apart from a failure.
            return int.TryParse(res as string, out num) ? num : -1;
        }
        private double getDefaultValueDouble(string str)
        {
            var res = Settings.Default.Properties[str].DefaultValue;
            double num;
            // Same rule as getDefaultValueInt: any parse failure gives -1.
            return double.TryParse(res as string, out num) ? num : -1;
        }
        #endregion //プライベートメソッド
    }
}
