/*
 * Modal picker that lets the user choose one row from one of three master lists and hands it back
 * to the caller. The constructor stores a SELECTMODE and an E010_MitsumoriPanel. On load, one grid
 * is made visible and bound to the matching list from that panel, and setWindowText labels the
 * window for that mode. The search button or Enter scans the visible grid for text, wrapping
 * around. OK or a row double-click stores the selected row in the matching public Select property
 * and closes with DialogResult true; cancel closes with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_011_MeisaiShosaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_011_MeisaiShosaiSelect : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 列挙型 
        /// <summary>
        /// 見積明細詳細マスタ選択
        /// </summary>
        public enum SELECTMODE
        {
            /// <summary>
            /// The mode decides, in every switch below, which title, grid, source list and Select
            /// property are used. A value outside these three matches no case, so no grid is bound
            /// and nothing is returned.
            /// </summary>
            MEISHOBUNRUI = 0,
            CHOTATSUBUNRUI = 1,
            TEISHUTSUKAKERITSU = 2
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 詳細明細区分マスタ
        /// </summary>
        public UdtMstMeishoBunrui SelectMeishoBunrui { get; set; }

        /// <summary>
        /// 調達区分マスタ
        /// </summary>
        public UdtMstChotatsuBunrui SelectChotastuBunrui { get; set; }

        /// <summary>
        /// 提出係数マスタ
        /// </summary>
        public UdtMstTeiKakeritsuB SelectTeiKakeristu { get; set; }

        /// <summary>
        /// 見積のマスタ値
        /// </summary>
        private E010_MitsumoriPanel mitsumoriDataList { get; set; }

        /// <summary>
        /// 検索語句
        /// </summary>
        private string searchMojiInput { get; set; }

        /// <summary>
        /// モード
        /// </summary>
        private SELECTMODE selectMode { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mitsumoriData"></param>
        /// <param name="mode"></param>
        public E014_011_MeisaiShosaiSelect(E010_MitsumoriPanel mitsumoriData, SELECTMODE mode)
        {
            // InitializeComponent creates the named grids, buttons and text box that every handler
            // uses. The mode and panel are only stored here and are first read in setWindowText,
            // KWindow_Loaded and the click handlers.
            this.InitializeComponent();

            this.selectMode = mode;
            this.mitsumoriDataList = mitsumoriData;
        }
        #endregion

        #region オーバーライド 
        /// <summary>
        /// ウィンドウのテキスト制御
        /// </summary>
        public override void setWindowText()
        {
            // Only the title depends on the mode. For TEISHUTSUKAKERITSU the title is produced by
            // CaptionChangeUtility.CaptionChange from the resource string, in the same way as the
            // tCode and tMeisho headers below.
            switch (this.selectMode)
            {
                case SELECTMODE.MEISHOBUNRUI:
                    this.Title = Resource.Display.WIN_E014_011_MEISHO_BUNRUI;
                    break;
                case SELECTMODE.CHOTATSUBUNRUI:
                    this.Title = Resource.Display.WIN_E014_011_CHOTATSU_BUNRUI;
                    break;
                case SELECTMODE.TEISHUTSUKAKERITSU:
                    this.Title = CaptionChangeUtility.CaptionChange(8650,
                                                                    0, 
                                                                    Resource.Display.WIN_E014_011_TEISHUTSU_KAKERITSU);
                    break;
            }
            this.searchMoji.Content = Resource.Display.TXT_SEARCH_STR;
            this.meishoSearch.Content = Resource.Display.BTN_SEARCH;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;

            // Column headers for all three grids are set whatever the mode, so each grid is
            // labelled even though only one of them is shown on load.
            this.mCode.Header = Resource.Display.TXT_MEISHO_BUNRUI_CODE;
            this.mMeisho.Header = Resource.Display.TXT_MEISHO_BUNRUI;

            this.cCode.Header = Resource.Display.TXT_CLASSIFICATION_CODE;
            this.cMeisho.Header = Resource.Display.TXT_CLASSIFICATION;

            this.tCode.Header = CaptionChangeUtility.CaptionChange(8650,
                                                                   1,
                                                                   Resource.Display.TXT_SUBMIT_RATIO_CODE);
            this.tMeisho.Header = CaptionChangeUtility.CaptionChange(8650,
                                                                     0,
                                                                     Resource.Display.TXT_SUBMIT_RATIO);
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Each mode shows one grid and collapses the other two. The search and OK handlers
            // switch on the same mode, so they act on the grid the user sees. The handler is async
            // but awaits nothing, and each list is bound directly from data the panel already
            // holds.
            switch (this.selectMode)
            {
                case SELECTMODE.MEISHOBUNRUI:
                    this.meishoBunruiDisp.Visibility = Visibility.Visible;
                    this.chotatsuBunruiDisp.Visibility = Visibility.Collapsed;
                    this.teishutsuKakeritsuDisp.Visibility = Visibility.Collapsed;

                    this.meishoBunruiDisp.ItemsSource = this.mitsumoriDataList.MitsumoriInitData.MeishoBunruiList;
                    break;
                case SELECTMODE.CHOTATSUBUNRUI:
                    this.meishoBunruiDisp.Visibility = Visibility.Collapsed;
                    this.chotatsuBunruiDisp.Visibility = Visibility.Visible;
                    this.teishutsuKakeritsuDisp.Visibility = Visibility.Collapsed;

                    this.chotatsuBunruiDisp.ItemsSource = this.mitsumoriDataList.MitsumoriInitData.ChotatsuBunruiList;
                    break;
                case SELECTMODE.TEISHUTSUKAKERITSU:
                    this.meishoBunruiDisp.Visibility = Visibility.Collapsed;
                    this.chotatsuBunruiDisp.Visibility = Visibility.Collapsed;
                    this.teishutsuKakeritsuDisp.Visibility = Visibility.Visible;

                    // Unlike the other two modes, this list is taken from BukenInitData rather
                    // than MitsumoriInitData.
                    this.teishutsuKakeritsuDisp.ItemsSource = this.mitsumoriDataList.BukenInitData.TeiKakeritsuList;
                    break;
            }
        }

        /// <summary>
        /// 詳細明細区分検索
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void meishoSearch_Click(object sender, RoutedEventArgs e)
        {
            // An empty search box shows an information message and leaves the grid and its active
            // cell untouched. Otherwise the visible grid for the current mode is searched with the
            // raw text, which is not trimmed.
            if(!string.IsNullOrEmpty(this.searchInput.Text))
            {
                switch (this.selectMode)
                {
                    case SELECTMODE.MEISHOBUNRUI:
                        this.searchSpread(this.meishoBunruiDisp, this.searchInput.Text);
                        break;
                    case SELECTMODE.CHOTATSUBUNRUI:
                        this.searchSpread(this.chotatsuBunruiDisp, this.searchInput.Text);
                        break;
                    case SELECTMODE.TEISHUTSUKAKERITSU:
                        this.searchSpread(this.teishutsuKakeritsuDisp, this.searchInput.Text);
                        break;
                }
            }
            else
            {
                MessageBox.Show(Resource.Message.IE014_001,
                    Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 詳細明細区分マスタ/エンターで検索
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void searchMoji_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the search button handler and then moves focus back to the text box,
            // because a hit in searchSpread focuses the grid. With focus back in the box, pressing
            // Enter again continues from the new active cell to the next match.
            if (e.Key == Key.Return)
            {
                meishoSearch_Click(this.meishoSearch, new RoutedEventArgs());
                this.searchInput.Focus();
            }
        }

        /// <summary>
        /// 選択確定押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Each branch first assigns a fresh empty object to its Select property and replaces
            // it with the grid's selected row only when one exists. With no selection the dialog
            // stays open and the property holds that empty object.
            switch(this.selectMode)
            {
                case SELECTMODE.MEISHOBUNRUI:
                    this.SelectMeishoBunrui = new UdtMstMeishoBunrui();
                    if (this.meishoBunruiDisp.SelectedItem != null)
                    {
                        this.SelectMeishoBunrui = (UdtMstMeishoBunrui)this.meishoBunruiDisp.SelectedItem;
                        // DialogResult true is the caller's signal to read the Select property.
                        // The cast assumes the grid's items are of the same type as the list bound
                        // to it on load.
                        this.DialogResult = true;
                        this.Close();
                    }
                    break;
                case SELECTMODE.CHOTATSUBUNRUI:
                    this.SelectChotastuBunrui = new UdtMstChotatsuBunrui();
                    if (this.chotatsuBunruiDisp.SelectedItem != null)
                    {
                        this.SelectChotastuBunrui = (UdtMstChotatsuBunrui)this.chotatsuBunruiDisp.SelectedItem;
                        this.DialogResult = true;
                        this.Close();
                    }
                    break;
                case SELECTMODE.TEISHUTSUKAKERITSU:
                    this.SelectTeiKakeristu = new UdtMstTeiKakeritsuB();
                    if (this.teishutsuKakeritsuDisp.SelectedItem != null)
                    {
                        this.SelectTeiKakeristu = (UdtMstTeiKakeritsuB)this.teishutsuKakeritsuDisp.SelectedItem;
                        this.DialogResult = true;
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// 詳細明細区分マスタ選択解除押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // A false result lets the caller tell that the user backed out. A Select property may
            // still hold an empty object left by an earlier OK press made without a selection.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 詳細明細区分マスタ検索行ダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void selectData_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Returns the selected row when the grid is double-clicked and closes the
            // dialog with a true result. Nothing happens when no row is selected.
            if (this.meishoBunruiDisp.SelectedItem == null)
            {
                return;
            }
            // Gives the same result as OK in MEISHOBUNRUI mode, but without checking the mode:
            // this handler reads only meishoBunruiDisp.
            this.SelectMeishoBunrui = new UdtMstMeishoBunrui();
            this.SelectMeishoBunrui = (UdtMstMeishoBunrui)this.meishoBunruiDisp.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 調達区分マスタ検索行ダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void chotatsuBunruiDisp_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Mirrors the CHOTATSUBUNRUI branch of ok_Click for a double-click on that grid.
            // Without a selected row the click is ignored and the dialog stays open.
            if (this.chotatsuBunruiDisp.SelectedItem == null)
            {
                return;
            }
            this.SelectChotastuBunrui = new UdtMstChotatsuBunrui();
            this.SelectChotastuBunrui = (UdtMstChotatsuBunrui)this.chotatsuBunruiDisp.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 提出係数マスタ検索行ダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void teishutsuKakeritsuDisp_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Mirrors the TEISHUTSUKAKERITSU branch of ok_Click for a double-click on its grid; a
            // click with no selected row is ignored.
            if (this.teishutsuKakeritsuDisp.SelectedItem == null)
            {
                return;
            }
            this.SelectTeiKakeristu = new UdtMstTeiKakeritsuB();
            this.SelectTeiKakeristu = (UdtMstTeiKakeritsuB)this.teishutsuKakeritsuDisp.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }
        #endregion

        #region 非同期通信 
        /// <summary>
        /// 詳細明細区分マスタ情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstMeishoBunrui>> getMeishoBunrui()
        {
            // All three fetch methods send the named service request through the shared
            // EsHttpClient instance and parse the returned status string into that service's
            // status enum. A status of ERROR_NO_DATA, or a null response body, shows the
            // master-error dialog, closes this window and returns null, so callers must handle
            // null. Enum.Parse throws when the status string cannot be parsed into that enum.
            var httpClient = EsHttpClient.Instance;
            // HTTP通信
            var response = await httpClient.SendRequestAsync(this, "K0A0_MstMeishoBunrui.svc/GetMstMeishoBunruiList");
            var status = ServiceUtility.GetStatus(response);
            if (((ServiceStatusConstant.K0A0_GET_MEISHOBUNRUI_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISHOBUNRUI_LIST), status)) == ServiceStatusConstant.K0A0_GET_MEISHOBUNRUI_LIST.ERROR_NO_DATA || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeishoBunrui>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return null;
            }

            // Any other status with a non-null body returns the deserialized list as is.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeishoBunrui>>(response);
        }

        /// <summary>
        /// 調達区分マスタ情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstChotatsuBunrui>> getChotatsuBunrui()
        {
            var httpClient = EsHttpClient.Instance;
            // HTTP通信
            var response = await httpClient.SendRequestAsync(this, "K0A0_MstChotatsuBunrui.svc/GetChotatsuBunruiList");
            var status = ServiceUtility.GetStatus(response);
            if (((ServiceStatusConstant.K0A0_GET_CHOTATSUBUNRUI_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_CHOTATSUBUNRUI_LIST), status)) == ServiceStatusConstant.K0A0_GET_CHOTATSUBUNRUI_LIST.ERROR_NO_DATA || ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(response);
        }

        /// <summary>
        /// 提出係数マスタ情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstTeiKakeritsuB>> getTeishutsuKakeritsu()
        {
            var httpClient = EsHttpClient.Instance;
            // HTTP通信
            var response = await httpClient.SendRequestAsync(this, "K0A0_MstTeiKakeritsu.svc/GetTeiKakeritsuList");
            var status = ServiceUtility.GetStatus(response);
            if (((ServiceStatusConstant.K0A0_GET_TEIKAKERITSU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_TEIKAKERITSU_LIST), status)) == ServiceStatusConstant.K0A0_GET_TEIKAKERITSU_LIST.ERROR_NO_DATA || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsuB>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsuB>>(response);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 検索入力値とスプレッドの値が一致したらそこにカーソルを移動する
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="searchInput">検索語句</param>
        private void searchSpread(GC_CLIENT_CUSTOM.KSpreadGrid spread, string searchInput)
        {
            // Searches cell by cell in row-major order, starting just after the active cell and
            // wrapping around, so repeated searches step through successive matches. For example,
            // with 5 rows, 3 columns and active cell (2,1): the first pass skips (2,0) and (2,1),
            // checks (2,2) and then all of rows 3 and 4. The second pass checks rows 0 and 1, then
            // (2,0) and (2,1), so the active cell itself is tested last.
            var activeRow = spread.ActiveRowIndex;
            var activeColumn = spread.ActiveColumnIndex;
            for (int i = activeRow; i < spread.RowCount; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    if (i == activeRow && j <= activeColumn)
                    {
                        continue;
                    }

                    // Matching is a case-sensitive ordinal substring test on each cell value's
                    // ToString, and cells whose value is null are skipped. The first hit becomes
                    // the active cell, the grid takes focus, and the method returns without
                    // checking further cells.
                    if (spread.Cells[i, j].Value != null && spread.Cells[i, j].Value.ToString().Contains(searchInput))
                    {
                        spread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(i, j);
                        spread.Focus();
                        return;
                    }
                }
            }

            for (int i = 0; i <= activeRow; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    // In the wrap-around pass the active row is scanned only up to and including
                    // the active column, because the rest of that row was covered by the first
                    // pass.
                    if (i == activeRow && j > activeColumn)
                    {
                        break;
                    }

                    // Uses the same match rule as the first pass, so a cell found here is the
                    // first match after the active cell once the search has wrapped to the top.
                    if (spread.Cells[i, j].Value != null && spread.Cells[i, j].Value.ToString().Contains(searchInput))
                    {
                        spread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(i, j);
                        spread.Focus();
                        return;
                    }
                }
            }

            // Reached only when neither pass finds a match; the active cell stays where it was and
            // the grid does not take focus.
            MessageBox.Show(Resource.Message.IE014_002,
                    Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
        }
        #endregion
    }
}
