/*
 * Defines and edits the grid of part-hierarchy detail rows in this master maintenance window.
 * GetMasterData reads the masters, then builds the hierarchy tree. Next, shiborikomiMstData puts
 * the selected tree node's rows into the grid as a deep copy, bindingBuzaiKaisoDetailList, so grid
 * edits stay in the copy. Each row placed in that list here gets a PropertyChanged handler that
 * marks it "U" and raises updateMasterFlg and updateFlgForSpread. Undo and redo swap in another
 * list and attach the handler again. Row insertion adds rows with an "I" code, a temporary part
 * number and the selected node's hierarchy number.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Windows;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_030_BuzaiKaisoマスタメンテナンス
    /// </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region スプレッド項目の初期化
        /// <summary>
        /// スプレッド項目を定義する
        /// </summary>
        public override void settingSpreadField()
        {
            // n is the running column index, so the order of the blocks below fixes the order of
            // the six columns.
            int n = 0;
            // These three instances are used only inside the property-name lambdas; their values
            // are never read here.
            UdtMstBuzaiKaisoDetail buzaiKaisoDetail = new UdtMstBuzaiKaisoDetail();
            UdtMstBuzaiMeisho mstBuzaiMeisho = new UdtMstBuzaiMeisho();
            UdtMstBuzaiTekiyoInf mstBuzaiTekiyo = new UdtMstBuzaiTekiyoInf();

            // 部材番号行
            masterSpread.ColumnCount = 6;
            // Columns[n] is indexed only after ColumnCount is set to 6; a seventh block would need
            // a larger count.
            masterSpread.Columns[n].Header = Resource.MstDisplay.TXT_BUZAI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[n].HorizontalAlignment = CellHorizontalAlignment.Right;
            var buzaiNoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.BUZAI_NO)) };
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = buzaiNoBinding };
            masterSpread.Columns[n].Width = 120;
            masterSpread.Columns[n].Locked = true;
            n++;

            // 部材階層番号行
            var buzaiKaisoNoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.BUZAI_KAISO_NO)) };
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = buzaiKaisoNoBinding };
            masterSpread.Columns[n].Locked = true;
            masterSpread.Columns[n].IsVisible = false;
            n++;

            // 明称行
            masterSpread.Columns[n].Header = Resource.Display.TXT_MEISHO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            // The name combo is kept in the meishoCellType field rather than a local. It shows
            // MOTO_NM while the cell stores MEISHO_CD, and AllowDropDownOpen is false, so the
            // column only displays the name.
            meishoCellType = new ComboBoxCellType();
            meishoCellType.ContentPath = CommonUtility.GetPropertyName(() => mstBuzaiMeisho.MOTO_NM);
            meishoCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => mstBuzaiMeisho.MEISHO_CD);
            meishoCellType.AllowDropDownOpen = false;
            meishoCellType.DropDownButtonVisibility = CellButtonVisibility.Visible;
            masterSpread.Columns[n].CellType = meishoCellType;
            var meishoCdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.MEISHO_CD)) };
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = meishoCdBinding };
            masterSpread.Columns[n].Width = 120;
            masterSpread.Columns[n].Locked = true;
            n++;

            // 摘要
            masterSpread.Columns[n].Header = Resource.Display.TXT_TEKIYO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            // Built the same way as the name combo: it shows MOTO_TEKIYO_NM and stores TEKIYO_CD.
            var tekiyoCellType = new ComboBoxCellType();
            tekiyoCellType.ContentPath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.MOTO_TEKIYO_NM);
            tekiyoCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.TEKIYO_CD);
            tekiyoCellType.AllowDropDownOpen = false;
            tekiyoCellType.DropDownButtonVisibility = CellButtonVisibility.Visible;
            var tekiyoCdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.TEKIYO_CD)) };
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = tekiyoCdBinding };
            masterSpread.Columns[n].Width = 120;
            masterSpread.Columns[n].Locked = true;
            n++;

            // 表示順
            var dispNoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.DISP_NO)) };
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = dispNoBinding };
            masterSpread.Columns[n].Locked = true;
            masterSpread.Columns[n].IsVisible = false;
            n++;
            // 更新区分
            var updateFlgBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => buzaiKaisoDetail.UPDATE_CD)) };
            // UPDATE_CD is bound in a hidden column and, unlike the other columns, is not locked.
            masterSpread.Columns[n].DataField = new BindingDataField { Binding = updateFlgBinding };
            masterSpread.Columns[n].IsVisible = false;
            n++;
        }
        #endregion

        #region 退避処理
        /// <summary>
        /// 親画面から引き渡された子画面用のデータを取得する
        /// </summary>
        public override async void GetMasterData()
        {
            // The tree must be loaded and built before filtering, because shiborikomiMstData reads
            // the selected node that the tree sets up. The detail rows it filters, the applications
            // and the names the grid shows are read first, as afterImportFile reads them.
            if (!await getMstBuzaiKaisoDetail() || !await SearchBaseDataAsync() || !await getMstBuzaiMeisho())
            {
                // Any read that returns false stops here; the short-circuit || skips every read
                // after the failing one.
                return;
            }
            // getMasterMainteTree reads and builds the tree and lays it out, so the root node
            // maikingTree selects is the tree's SelectedItem (selectedNode) before the filter.
            if (!await getMasterMainteTree())
            {
                return;
            }
            shiborikomiMstData();
            // The constructor leaves the window disabled until its masters are read.
            this.IsEnabled = true;
        }


        /// <summary>
        ///  ツリー生成
        /// </summary>
        public override void maikingTree()
        {
            // 部材階層が未登録でもツリーの表示を行う
            var treeNode = new VmTree<UdtMstBuzaiKaiso>(new UdtMstBuzaiKaiso())
            {
                Tree =
                {
                    BUZAI_KAISO_NO = null,
                    BUZAI_KAISO_NM = Resource.Display.TXT_ALL
                },
                IsSelected = true
            };
            
            // The root's key is null, so setTreeViewItem first takes the rows whose
            // BUZAI_OYA_KAISO_NO is null, the top level. The root "All" node is shown even when no
            // hierarchy rows exist.
            setTreeViewItem(treeNode);
            // tree is a hidden wrapper. Only its Children, the single root, are bound to
            // masterTree, while the expand and collapse buttons start from the wrapper itself.
            tree = new VmTree<UdtMstBuzaiKaiso>(new UdtMstBuzaiKaiso());
            tree.Children = new ObservableCollection<VmTree<UdtMstBuzaiKaiso>> { treeNode };
            masterTree.ItemsSource = tree.Children;

        }

        /// <summary>
        ///  ツリー下層生成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtMstBuzaiKaiso> node)
        {
            // 並び変えされた後の部材階層マスタ情報
            IEnumerable<UdtMstBuzaiKaiso> orderedTreeData = treeData
                .Where(row => row.BUZAI_OYA_KAISO_NO == node.Tree.BUZAI_KAISO_NO && row.UPDATE_CD != "D")
                .OrderBy(row => row.DISP_NO).ToArray();

            // Each call builds a fresh list, so a node with no child rows ends up with an empty
            // Children collection.
            ObservableCollection<VmTree<UdtMstBuzaiKaiso>> vmTreeList = new ObservableCollection<VmTree<UdtMstBuzaiKaiso>>();

            // Rows marked "D" are left out, and siblings follow DISP_NO. For example, B(parent
            // null, DISP_NO 1), A(parent null, DISP_NO 2) and C(parent B) give root → B → C, then
            // root → A.
            foreach (UdtMstBuzaiKaiso kaiso in orderedTreeData)
            {
                VmTree<UdtMstBuzaiKaiso> vmTree = new VmTree<UdtMstBuzaiKaiso>(kaiso);

                // 選択ノードを設定
                if (selectedNode != null && kaiso.BUZAI_KAISO_NO == selectedNode.Tree.BUZAI_KAISO_NO)
                {
                    // The node with the same hierarchy number as selectedNode is marked, so the
                    // previous selection survives a rebuild of the tree.
                    vmTree.IsSelected = true;
                }

                vmTreeList.Add(vmTree);

                // 下層があるかチェック
                setTreeViewItem(vmTree);
            }
            node.Children = vmTreeList;
        }
        /// <summary>
        ///  各マスタ情報Spread内部要素の設定
        /// </summary>
        public override void shiborikomiMstData()
        {
            // 選択ノードの部材階層明細のディープコピーを作成
            var selectedMstBuzaiKaisoDetailList =
                (from buzaiKaisoDetail in mstBuzaiKaisoDetailList
                 where buzaiKaisoDetail.BUZAI_KAISO_NO == selectedNode.Tree.BUZAI_KAISO_NO
                 orderby buzaiKaisoDetail.DISP_NO
                 select buzaiKaisoDetail);

            // With the root selected, its key is null, so the grid gets only detail rows whose
            // BUZAI_KAISO_NO is null.
            bindingBuzaiKaisoDetailList = new ObservableCollection<UdtMstBuzaiKaisoDetail>(CommonUtility.DeepCopy(selectedMstBuzaiKaisoDetailList));

            // バインド、ポジション設定
            masterSpread.ItemsSource = bindingBuzaiKaisoDetailList;
            // Setting ItemsSource first matters, because setTekiyoCombo below walks
            // masterSpread.RowCount.
            masterSpread.ActiveCellPosition = TOP_LEFT_CELL;

            // 変更フラグ初期化
            updateMasterFlg = false;
            // Both flags are reset because a freshly loaded copy holds no unsaved edits.
            updateFlgForSpread = false;

            foreach (UdtMstBuzaiKaisoDetail bindingBuzaiKaisoDetail in bindingBuzaiKaisoDetailList)
            {
                // プロパティ変更イベント追加（保存フラグをTrueにする）
                bindingBuzaiKaisoDetail.PropertyChanged += new PropertyChangedEventHandler(buzaiKaisoDetail_PropertyChanged);
            }

            // Fills each row's tekiyo combo from that row's MEISHO_CD.
            setTekiyoCombo();
        }

        /// <summary>
        /// プロパティ変更時に更新区分と保存フラグを設定する
        /// </summary>
        private void buzaiKaisoDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reached for any property of a row that carries this handler.
            UdtMstBuzaiKaisoDetail changedBuzaikaisoDetail = sender as UdtMstBuzaiKaisoDetail;
            // Changes to UPDATE_CD itself are ignored, so assigning "U" below does not count as a
            // user edit.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaikaisoDetail.UPDATE_CD))
            {
                // New rows keep "I" so they are still saved as inserts after later edits; any
                // other code, including empty, becomes "U".
                if (changedBuzaikaisoDetail.UPDATE_CD != "I")
                {
                    changedBuzaikaisoDetail.UPDATE_CD = "U";
                }

                // A new edit makes the redo history invalid, so it is cleared and both redo
                // buttons are disabled before the save flags are set.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
                updateFlgForSpread = true;
            }
        }

        /// <summary>
        /// 摘要のコンボボックスの中身を作成
        /// </summary>
        private void setTekiyoCombo()
        {
            var mstBuzaiTekiyo = new UdtMstBuzaiTekiyoInf();
            string contentPath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.MOTO_TEKIYO_NM);
            string selectedValuePath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.TEKIYO_CD);
            // Stops one short of RowCount, so the grid's last row gets no combo. Row i reads the
            // list item at the same index, so grid rows and list items must stay in the same
            // order.
            for (int i = 0; i < masterSpread.RowCount - 1; i++)
            {
                string meishoCD = bindingBuzaiKaisoDetailList[i].MEISHO_CD;
                setTekiyoComboOneLine(meishoCD, i, contentPath, selectedValuePath);
            }
        }

        /// <summary>
        /// 部材階層ツリー等を元に戻す
        /// </summary>        
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Passing the hidden wrapper built in maikingTree as the start node reaches the
            // displayed root through its Children.
            tree.ChangeTreeExpanded(tree, false);
        }
        /// <summary>
        /// 部材階層ツリー等を全て開く
        /// </summary>        
        /// <param name="sender">イベント発生元オブジェクトの参照</param>
        /// <param name="e">イベントパラメータ</param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            tree.ChangeTreeExpanded(tree, true);
        }

        /// <summary>
        ///  Spread内部絞込ボタン押下
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// 復元リストに登録する
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current list object is pushed as-is. RedoMasterData also calls this to save the
            // current state before it pops a redo entry.
            MyUndoPush(this.bindingBuzaiKaisoDetailList);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack nothing changes, not even the redo stack.
            if (UndoList.Count > 0)
            {
                //現在の値をRedoに移動する
                MyRedoPush(bindingBuzaiKaisoDetailList);
                // The cast requires every undo entry to be an ObservableCollection of detail rows,
                // as MakingUndoList pushes.
                this.bindingBuzaiKaisoDetailList = (ObservableCollection<UdtMstBuzaiKaisoDetail>)MyUndoPop();
                
                // The handler is attached to the restored rows so that further edits mark them and
                // raise the save flags again.
                foreach (UdtMstBuzaiKaisoDetail bindingBuzaiKaisoDetail in bindingBuzaiKaisoDetailList)
                {
                    // プロパティ変更イベント追加（保存フラグをTrueにする）
                    bindingBuzaiKaisoDetail.PropertyChanged += new PropertyChangedEventHandler(buzaiKaisoDetail_PropertyChanged);
                }

                // 現在位置を取得する
                var nowPosition = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = bindingBuzaiKaisoDetailList;
                // The active cell is kept only if its row still exists. For example, with the
                // active row at 5 and three restored rows, 3 > 5 fails and the cursor moves to the
                // top-left cell.
                if (masterSpread.RowCount > nowPosition.Row)
                {
                    masterSpread.ActiveCellPosition = nowPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }

                if (UndoList.Count == 0)
                {
                    // Once the undo stack is empty, both undo buttons are disabled.
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;

                    // Undoのボタンを連打した対策用
                    if (!undoFlg)
                    {
                        // 一覧で更新状態がない場合は保存ボタンを非活性にする為、必要
                        updateMasterFlg = false;
                        updateFlgForSpread = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // The current list is saved for undo before the redo entry replaces it.
                MakingUndoList();
                bindingBuzaiKaisoDetailList = (ObservableCollection<UdtMstBuzaiKaisoDetail>)MyRedoPop();
                foreach (UdtMstBuzaiKaisoDetail bindingBuzaiKaisoDetail in bindingBuzaiKaisoDetailList)
                {
                    // プロパティ変更イベント追加（保存フラグをTrueにする）
                    bindingBuzaiKaisoDetail.PropertyChanged += new PropertyChangedEventHandler(buzaiKaisoDetail_PropertyChanged);
                }
                // 現在位置を取得する
                var nowPosition = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = bindingBuzaiKaisoDetailList;
                if (masterSpread.RowCount > nowPosition.Row)
                {
                    masterSpread.ActiveCellPosition = nowPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }

                // Redo controls are disabled only when the stack runs dry; the undo controls are
                // not touched here.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                foreach (UdtMstBuzaiKaisoDetail bindingBuzaiKaisoDetail in bindingBuzaiKaisoDetailList)
                { 
                    // プロパティ変更イベント追加（保存フラグをTrueにする）
                    bindingBuzaiKaisoDetail.PropertyChanged += new PropertyChangedEventHandler(buzaiKaisoDetail_PropertyChanged);

                    // Any row with a non-empty UPDATE_CD sets both flags. Rows with a null or
                    // empty code never clear flags that are already set.
                    if (!String.IsNullOrEmpty(bindingBuzaiKaisoDetail.UPDATE_CD))
                    {
                        updateMasterFlg = true;
                        updateFlgForSpread = true;
                    }
                }
            }
        }

        /// <summary>
        /// 行を追加する
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // SelectedRanges[0] is read directly, so at least one range must be selected; it is
            // then compared with each range to tell the first range apart.
            CellRange selectedRange = masterSpread.SelectedRanges[0];
            foreach (var selectedRange2 in masterSpread.SelectedRanges)
            {
                // 行が新規追加行だった場合最終行に追加する
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // When the active row is the grid's new-entry row, RowCount blank rows are
                    // appended at the end. The break then skips all other ranges.
                    for (int i = 0; i < selectedRange2.RowCount; i++)
                    {
                        var newBuzaiKaiso = new UdtMstBuzaiKaisoDetail();
                        bindingBuzaiKaisoDetailList.Add(initNewBuzaiKaisoDetail(newBuzaiKaiso));
                    }
                    break;
                }

                CellRange nowPosition;
                // 選択位置と本来想定される場合で移動先を変更
                if (selectedRange2 == selectedRange)
                {
                    // The first range reselects its own starting row. Later ranges reselect the
                    // row after their starting row.
                    nowPosition = new CellRange(selectedRange2.Row, -1, 1, 1);
                }
                else
                {
                    nowPosition = new CellRange(selectedRange2.Row + 1, -1, 1, 1);
                }

                //現在位置を再設定する
                masterSpread.Select(nowPosition, SelectionType.Add);

                // 行数分行う
                for (int i = 0; i < selectedRange2.RowCount; i++)
                {
                    // 選択データ行に行追加
                    var index = bindingBuzaiKaisoDetailList.IndexOf((UdtMstBuzaiKaisoDetail)masterSpread.SelectedItem);
                    // Each pass looks up the selected item's current index and inserts before it.
                    // IndexOf returns -1 when the item is not in the list, and Insert rejects that
                    // index.
                    var newBuzaiKaiso = new UdtMstBuzaiKaisoDetail();
                    bindingBuzaiKaisoDetailList.Insert(index, initNewBuzaiKaisoDetail(newBuzaiKaiso));
                }
            }
            // 表示順の再設定
            setBuzaiKaisoDetailDispNo();
            
            // 行が追加されているので更新ありで保存ボタンを活性化
            updateMasterFlg = true;
            // Both flags are set here because initNewBuzaiKaisoDetail fills each new row before
            // its handler is attached, so the handler does not raise them.
            updateFlgForSpread = true;
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // After the base deletion the display order is renumbered, as it is after insertion.
            base.DeleteRowMasterSpread();
            // 表示順の再設定
            setBuzaiKaisoDetailDispNo();
        }

        /// <summary>
        /// 新規部材階層明細行情報初期化処理
        /// </summary>
        /// <param name="newBuzaiKaisoDetail">新規部材階層明細行情報</param>
        /// <returns>UdtMstBuzaiKaisoDetail</returns>
        private UdtMstBuzaiKaisoDetail initNewBuzaiKaisoDetail(UdtMstBuzaiKaisoDetail newBuzaiKaisoDetail)
        {
            // These assignments run before the handler is attached at the end, so they don't clear
            // the redo list or set the save flags.
            newBuzaiKaisoDetail.UPDATE_CD = "I";
            // kariBuzaiNo is used and then incremented, so each new row gets a distinct temporary
            // number. Starting at 7, two added rows get 7 and 8.
            newBuzaiKaisoDetail.BUZAI_NO = kariBuzaiNo;
            // スプレッド再構築 用
            kariBuzaiNo++;
            // The row joins the selected node, the same key shiborikomiMstData filters on.
            newBuzaiKaisoDetail.BUZAI_KAISO_NO = selectedNode.Tree.BUZAI_KAISO_NO;

            //プロパティ変更イベント追加
            newBuzaiKaisoDetail.PropertyChanged += new PropertyChangedEventHandler(buzaiKaisoDetail_PropertyChanged);
            // The same instance the caller passed in is returned, now filled in and subscribed.
            return newBuzaiKaisoDetail;
        }
        #endregion
    }
}
