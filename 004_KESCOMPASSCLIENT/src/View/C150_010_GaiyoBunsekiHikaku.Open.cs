/*
 * Sets up the comparison window and handles its search-side buttons. The constructor stores the
 * project tree top, the graph flag and the selected data, creates the view model and calls
 * loadScreenState, and only then builds the controls. After that it sizes the selected-buken grid,
 * sets DataContext and binds the delete and move commands. The graph flag decides which of the two
 * result grids is shown. Double-clicking a search result appends that buken to SelectedBukenList,
 * and addOutPutBuken then adds its columns. Preview checks that at least one graph row is checked,
 * asks which items to output, and then calls output.
 */
using System.Linq;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較: 案件物件一覧から開くときの引数
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        /// <summary>案件物件ツリーの最上位</summary>
        private VmTree<UdtProjectInf> topNode;

        /// <summary>true のとき粗利グラフを出力する (false は概要分析比較)</summary>
        private bool printGraphFlg;

        /// <summary>粗利グラフを出す物件 (概要分析比較では null)</summary>
        private UdtIOProjectBukenInf_List selectData;

        /// <summary>
        /// 案件物件一覧から開く
        /// </summary>
        /// <param name="topNode">案件物件ツリーの最上位</param>
        /// <param name="printGraphFlg">true のとき粗利グラフを出力する</param>
        /// <param name="selectData">粗利グラフを出す物件</param>
        public C150_010_GaiyoBunsekiHikaku(VmTree<UdtProjectInf> topNode, bool printGraphFlg, UdtIOProjectBukenInf_List selectData)
        {
            this.topNode = topNode;
            this.printGraphFlg = printGraphFlg;
            this.selectData = selectData;
            this.viewModel = new VmGaiyoBunsekiHikaku();
            this.loadScreenState();
            InitializeComponent();
            // The grid gets a fixed 11 body rows and a 3-row column header; only columns vary,
            // because addOutPutBuken adds them per buken.
            this.selectedBuken.RowCount = 11;
            this.selectedBuken.ColumnHeader.RowCount = 3;
            this.DataContext = this.viewModel;
            this.bindSelectedBukenCommands();
            // The two visibilities are always opposite, so exactly one result grid is shown for
            // the whole life of the window.
            this.graphSearchResult.Visibility = printGraphFlg ? Visibility.Visible : Visibility.Collapsed;
            this.searchResult.Visibility = printGraphFlg ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// プレビュー: チェックした物件のグラフを、出力する項目を選んでから Excel で表示します
        /// </summary>
        private async void preview_Click(object sender, RoutedEventArgs e)
        {
            // If no graph row is checked, the method returns without opening the dialog and
            // without any message.
            if (!this.viewModel.OutputGraphData.Any(x => x.BUKEN_CHACK))
            {
                return;
            }
            C170_010_SelectGraphKomoku dlg = new C170_010_SelectGraphKomoku();
            dlg.Owner = this;
            if (dlg.ShowDialog() == true)
            {
                // Preview passes true as the second argument to output; outPutGraph passes false
                // there.
                await this.output(dlg.outputPattern, true, dlg.shumokuDenki, dlg.shumokuKikai, dlg.shumokuEisei, dlg.shumokuKucho);
            }
        }

        /// <summary>
        /// 検索結果の物件をダブルクリックで選択物件に加え、建物ヘッダに列を足します
        /// </summary>
        private void searchResult_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UdtIOProjectBukenInf buken = this.searchResult.SelectedItem as UdtIOProjectBukenInf;
            // Contains stops the same buken from being added twice, and a click that hits no item
            // gives null and is ignored.
            if (buken == null || this.viewModel.SelectedBukenList.Contains(buken))
            {
                return;
            }
            this.viewModel.SelectedBukenList.Add(buken);
            // Columns are not cleared first, so addOutPutBuken is expected to extend the header
            // for the newly appended buken only.
            this.addOutPutBuken();
        }

        /// <summary>
        /// クリア: 検索条件を空にします
        /// </summary>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // A new instance is assigned instead of resetting fields, so anything bound to
            // SearchConditions picks up empty conditions through the view model.
            this.viewModel.SearchConditions = new UdtSearchBukenPrm();
        }

        /// <summary>
        /// 閉じる: 詳細の検索条件を閉じます
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.detail.IsExpanded = false;
        }
    }
}
