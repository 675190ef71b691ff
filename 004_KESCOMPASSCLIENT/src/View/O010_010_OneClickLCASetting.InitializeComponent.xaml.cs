/*
 * Builds and runs the LCA setting window: InitializeComponent assembles the ribbon, the subject
 * tree and the eleven-column detail spread in code, creates vmLCA and makes it the DataContext.
 * The spread's rows come from vmLCA.MeisaiLCACollection, and the ribbon's copy, paste and clear
 * buttons pass the selected rows to vmLCA. A single detail window is created on first use, reused
 * afterwards and refreshed after paste or delete. InitializeComponent must run before the other
 * methods, since it creates vmLCA, Spread and the handlers they rely on. Closing the window resets
 * the panel's open flag and starts an unlock without awaiting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Threading.Tasks;

using Infragistics.Windows.Ribbon;

using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

using BRATEFEN;
using SYMETEC_COMMON_LIB;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;


using K_ESCOMPASS_CLIENT_USER;

using System.Collections.ObjectModel;
using System.Windows.Data;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// LCA個別設定
    /// </summary>
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        /// <summary>
        /// 集計部品色付配置
        /// </summary>
        private void SetShukeiRowColor()
        {
            // Row index kept in step with the loop, which relies on Spread showing
            // MeisaiLCACollection in the same order, as the ItemsSource binding provides.
            int i = 0;
            foreach (VmOneClickLCADisp lca in vmLCA.MeisaiLCACollection)
            {
                //集計部品処理
                if (lca.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO)
                {
                    Spread.Rows[i].Background = new SolidColorBrush(System.Windows.Media.Colors.YellowGreen);
                    // Starting at column 1, a span of 10 covers columns 1 through 10, which is
                    // every column after the check column among the eleven added in
                    // InitializeComponent.
                    Spread.Cells[i, 1].ColumnSpan = 10;
                    Spread.Cells[i, 1].Value = lca.Meisho;
                }
                i++;
            }
        }

        #region 部品連絡票の表示

        /// <summary>
        /// 部品連絡票作成
        /// </summary>
        private async Task<bool> showDetailWindow()
        {
            // Created only on the first call and reused afterwards, so its state carries over
            // between calls.
            if (detailWin == null) detailWin = new O010_020_OneClickLCASettingDetail(this._panel, this, this.vmLCA);
            // Any exception from BeforeDispDetail is swallowed and display continues; only an
            // explicit false result stops the method.
            try
            {
                // データソースビューへのバインディング
                if (!await detailWin.BeforeDispDetail()) return false;
            }
            catch (Exception)
            {

            }

            if (!detailWin.IsVisible)
            {
                detailWin.Owner = this;
                // The Closing handler is detached while the window is shown invisibly and attached
                // again once it is made visible.
                detailWin.Closing -= detailWin.KXamRibbonWindow_Closing;
                detailWin.Opacity = 0;
                detailWin.Show();
            }

            // すでに編集モードの場合抜ける
            if (!detailWin.IsEnabled) return false;

            // Restoring the handler and full opacity is queued on the detail window's dispatcher
            // after Show has run.
            await detailWin.Dispatcher.InvokeAsync(() =>
            {
                detailWin.Closing += detailWin.KXamRibbonWindow_Closing;
                detailWin.Opacity = 1;
            });

            // True means the detail window is visible, enabled and ready for editing.
            return true;
        }
        #endregion
        #region 科目部品（LCA）学習マスター
        #endregion

        /// <summary>
        /// ヘッダーダブルクリック
        /// 部品マスターから
        /// あいまい検索ですので、選択した科目の大類見つかったら（下位も含む）、その後見つかったツリーのノードで、一致値のノード探して、親ごと展開します
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool rowHeaderDoubleClickAction(Cell cell)
        {
            // No action when the current node has no child collection.
            if (CurrentNode.Children == null) return false;

            // Rows whose Tag is not a VmKamokubetsuShukeiView, including rows with no Tag, are
            // ignored.
            VmKamokubetsuShukeiView vmView = (Spread.Rows[cell.Position.Row].Tag as VmKamokubetsuShukeiView);
            if (vmView == null) return false;

            VmTree<UdtKamokubetsuMeisaiTreeRet> parentTree = TreeData.First();
            // Only the direct children of the first root node are searched, and both SHUMOKU_CD
            // and KAMOKU_CD must match; DefaultIfEmpty(null).First() yields null when nothing
            // matches.
            VmTree<UdtKamokubetsuMeisaiTreeRet> currentTree =
                parentTree.Children.Where(A => A.Tree.SHUMOKU_CD == vmView.ShumokuCode && A.Tree.KAMOKU_CD == vmView.KamokuCode)
                .DefaultIfEmpty(null).First();

            if (currentTree == null) return false;

            // The TwoWay IsSelected binding in the tree's item style passes this selection to the
            // matching TreeViewItem.
            currentTree.IsSelected = true;
            Tree.TreeNodeIntoView(currentTree);
            return true;
        }


        #region コピー・貼付・削除処理
        /// <summary>
        /// 選択行をコピー
        /// </summary>
        private void copySelectedItems()
        {
            // Every selected item is cast to VmOneClickLCADisp, so the spread must hold only that
            // row type.
            vmLCA.CopySelectedItems(Spread.SelectedItems.Cast<VmOneClickLCADisp>().ToArray());
        }

        /// <summary>
        /// コピー行を貼り付け
        /// </summary>
        private void pasteItems()
        {
            // Rows are pasted at the active row index.
            vmLCA.PasteItems(Spread.ActiveRowIndex);
            // The detail window's Atsu columns are recomputed only if it has already been created.
            if (detailWin != null) detailWin.SetAllAtsuColumns();
        }

        /// <summary>
        /// 選択行を削除
        /// </summary>
        private void clearSelectedItems()
        {
            // ToList takes a snapshot first, because deleting rows changes the selection that is
            // being enumerated.
            foreach (VmOneClickLCADisp lca in Spread.SelectedItems.Cast<VmOneClickLCADisp>().ToList())
            {
                vmLCA.DeleteLcaDetail(lca, true);
            }
            if (detailWin != null)
            {
                // If the deletion left the detail grid with no selected item, its top-left cell is
                // selected.
                if (detailWin.lcaSpread.SelectedItem == null) detailWin.lcaSpread.Select(new CellRange(0, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Addition);
                detailWin.SetAllAtsuColumns();
            }
        }
        #endregion

        #region 部品連絡票
        /// <summary>
        /// 部品連絡票
        /// </summary>
        public O010_020_OneClickLCASettingDetail detailWin { get; set; }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing (Window_Closing) and then Closed (KXamRibbonWindow_Closed).
            Close();
        }

        #endregion


        #region 工事停止の確認
        /// <summary>
        /// 閉じたあとに無条件に、工事停止解除を呼び出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Closed(object sender, EventArgs e)
        {
            _panel.IsOpendOneClickLCA = false;
            // The unlock task is discarded without awaiting it, so closing does not wait for it
            // and this method never sees its exceptions.
            _ = LcaHaitaUnLockAsync();
        }
        #endregion

        #region 画面レイアウト
        /// <summary>
        /// Created in InitializeComponent and set as the DataContext, so the spread's ItemsSource
        /// binding resolves against it.
        /// </summary>
        internal VmOneClickLCASetting vmLCA;
        internal KStatusBar statusBar;
        internal System.Windows.Controls.Primitives.StatusBarItem statusPath;
        internal RibbonTabItem editTab;
        internal RibbonGroup grpClose;
        internal ButtonTool close;
        internal ButtonTool save;
        internal RibbonGroup output;
        internal ButtonTool outputExcel;
        internal ButtonTool setTemplateExcel;
        internal RibbonGroup edit;
        internal ButtonTool copy;
        internal ButtonTool paste;
        internal ButtonTool buzaiClear;
        internal ButtonTool matchGakushuMaster;
        internal ButtonTool buzaiDetail;
        internal ButtonTool outputGakushuMst;
        internal ButtonTool inputGakushuMst;
        internal System.Windows.Controls.ColumnDefinition wsimuTree;
        internal KExpander simulationTreeHyoji;
        internal KLabel uchiwakeLabel;
        internal KTreeView kamokubetsuTree;
        internal KGridSplitter splitter;
        internal KSpreadGrid Spread;
        /// <summary>
        /// Columns are added to Spread in the declared order, from index 0 (lcaCheck) to index 10
        /// (tani); SetShukeiRowColor's span from column 1 depends on this count.
        /// </summary>
        internal GrapeCity.Windows.SpreadGrid.Column lcaCheck;
        internal GrapeCity.Windows.SpreadGrid.Column lcaBui;
        internal GrapeCity.Windows.SpreadGrid.Column lcaBuzai;
        internal GrapeCity.Windows.SpreadGrid.Column lca単位;
        internal GrapeCity.Windows.SpreadGrid.Column lcaAtsuChange;
        internal GrapeCity.Windows.SpreadGrid.Column lcaTaniKansanKeisu;
        internal GrapeCity.Windows.SpreadGrid.Column bui;
        internal GrapeCity.Windows.SpreadGrid.Column meisho;
        internal GrapeCity.Windows.SpreadGrid.Column kikaku;
        internal GrapeCity.Windows.SpreadGrid.Column suryo;
        internal GrapeCity.Windows.SpreadGrid.Column tani;

        /// <summary>
        /// 画面レイアウト作成
        /// </summary>
        public void InitializeComponent()
        {
            // ウィンドウイベント
            Closing += Window_Closing;
            PreviewKeyDown += Spread_KeyDown;
            Closed += KXamRibbonWindow_Closed;

            vmLCA = new VmOneClickLCASetting();
            DataContext = vmLCA;

            // ステータスバー
            statusBar = new KStatusBar();
            statusPath = new System.Windows.Controls.Primitives.StatusBarItem();
            statusBar.Items.Add(statusPath);

            // リボン
            close = new ButtonTool();
            close.Click += close_Click;
            save = new ButtonTool();
            save.Click += async (sender, e) => await saveData(MessageBoxButton.YesNo, true);
            grpClose = new RibbonGroup();
            grpClose.Items.Add(close);
            grpClose.Items.Add(save);

            outputExcel = new ButtonTool();
            outputExcel.Click += btnOutput_Click;
            setTemplateExcel = new ButtonTool();
            setTemplateExcel.Click += (sender, e) => setTemplate(true);
            output = new RibbonGroup();
            output.Items.Add(outputExcel);
            output.Items.Add(setTemplateExcel);

            copy = new ButtonTool();
            copy.Click += (sender, e) => copySelectedItems();
            paste = new ButtonTool();
            paste.Click += (sender, e) => pasteItems();
            buzaiClear = new ButtonTool();
            buzaiClear.Click += (sender, e) => clearSelectedItems();
            matchGakushuMaster = new ButtonTool();
            matchGakushuMaster.Click += btnLearningMaster_Click;
            buzaiDetail = new ButtonTool();
            buzaiDetail.Click += btnDetail_Click;
            outputGakushuMst = new ButtonTool();
            outputGakushuMst.Click += echoLcaGakushuMstData_Click;
            inputGakushuMst = new ButtonTool();
            inputGakushuMst.Click += importLcaGakushuMstData_Click;
            edit = new RibbonGroup();
            edit.Items.Add(copy);
            edit.Items.Add(paste);
            edit.Items.Add(buzaiClear);
            edit.Items.Add(matchGakushuMaster);
            edit.Items.Add(buzaiDetail);
            edit.Items.Add(outputGakushuMst);
            edit.Items.Add(inputGakushuMst);

            editTab = new RibbonTabItem();
            editTab.RibbonGroups.Add(grpClose);
            editTab.RibbonGroups.Add(output);
            editTab.RibbonGroups.Add(edit);

            XamRibbon ribbon = new XamRibbon();
            ribbon.Tabs.Add(editTab);

            // 科目ツリー
            Grid mainGrid = new Grid();
            wsimuTree = new System.Windows.Controls.ColumnDefinition();
            mainGrid.ColumnDefinitions.Add(wsimuTree);
            mainGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition());

            uchiwakeLabel = new KLabel();
            kamokubetsuTree = new KTreeView();
            // 科目ノード: 子は Children、名称は科目名。選択・展開は VmTree に結ぶ (コードが IsSelected/IsExpanded を設定する)
            var treeTemplate = new HierarchicalDataTemplate { ItemsSource = new Binding("Children") };
            treeTemplate.VisualTree = new FrameworkElementFactory(typeof(TextBlock));
            treeTemplate.VisualTree.SetBinding(TextBlock.TextProperty, new Binding("Tree.KAMOKU_NM"));
            kamokubetsuTree.ItemTemplate = treeTemplate;
            var nodeStyle = new Style(typeof(TreeViewItem));
            nodeStyle.Setters.Add(new Setter(TreeViewItem.IsSelectedProperty, new Binding("IsSelected") { Mode = BindingMode.TwoWay }));
            nodeStyle.Setters.Add(new Setter(TreeViewItem.IsExpandedProperty, new Binding("IsExpanded") { Mode = BindingMode.TwoWay }));
            kamokubetsuTree.ItemContainerStyle = nodeStyle;
            DockPanel treePanel = new DockPanel();
            DockPanel.SetDock(uchiwakeLabel, Dock.Top);
            treePanel.Children.Add(uchiwakeLabel);
            treePanel.Children.Add(kamokubetsuTree);

            simulationTreeHyoji = new KExpander();
            simulationTreeHyoji.Content = treePanel;
            Grid.SetColumn(simulationTreeHyoji, 0);
            mainGrid.Children.Add(simulationTreeHyoji);

            splitter = new KGridSplitter();
            Grid.SetColumn(splitter, 1);
            mainGrid.Children.Add(splitter);

            // 明細スプレッド
            Spread = new KSpreadGrid();
            Spread.SetBinding(GcSpreadGrid.ItemsSourceProperty, new Binding(nameof(VmOneClickLCASetting.MeisaiLCACollection)));
            Spread.PreviewMouseDoubleClick += RowHeaderDoubleClickAction;
            Spread.SelectionChanged += Spread_SelectionChanged;

            lcaCheck = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lcaCheck), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.LCA_TAISHO)) } };
            lcaBui = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lcaBui), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.LCA_BUI)) } };
            lcaBuzai = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lcaBuzai), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.LCA_BUZAI_NM)) } };
            lca単位 = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lca単位), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.DISP_LCA_TANI)) } };
            lcaAtsuChange = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lcaAtsuChange), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.LCA_ATSU_HENKO)) } };
            lcaTaniKansanKeisu = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(lcaTaniKansanKeisu), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.LCA_TANI_KANSAN_KEISU)) } };
            bui = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(bui), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.Bui)) } };
            meisho = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(meisho), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.Meisho)) } };
            kikaku = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(kikaku), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.Kikaku)) } };
            suryo = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(suryo), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.Suryo)) } };
            tani = new GrapeCity.Windows.SpreadGrid.Column { Name = nameof(tani), DataField = new BindingDataField { Binding = new Binding(nameof(VmOneClickLCADisp.Tani)) } };
            Spread.Columns.Add(lcaCheck);
            Spread.Columns.Add(lcaBui);
            Spread.Columns.Add(lcaBuzai);
            Spread.Columns.Add(lca単位);
            Spread.Columns.Add(lcaAtsuChange);
            Spread.Columns.Add(lcaTaniKansanKeisu);
            Spread.Columns.Add(bui);
            Spread.Columns.Add(meisho);
            Spread.Columns.Add(kikaku);
            Spread.Columns.Add(suryo);
            Spread.Columns.Add(tani);
            Grid.SetColumn(Spread, 2);
            mainGrid.Children.Add(Spread);

            RibbonWindowContentHost host = new RibbonWindowContentHost();
            host.Ribbon = ribbon;
            host.StatusBar = statusBar;
            host.Content = mainGrid;
            Content = host;
        }
        #endregion
    }
}
