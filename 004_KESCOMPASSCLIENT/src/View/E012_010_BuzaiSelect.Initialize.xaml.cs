/*
 * Sets up a material selection pane and sends the chosen materials to an estimate panel.
 * Initialize loads the material tree, binds it, wires its selection handler and restores layout
 * and window state from saved application settings before showing the pane. OpenPaneAsync stores
 * the estimate panel in MitPanel and loads the material list for that panel's property info. The
 * insert, update and single-click handlers build the selection with setSelectBuzaiList and pass it
 * to MitPanel, so OpenPaneAsync must run before any of them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Threading;

using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Common.Utility;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 仕入部材選択パネル選択の画面です。
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        /// <summary>
        /// True when the row's TEI_KAKERITSU_CD is a key in changedTeiKakeCd.
        /// </summary>
        bool isChangedTeiKakeritsu(UdtReadBuzaiListRet x) => changedTeiKakeCd.ContainsKey(x.TEI_KAKERITSU_CD);

        /// <summary>
        /// 仕入部材選択の初期表示を行います。
        /// </summary>
        /// <returns>開始情報</returns>
        public async Task<bool> Initialize()
        {
            // If the tree load reports false, Initialize returns false at once and leaves every
            // control and setting untouched; the default branch covers true.
            switch (await this.SetBuzaiTreeList())
            {
                case false:
                    return false;
                default:
                    // The tree is bound only after a successful load, and its DataContext is the
                    // children of the root node rather than the root itself.
                    this.buzaiTree.DataContext = this.allBuzaiTree.Children;

                    // コントロールの設定
                    this.buzaiTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.buzaiTree_SelectedItemChanged);

                    // The flag is set only after the tree is bound and its selection handler is
                    // attached.
                    IsBuzaiTreeSelectedItemChangedRun = true;

                    var w = Settings.Default.YOTO_SEKO_WIDTH;
                    // A saved width of zero or less leaves the width defined in the layout.
                    if (w > 0)
                        wYotoSeko.Width = new GridLength(w);

                    // The Expanded and Collapsed handlers are detached while the saved state is
                    // applied, so restoring it does not run them; they are attached again right
                    // after.
                    yotoSekoHyoji.Expanded -= this.yotoSekoHyoji_Expanded;
                    yotoSekoHyoji.Collapsed -= this.yotoSekoHyoji_Collapsed;
                    yotoSekoHyoji.IsExpanded = Settings.Default.YOTO_SEKO_FLG;
                    yotoSekoHyoji.Expanded += this.yotoSekoHyoji_Expanded;
                    yotoSekoHyoji.Collapsed += this.yotoSekoHyoji_Collapsed;

                    // 検索条件はサイズを戻す
                    this.kensakuHyoji.IsExpanded = Settings.Default.BUZAI_KENSAKU_FLG;

                    // A saved mode of 0 checks the first option; every other value checks the
                    // second, so the two are never checked together.
                    if (Settings.Default.BUZAI_SELECT_ICHIRAN_HYOJI_MODE == 0)
                    {
                        // 表示：採番部材検索
                        this.ichiranHyojiAtamadashi.IsChecked = true;
                        this.ichiranHyojiShiborikomi.IsChecked = false;
                    }
                    else
                    {
                        // 表示：条件絞込検索
                        this.ichiranHyojiAtamadashi.IsChecked = false;
                        this.ichiranHyojiShiborikomi.IsChecked = true;
                    }

                    this.WindowState = Settings.Default.BUZAI_SELECT_WINDOW_MAXIMIZED ? WindowState.Maximized : WindowState.Normal;
                    // Zero counts as "nothing saved", so a window saved exactly at top 0 is not
                    // moved there; Left below follows the same rule.
                    if (Settings.Default.BUZAI_SELECT_WINDOW_TOP != 0)
                    {
                        this.Top = Settings.Default.BUZAI_SELECT_WINDOW_TOP;
                    }

                    if (Settings.Default.BUZAI_SELECT_WINDOW_LEFT != 0)
                    {
                        this.Left = Settings.Default.BUZAI_SELECT_WINDOW_LEFT;
                    }

                    this.setWindowSize();

                    // The state is recorded only after the saved maximized flag and size have been
                    // applied.
                    this.OldWindowState = this.WindowState;

                    // The pane becomes visible only after all restoring is done, and true is
                    // returned.
                    this.Visibility = Visibility.Visible;
                    return true;
            }
        }

        /// <summary>
        /// 立ち上がり時のデータセットを行います
        /// </summary>
        /// <param name="budInfo">物件情報</param>
        /// <returns>処理結果</returns>
        public async Task<bool> OpenPaneAsync(UdtBukenInf budInfo, E010_MitsumoriPanel panel)
        {
            this.MitPanel = panel;

            // The status is set before the list load starts.
            this.InitStatus = INIT_STATE.BUZAI_LIST_GETTING;

            //部材一覧をセットします
            await SetBuzaiList(MitPanel.BukenInfo);

            //パネル設定
            panelSetting();

            // Returns true once the list and panel settings finish; exceptions from those awaits
            // propagate to the caller.
            return await Task.FromResult(true);
        }

        #region ボタン各イベント

        /// <summary>
        /// 部材を仕入に挿入するイベントリスナーです.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private async void insert_Click(object sender, RoutedEventArgs e)
        {
            // A selected row is required; otherwise a message box is shown and nothing is sent to
            // the estimate panel.
            if (this.buzaiList.SelectedItem != null)
            {
                this.selectBuzai = this.setSelectBuzaiList();
                await this.MitPanel.SetBuzaiInsert(this.selectBuzai);
            }
            else
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE012_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// 部材を仕入に更新するイベントリスナーです.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private async void update_Click(object sender, RoutedEventArgs e)
        {
            if (this.buzaiList.SelectedItem != null)
            {
                this.selectBuzai = this.setSelectBuzaiList();

                // The overwrite path depends on whether spreadMeisho is visible.
                if (MitPanel.spreadMeisho.IsVisible)
                {
                    // Uses only the first selected entry, so the selection must hold at least one.
                    // UWAGAKI_KBN is shifted down by one, so a value of 1 becomes 0 before the
                    // comparison.
                    var uwagakiKbn = this.selectBuzai.SelectBuzaiInf.First().UWAGAKI_KBN - 1;
                    var isSearchTypeShiborikomiSearch = this.MitPanel.ViewModel.IsBuzaiUpdateMode;
                    await MitPanel.SetBuzaiOverWriteSpreadMeisai(
                        this.selectBuzai,
                        true,
                        null,
                        false,
                        false,
                        uwagakiKbn != isSearchTypeShiborikomiSearch,
                        null);
                }
                else
                {
                    // Used when spreadMeisho is hidden; it takes fewer arguments than the call
                    // above.
                    await MitPanel.SetBuzaiOverWrite(this.selectBuzai, true, false, true, null);
                }
            }
            else
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE012_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        #endregion
        #region シングルクリック挿入

        /// <summary>
        /// シングルクリック挿入モードの時に、クリックして部材を挿入する機能です.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e"> MouseButtonEventArgs</param>
        private async void buzaiList_SingleClick(object sender, MouseButtonEventArgs e)
        {
            // Single-click insert does nothing while spreadMeisho is visible.
            if (this.MitPanel.spreadMeisho.IsVisible)
            {
                return;
            }

            // Clicks outside the grid's cell area, such as on headers or empty space, are ignored.
            bool IsInRange = SpreadUtility.checkSpreadArea(this.buzaiList, e);
            if (!IsInRange)
            {
                return;
            }

            var cellPos = ((GcSpreadGrid)this.buzaiList).ActiveCellPosition;
            // A click in the TEI_KAKERITSU_NM column does not insert, so that cell can be worked
            // with directly.
            if ("TEI_KAKERITSU_NM" == cellPos.ColumnName)
            {
                return;
            }

            this.selectBuzai = this.setSelectBuzaiList();

            await this.MitPanel.SetBuzaiInsert(this.selectBuzai);
        }
        #endregion
    }
}
