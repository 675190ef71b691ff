/*
 * Base for master windows with a tree beside the grid. The constructor builds a tree area with
 * expand-all and collapse-all buttons, places it in the left column of the base grid, and binds
 * node selection and expansion two-way. A subclass fetches tree data, builds the tree and filters
 * the spread. getMasterMainteTree runs fetch then build while selection changes are ignored; a
 * later user selection asks to save unsaved edits before filtering. ComboChengeFlg tracks whether
 * the combo and tree match the sedaiList value they were loaded for.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 積算マスタ(ツリー付き)のマスタ共通クラス(E000系)
    /// 左にマスタメンテツリー、右に画面本体のspreadを置き、ツリーで選択した条件でspreadを絞り込む
    /// </summary>
    public abstract class E0E0_000_BaseE_MasterMaintenance : E0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 名称の最大長(取込時のチェック)
        /// </summary>
        public const int EDIT_WIDTH = 1024;

        #region プロパティ
        /// <summary>
        /// マスタメンテツリー
        /// (基底のコンストラクタが呼ぶsettingSpreadFieldでテンプレートをセットするため、先に生成しておく)
        /// </summary>
        public KTreeView masterTree { get; } = new KTreeView();

        /// <summary>
        /// コンボ(世代)変更フラグ
        /// 未取得か、取得後に世代が変わった間はtrue。GetMasterDataでコンボの選択肢とツリーを取り直す
        /// </summary>
        protected bool ComboChengeFlg
        {
            // True until a load is recorded, or when the selected value differs from the recorded
            // one; Equals handles null on either side. Example: loaded with value 3 and the user
            // picks 4, the flag reads true.
            get { return !this.comboLoaded || !Equals(this.loadedSedai, this.sedaiList.SelectedValue); }
            set
            {
                // Setting false records the current selection as loaded. Setting true makes every
                // read true until the next false is set.
                this.comboLoaded = !value;
                this.loadedSedai = this.sedaiList.SelectedValue;
            }
        }

        /// <summary>
        /// コンボとツリーを取得済みか
        /// </summary>
        private bool comboLoaded;

        /// <summary>
        /// ツリー構築中か
        /// </summary>
        private bool treeBuilding;

        /// <summary>
        /// コンボとツリーを取得した世代
        /// </summary>
        private object loadedSedai;
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_mstKey">マスタキー</param>
        /// <param name="_mode">画面モード</param>
        /// <param name="_bukenNo">物件No(物件マスタでない場合null)</param>
        protected E0E0_000_BaseE_MasterMaintenance(int? _mstKey, WindowMode _mode, int? _bukenNo)
            : base(_mstKey, _mode, _bukenNo)
        {
            // ツリーの選択・展開はノード(VmTree)のIsSelected/IsExpandedと連動させる
            Style treeItemStyle = new Style(typeof(TreeViewItem));
            // Two-way bindings let maikingTree select or expand items by setting node properties,
            // and user clicks write back to the nodes.
            treeItemStyle.Setters.Add(new Setter(TreeViewItem.IsSelectedProperty, new Binding("IsSelected") { Mode = BindingMode.TwoWay }));
            treeItemStyle.Setters.Add(new Setter(TreeViewItem.IsExpandedProperty, new Binding("IsExpanded") { Mode = BindingMode.TwoWay }));
            this.masterTree.ItemContainerStyle = treeItemStyle;
            this.masterTree.SelectedItemChanged += masterTree_SelectedItemChanged;
            // 基底の読込(GetMasterData)を省く画面は、開いたときに画面の表示処理で読み込んで絞り込む
            this.Loaded += (sender, e) =>
            {
                // DisplayMasterMainte runs before OnMasterMainteOpened; both do nothing unless a
                // subclass overrides them.
                if (this.isGetMstDataSkip)
                {
                    DisplayMasterMainte(true);
                    OnMasterMainteOpened();
                }
            };

            #region ツリー領域(すべて表示・すべて非表示ボタン＋ツリー)
            KStackPanel buttons = new KStackPanel() { Orientation = Orientation.Horizontal };
            KButton openButton = new KButton() { Content = Resource.Display.BTN_ALL_OPEN };
            openButton.Click += (sender, e) => masterTreeOpenClick(sender, e);
            KButton closeButton = new KButton() { Content = Resource.Display.BTN_ALL_CLOSE };
            closeButton.Click += (sender, e) => masterTreeCloseClick(sender, e);
            buttons.Children.Add(openButton);
            buttons.Children.Add(closeButton);

            // The button row is docked at the top, and the tree, added last, fills the rest of the
            // area.
            DockPanel treeArea = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Top);
            treeArea.Children.Add(buttons);
            treeArea.Children.Add(this.masterTree);
            #endregion

            // 基底が作ったグリッドの左列にツリー、右列にspreadを置く
            Grid kg = (Grid)this.contentArea.Content;
            // The left column is fixed at 250 wide for the tree; the right column takes the
            // remaining width. masterSpread is only moved to column 1, not added, so it must
            // already be a child of this grid.
            kg.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(250) });
            kg.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.SetColumn(treeArea, 0);
            kg.Children.Add(treeArea);
            Grid.SetColumn(this.masterSpread, 1);
        }

        /// <summary>
        /// コンストラクター(物件マスタでない場合)
        /// </summary>
        /// <param name="_mstKey">マスタキー</param>
        /// <param name="_mode">画面モード</param>
        protected E0E0_000_BaseE_MasterMaintenance(int? _mstKey, WindowMode _mode)
            : this(_mstKey, _mode, null)
        {
        }

        /// <summary>
        /// 世代リスト設定(未設定のときだけ取得して1件目を選択。取り直すと世代選択の処理が読込を繰り返すため)
        /// </summary>
        protected Task<bool> settingSedaiComboAsync()
        {
            // The combo is fetched only while it has no items. Once filled, a completed true is
            // returned without a request.
            return this.sedaiList.ItemsSource == null ? settingSedaiCombo() : Task.FromResult(true);
        }

        /// <summary>
        /// 世代リスト設定(指定の世代があればそれを選択)
        /// </summary>
        /// <param name="sedaiNo">選択する世代番号</param>
        protected async Task<bool> settingSedaiCombo(int? sedaiNo)
        {
            if (!await settingSedaiCombo())
            {
                return false;
            }
            // Selects the item whose SEDAI_NO matches, and keeps the current selection when none
            // does. Example: items 3, 4 and 5 with sedaiNo 5 select 5, while sedaiNo 9 keeps the
            // current one. ItemsSource must be an IEnumerable of UdtSedaiRet, or the cast throws.
            if (sedaiNo != null)
            {
                this.sedaiList.SelectedItem = ((System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiRet>)this.sedaiList.ItemsSource)
                    .FirstOrDefault(s => s.SEDAI_NO == sedaiNo) ?? this.sedaiList.SelectedItem;
            }
            return true;
        }

        #region マスタ固有
        /// <summary>
        /// マスタメンテ表示処理(基底の読込を省く画面を開いたとき)
        /// </summary>
        protected virtual void DisplayMasterMainte(bool Options)
        {
        }

        /// <summary>
        /// 画面表示時処理(基底の読込を省く画面を開いたとき)
        /// </summary>
        protected virtual void OnMasterMainteOpened()
        {
        }

        /// <summary>
        /// マスタメンテツリーのデータを取得
        /// </summary>
        /// <returns>取得できた場合true</returns>
        public abstract Task<bool> getTreeData();

        /// <summary>
        /// 取得したデータからツリーを構築
        /// </summary>
        public abstract void maikingTree();

        /// <summary>
        /// 選択されているツリーの条件でspreadを絞り込む
        /// </summary>
        public abstract void shiborikomiMstData();

        /// <summary>
        /// すべて表示クリック時、ツリーを開く
        /// </summary>
        public virtual void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            setTreeExpanded(this.masterTree, true);
        }

        /// <summary>
        /// すべて非表示クリック時、ツリーを閉じる
        /// </summary>
        public virtual void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            setTreeExpanded(this.masterTree, false);
        }
        #endregion

        /// <summary>
        /// マスタメンテツリーを取得して構築する
        /// </summary>
        /// <returns>構築できた場合true</returns>
        protected async Task<bool> getMasterMainteTree()
        {
            // When the fetch fails, nothing is built and treeBuilding is never set.
            if (!await getTreeData())
            {
                return false;
            }
            // 構築中の選択変更では絞り込まない(絞込みは呼出し元がデータを揃えてから行う)
            this.treeBuilding = true;
            // The finally block clears treeBuilding even if building throws, so later selection
            // changes are handled again.
            try
            {
                maikingTree();
                // 選択ノード(IsSelected)をSelectedItemへ反映させてから絞込みに進む
                this.masterTree.UpdateLayout();
            }
            finally
            {
                this.treeBuilding = false;
            }
            return true;
        }

        /// <summary>
        /// ツリー選択変更時、未保存の編集を確認してから絞り込む
        /// </summary>
        private async void masterTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A cleared selection, or one raised while the tree is being built, is ignored, so
            // building never triggers filtering.
            if (e.NewValue == null || this.treeBuilding)
            {
                return;
            }
            // Unsaved edits get a Yes/No/Cancel prompt. Yes saves first, No goes on to filter
            // without saving, and Cancel puts the old node back.
            if (updateMasterFlg == true)
            {
                switch (MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    case MessageBoxResult.Yes:
                        if (!await UpdateMasterData())
                        {
                            MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            // After a failed save the old node is reselected, so the tree keeps
                            // showing the node whose data is in the grid.
                            this.masterTree.SelectedCancel(e.OldValue);
                            return;
                        }
                        // 保存後は取り直したデータを新しいノードで絞り込む
                        GetMasterData();
                        refreshMasterFlg();
                        return;

                    case MessageBoxResult.No:
                        break;

                    case MessageBoxResult.Cancel:
                        this.masterTree.SelectedCancel(e.OldValue);
                        return;
                }
            }
            shiborikomiMstData();
            refreshMasterFlg();
        }

        /// <summary>
        /// 生成済みのツリーノードをすべて開く(閉じる)
        /// </summary>
        private static void setTreeExpanded(ItemsControl parent, bool flg)
        {
            // Only items whose containers already exist are reached; items without one are
            // skipped. UpdateLayout after expanding lets a node's children get containers before
            // the recursion looks them up.
            foreach (object item in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem treeItem)
                {
                    treeItem.IsExpanded = flg;
                    treeItem.UpdateLayout();
                    setTreeExpanded(treeItem, flg);
                }
            }
        }
    }
}
