/*
 * Sets up a master-maintenance window that shows UdtMstBuzaiKaiso records as a TreeView
 * (masterTree) beside a spread grid (masterSpread), and lets tree nodes be moved by dragging one
 * node onto another. The constructor builds the tree item style with two-way bindings and
 * drag-and-drop handlers. It also hides inherited buttons and spread menu entries, adds register,
 * delete, rename and edit menu items, hooks the spread events, and leaves the window disabled. A
 * drag runs in three steps: a mouse press stores the pressed item and its position, a later move
 * past DRAG_MIN_DISTANCE starts DoDragDrop, and the drop target checks the move with chkDtragDrop
 * and isParent before passing both nodes to dropTreeNode. lastTreeViewItem and
 * lastLeftMouseButtonDownPoint carry state from the press to the move.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Application = System.Windows.Application;
using Binding = System.Windows.Data.Binding;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材改装一覧登録メンテナンス画面
    /// </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        #region define

        /// <summary>
        /// Joins two property names into a nested binding path, as done for the tree item text
        /// where the name from vmTree.Tree and the name from buzaiTree.BUZAI_KAISO_NM become one
        /// dotted path.
        /// </summary>
        private const string PERIOD = ".";
        /// <summary>カラム数</summary>
        private const int COLUMN_COUNT = 12;
        /// <summary>インデックス先頭</summary>
        private const int INDEX_FIRST = 0;
        /// <summary>選択行を表すインデックス</summary>
        private const int COLUMN_INDEX_ROW_SELECT = -1;
        /// <summary>シートカウンタ</summary>
        private const int SHEET_COUNT = 2;
        /// <summary>テキスト長さ</summary>
        private const int LENGTH_TEXT = 1024;

        #endregion


        #region 項目メンバ

        /// <summary>
        /// 品番カラムのインデックス
        /// </summary>
        private int COLUMN_INDEX_TEKIYO;

        /// <summary>
        /// ツリーに紐付けるデータ
        /// </summary>

        private IList<UdtMstBuzaiKaiso> treeData
        {
            get;
            set;
        }



        /// <summary>
        /// ツリー構造
        /// </summary>
        private VmTree<UdtMstBuzaiKaiso> tree
        {
            get;
            set;
        }

        /// <summary>
        /// ツリー選択ノード
        /// </summary>
        private VmTree<UdtMstBuzaiKaiso> selectedNode
        {
            // Gives null while tree is still null, even if the TreeView already has a selection;
            // the as cast also gives null when the selected item is not a
            // VmTree<UdtMstBuzaiKaiso>.
            get
            {
                if (this.tree == null)
                {
                    return null;
                }

                return this.masterTree.SelectedItem as VmTree<UdtMstBuzaiKaiso>;
            }
        }

        /// <summary>
        /// 品名の文字サイズ
        /// </summary>
        private int LENGTH_MEISHO_CD;
        /// <summary>
        /// 適用の文字サイズ
        /// </summary>
        private int LENGTH_TEKIYO_CD;

        /// <summary>
        /// ツリー更新有りの場合、true
        /// </summary>
        public bool updateFlgForTree
        {
            get;
            set;
        }

        /// <summary>
        /// スプレッド更新有りの場合、true
        /// </summary>
        public bool updateFlgForSpread
        {
            get;
            set;
        }

        /// <summary>
        /// スプレッド抽出条件
        /// 仮の部材改装NOとして「−1」を使う
        /// </summary>
        private int? kariBuzaiKaisoNo
        {
            get;
            set;
        }

        /// <summary>
        /// MstBuzaiKaisoDetailデータ
        /// </summary>
        private IEnumerable<UdtMstBuzaiKaisoDetail> mstBuzaiKaisoDetailList
        {
            get;
            set;
        }
        /// <summary>
        /// スプレッドバインディング用のMstBuzaiKaisoDetailデータ
        /// </summary>
        private ObservableCollection<UdtMstBuzaiKaisoDetail> bindingBuzaiKaisoDetailList
        {
            get;
            set;
        }
        /// <summary>
        /// DELETEするMstBuzaiKaisoDetailデータ
        /// </summary>
        private IEnumerable<UdtMstBuzaiKaisoDetail> deleteBuzaiKaisoDetailList
        {
            get;
            set;
        }
        /// <summary>
        /// 抽出条件として使う部材NO
        /// 仮の部材改装NOのため「-1」を使う
        /// </summary>
        private int? kariBuzaiNo
        {
            get;
            set;
        }

        /// <summary>
        /// 品名リスト
        /// </summary>
        private ComboBoxCellType meishoCellType
        {
            get;
            set;
        }

        /// <summary>
        /// 対象リスト
        /// </summary>
        private ComboBoxCellType tekiyoCellType
        {
            get;
            set;
        }

        /// <summary>
        /// 部材名
        /// </summary>
        private IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList
        {
            get;
            set;
        }

        /// <summary>
        /// 品番
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> buzaiTekiyoList
        {
            get;
            set;
        }

        /// <summary>
        /// 最後に左クリックされたツリービューアイテム
        /// </summary>
        private TreeViewItem lastTreeViewItem
        {
            // Set by the mouse-press handler and compared with the sender in tvi_MouseMove, so a
            // drag can only start from the item that was pressed.
            get;
            set;
        }

        /// <summary>
        /// 最後に左クリックされた位置
        /// </summary>
        private Point lastLeftMouseButtonDownPoint
        {
            // Stored relative to masterTree, the same reference tvi_MouseMove uses, so the two
            // points can be subtracted directly.
            get;
            set;
        }

        /// <summary>
        /// 参照部材プロパティ
        /// </summary>
        private K0E0_031_BuzaiMasterMaintenance buzaiMasterMaintenance
        {
            get;
            set;
        }

        /// <summary>
        /// ドラッグ＆ドロップ開始する距離のしきい値（距離を超えると始まる）
        /// </summary>
        private double DRAG_MIN_DISTANCE;

        #endregion


        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        public K0E0_030_BuzaiKaisoMasterMaintenance(WindowMode mode) : base(null, mode, true)
        {
            // コンポーネント初期化
            InitializeComponent();

            // 保存ダイアログに表示されるファイル名
            this.savediag.FileName = MstFiles.FILE_MST_BUZAI_KAISO;

            // タイトル
            Title = MstDisplay.WIN_K0E0_030;

            // 不要なボタン（マスタコピー、マスタ切取、マスタ貼付（上書）、マスタ貼付（挿入））を非表示にする
            this.copy.Visibility = Visibility.Collapsed;
            this.cut.Visibility = Visibility.Collapsed;
            this.pasteUpdate.Visibility = Visibility.Collapsed;
            this.pasteInsert.Visibility = Visibility.Collapsed;

            // スプレッド右クリックのコンテキストメニューの不要項目（マスタカット、マスタコピー、貼り付け（挿入）、貼り付け（更新））を非表示化
            MenuItem menu1 = this.masterSpread.ContextMenu.Items[0] as MenuItem;
            // Indexes 0 to 3 are hidden here, before the Edit item is inserted at index 0 further
            // down; doing the insert first would shift these indexes and hide Edit instead.
            menu1.Visibility = Visibility.Collapsed;
            MenuItem menu2 = this.masterSpread.ContextMenu.Items[1] as MenuItem;
            menu2.Visibility = Visibility.Collapsed;
            MenuItem menu3 = this.masterSpread.ContextMenu.Items[2] as MenuItem;
            menu3.Visibility = Visibility.Collapsed;
            MenuItem menu4 = this.masterSpread.ContextMenu.Items[3] as MenuItem;
            menu4.Visibility = Visibility.Collapsed;


            // MstBuzaiKaiso情報を初期化とユーザー画面用に変更
            this.masterSpread.PreviewKeyDown -= new KeyEventHandler(masterSpread_PreviewKeyDown);
            // buzaiTree and vmTree appear only inside lambdas that GetPropertyName turns into
            // property names for the bindings below; bindings resolve by name at runtime, so the
            // bound VmTree<UdtMstBuzaiKaiso> items only need properties of the same names.
            UdtReadBuzaiTreeRet buzaiTree = new UdtReadBuzaiTreeRet();
            VmTree<UdtReadBuzaiTreeRet> vmTree = new VmTree<UdtReadBuzaiTreeRet>(buzaiTree);
            Style tvs = new Style(typeof(TreeViewItem));
            // Two-way bindings let expanding or selecting an item in the UI write back to its
            // node, and let code that sets IsExpanded or IsSelected on a node update the TreeView.
            tvs.Setters.Add(new Setter
            {
                Property = System.Windows.Controls.TreeViewItem.IsExpandedProperty,
                Value = new Binding(CommonUtility.GetPropertyName(() => vmTree.IsExpanded))
                { Mode = BindingMode.TwoWay }
            });
            tvs.Setters.Add(new Setter
            {
                Property = System.Windows.Controls.TreeViewItem.IsSelectedProperty,
                Value = new Binding(CommonUtility.GetPropertyName(() => vmTree.IsSelected))
                { Mode = BindingMode.TwoWay }
            });
            // Every item accepts drops so tvi_Drop runs on any node; whether the move is allowed
            // is decided later by chkDtragDrop.
            tvs.Setters.Add(new Setter
            {
                Property = TreeViewItem.AllowDropProperty,
                Value = true
            });

            // TVアイテムスタイルのイベント：マウスを左ボタンを押した場合
            tvs.Setters.Add(new EventSetter
            {
                Event = TreeViewItem.PreviewMouseDownEvent,
                Handler = new MouseButtonEventHandler(this.tvi_PreviewMouseLeftButtonDown)
            });

            // TVアイテムスタイルのイベント：マウス移動のイベント
            tvs.Setters.Add(new EventSetter
            {
                Event = TreeViewItem.MouseMoveEvent,
                Handler = new MouseEventHandler(this.tvi_MouseMove)
            });

            // TVアイテムスタイルのイベント：Item落とし（Drop）のイベント
            tvs.Setters.Add(new EventSetter
            {
                Event = TreeViewItem.DropEvent,
                Handler = new DragEventHandler(this.tvi_Drop)
            });

            // The handlers are attached through the item container style, so generated items get
            // them without per-item code.
            this.masterTree.ItemContainerStyle = tvs;

            // Each item shows its node's BUZAI_KAISO_NM, reached through the node's Tree property
            // via the dotted path built with PERIOD.
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            string path = CommonUtility.GetPropertyName(() => vmTree.Tree)
                + PERIOD + CommonUtility.GetPropertyName(() => buzaiTree.BUZAI_KAISO_NM);
            fef.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding(path));

            // Children is used as ItemsSource, so the template repeats for every level of VmTree
            // nodes.
            HierarchicalDataTemplate hdtMaster = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding(CommonUtility.GetPropertyName(() => vmTree.Children)),
                VisualTree = fef
            };

            this.masterTree.ItemTemplate = hdtMaster;

            // MstBuzaiKaiso情報を初期化とユーザー画面用に変更
            // ContextMenu
            MenuItem regist = new MenuItem();
            // Register, delete and rename are inserted at 0, 1 and 2, placing them in that order
            // above the entries the tree menu already has.
            regist.Header = Display.BTN_REGIST;
            regist.Click += new RoutedEventHandler(this.newButton_Click);
            this.masterTree.ContextMenu.Items.Insert(0, regist);

            MenuItem delete = new MenuItem();
            delete.Header = Display.BTN_DELETE;
            delete.Click += new RoutedEventHandler(this.delButton_Click);
            this.masterTree.ContextMenu.Items.Insert(1, delete);

            MenuItem changeName = new MenuItem();
            changeName.Header = Display.BTN_RENAME;
            changeName.Click += new RoutedEventHandler(this.nameChangeButton_Click);
            this.masterTree.ContextMenu.Items.Insert(2, changeName);

            // スプレッドの行をドラッグ＆ドロップモードを行間移動モードに
            this.masterSpread.RowDragMode = DragMode.ReorderRows;
            // ドラッグ＆ドロップで、セル単位のドラッグ&ドロップを不可
            this.masterSpread.CanUserDragCell = false;
            // Whole-row selection goes with ReorderRows, so a drag in the spread moves entire rows
            // rather than cells.
            this.masterSpread.SelectionUnit = SelectionUnit.Row;
            // 部材改装スプレッドの初期化
            this.masterSpread.RowCount = BRATEFEN._00_Const.CommonNumeric.NUM_0;

            // スプレッドのコンテキストメニューの編集ボタン
            MenuItem edit = new MenuItem();
            // Inserted at 0 after items 0 to 3 were hidden above, so it becomes the first visible
            // spread menu entry.
            edit.Header = Display.BTN_EDIT;
            edit.Click += new RoutedEventHandler(this.editButton_Click);
            this.masterSpread.ContextMenu.Items.Insert(0, edit);

            // MstBuzaiKaiso情報を初期化とユーザー画面用に変更ここまで

            // スプレッド編集終了
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);
            // スプレッド複数行編集-行挿入
            this.masterSpread.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(this.masterSpread_RowCollectionChanged);
            // スプレッドを参照部材を表示する
            this.masterSpread.MouseDoubleClick += new MouseButtonEventHandler(this.masterSpread_MouseDoubleClick);


            // ウインドクローズイベントの追加
            this.Closing += new System.ComponentModel.CancelEventHandler(K0E0_030_BuzaiKaisoMasterMaintenance_Closing);

            // Mainメニュー遷移時/Login画面からの起動時用
            // メインメニュー以外から遷移しても使用不可（起動の場合:false,遷移による起動の場合：true）
            this.IsEnabled = false;
        }

        #endregion


        #region ツリー（TreeView）処理

        /// <summary>
        /// ツリービューアイテムのプレビューマウスの左（PreviewMouseLeftButtonDown）のイベントハンドラー
        /// </summary>
        /// <param name="sender">対象ツリー（TreeView）アイテム</param>
        /// <param name="e">イベント</param>
        private void tvi_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 以下の場合は、マウスの左ボタンのイベント無効化（処理しない）
            // 参照と削除、失効の場合
            if (myMode != WindowMode.WRITE)
            {
                // The handler is attached to PreviewMouseDownEvent, so it runs for any button.
                // Outside WRITE mode the press is marked handled and lastTreeViewItem is not
                // updated, so this press cannot lead to a drag.
                e.Handled = true;
                return;
            }

            // ドラッグ＆ドロップ用のMouseDown情報を保存
            // ツリービューアイテム情報 
            this.lastTreeViewItem = (TreeViewItem)sender;
            // 最後にマウスの左ボタンがクリックした場合、マスタリビューの位置
            this.lastLeftMouseButtonDownPoint = e.GetPosition(this.masterTree);
        }

        /// <summary>
        /// ツリービューアイテムのマウス移動（MouseMove）のイベントハンドラー
        /// </summary>
        /// <param name="sender">ツリー（TreeView）アイテム</param>
        /// <param name="e">イベント</param>
        private void tvi_MouseMove(object sender, MouseEventArgs e)
        {
            // ドラッグ＆ドロップ処理
            // マウスの左ボタンが押下されていない場合、ドラッグ＆ドロップモードではない
            // イベント処理を終了
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                // Without the left button held this is a plain move, not a drag, so it returns
                // without marking the event handled.
                return;
            }

            // 選択しているツリービューアールアイテム情報
            TreeViewItem selectedTreeViewItem = (TreeViewItem)sender;
            // マウスのボタンを最後に押下されたツリービューアイテム情報と、現在選択しているツリービューアイテム情報が一致していない場合、
            // イベントを無効化
            if (this.lastTreeViewItem != selectedTreeViewItem)
            {
                // PreviewMouseDown tunnels from the outermost item inward, so the last stored item
                // is the innermost one pressed. MouseMove then bubbles outward, and ancestor items
                // fail this check and stop here; moving over a different item with the button held
                // also stops here.
                e.Handled = true;
                return;
            }

            // ツリービューアイテムに紐付けしたノード情報
            VmTree<UdtMstBuzaiKaiso> selectedTree = (VmTree<UdtMstBuzaiKaiso>)selectedTreeViewItem.DataContext;

            // ツリービューアイテムに紐付けたノード情報の部材改装NOがNULLの場合（1階層目のノード）
            // イベントを無効化
            if (!selectedTree.Tree.BUZAI_KAISO_NO.HasValue)
            {
                // Root-level nodes have no BUZAI_KAISO_NO and cannot be dragged; chkDtragDrop
                // refuses them as drop targets in the same way.
                e.Handled = true;
                return;
            }

            // 現在マウスカーソルのツリービューの位置
            Point position = e.GetPosition(this.masterTree);

            // 最後にマウスの左ボタンが押下された位置からの移動距離がしきい値以下の場合、
            // ドラッグ＆ドロップ処理を行わなく、イベントが処理を終了にする
            if (Math.Abs(position.X - this.lastLeftMouseButtonDownPoint.X) <= DRAG_MIN_DISTANCE
                && Math.Abs(position.Y - this.lastLeftMouseButtonDownPoint.Y) <= DRAG_MIN_DISTANCE)
            {
                // A drag starts only once the pointer moves more than DRAG_MIN_DISTANCE on at
                // least one axis. For example, with a threshold of 4 and a press at (10,10), a
                // move to (13,13) stops here, but a move to (13,15) goes on because Y changed by
                // 5.
                e.Handled = true;
                return;
            }

            // ツリービューアイテムをドラッグ＆ドロップの通知し、ドラッグ＆ドロップ処理を行う
            DragDrop.DoDragDrop(this.masterTree, selectedTreeViewItem, DragDropEffects.Move);
        }

        /// <summary>
        /// ツリー（TreeView）アイテムのIDrop（Drop）処理イベント
        /// </summary>
        /// <param name="sender">ドロップ先ツリー（TreeView）アイテムイベント</param>
        /// <param name="e">イベント</param>
        private void tvi_Drop(object sender, DragEventArgs e)
        {
            // ドラッグ＆ドロップのエフェクトタイプがMoveではない場合、処理しない
            if (e.Effects != DragDropEffects.Move)
            {
                return;
            }

            // Marking the drop handled keeps ancestor items from running this handler again for
            // the same drop. Setting Effects to None is the value DoDragDrop hands back to
            // tvi_MouseMove, which does not read it.
            e.Handled = true;
            e.Effects = DragDropEffects.None;

            // イベントの送り元のツリー（TreeView）アイテムを取得
            TreeViewItem dragTvi = e.Data.GetData(typeof(TreeViewItem)) as TreeViewItem;

            // ツリー（TreeView）アイテムに紐付ける情報を取得
            VmTree<UdtMstBuzaiKaiso> srcNode = (VmTree<UdtMstBuzaiKaiso>)dragTvi.DataContext;

            // イベントの受け取り元のツリー（TreeView）アイテムを取得
            TreeViewItem dropTvi = sender as TreeViewItem;
            // ツリー（TreeView）アイテムに紐付ける情報を取得
            VmTree<UdtMstBuzaiKaiso> dstNode = (VmTree<UdtMstBuzaiKaiso>)dropTvi.DataContext;

            // ノード間の移動可能かどうかを判定
            if (!chkDtragDrop(
                srcNode, // 送り元ノード
                dstNode // 受け取り元ノード
                ))
            {
                // A refused move returns without changing any node.
                return;
            }

            // ノードの入れ替え
            dropTreeNode(
                srcNode, // 送り元ノード
                dstNode // 受け取り元ノード
                );
        }

        /// <summary>
        /// ノード間の移動可否の判定
        /// </summary>
        /// <param name="srcNode">送り元ノード</param>
        /// <param name="dstNode">受け取り元ノード</param>
        /// <returns>移動できる場合は、trueを戻し、それ以外の場合、falseを戻す</returns>
        private bool chkDtragDrop(
            VmTree<UdtMstBuzaiKaiso> srcNode,
            VmTree<UdtMstBuzaiKaiso> dstNode
            )
        {
            // 送り先と送り元が同じ場合、ノード入れ替えできない
            if (srcNode == dstNode)
            {
                // Dropping a node on itself is refused.
                return false;
            }

            // 送られ先のノードの部材改装NOがNullの場合（1階層目の場合）、送ることはっできない
            if (!dstNode.Tree.BUZAI_KAISO_NO.HasValue)
            {
                // Root-level nodes, which have no BUZAI_KAISO_NO, cannot receive a node.
                return false;
            }

            // 送られ先のノードが送り元ノードの子孫に該当した場合、falseを戻す
            if (isParent(srcNode, dstNode))
            {
                // Dropping a node anywhere inside its own subtree would make it its own ancestor,
                // so any descendant of the dragged node is refused, not just its direct children.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 送り元のノードが、送り先のノードの親に該当するかどうか
        /// </summary>
        /// <param name="target">送り元ノード</param>
        /// <param name="child">送り先ノード</param>
        /// <returns>送り元のノードが、送り先のノードの親に該当するかどうかの判定結果（TRUE：該当する、FALSE：該当しない）</returns>
        private bool isParent(
            VmTree<UdtMstBuzaiKaiso> target,
            VmTree<UdtMstBuzaiKaiso> child
            )
        {
            // A node with null Children is a leaf and cannot be an ancestor, so the search falls
            // through to false.
            if (target.Children != null)
            {
                foreach (VmTree<UdtMstBuzaiKaiso> c in target.Children)
                {
                    // Each direct child is compared with == against the node being searched for.
                    if (c == child)
                    {
                        return true;
                    }

                    // The search goes depth-first through the whole subtree. For example, with A
                    // above B above C, isParent(A, C) finds that B is not C, then calls
                    // isParent(B, C), where C matches and true is passed back up.
                    if (isParent(c, child))
                    {
                        return true;
                    }
                }
            }

            // The node was not found anywhere below target.
            return false;
        }
        #endregion
    }
}
