/*
 * Narrows a grid of UdtMstKenTekiyo rows to the node picked in masterTree, limits each row's
 * column-1 combo box to the UdtMstKamoku entries whose SHUMOKU_CD matches that row, and switches
 * the window between a WRITE layout for editing and a REFERENCE layout for picking rows.
 * shiborikomiMstData stores selectedTree and rebuilds mstKenTekiyoEdit, and
 * shumokuKamokuShiborikomi then reads both, so it must run after them. The combo-selection and
 * row-edit handlers rerun that narrowing after edits. switch_Click flips myMode and setMode
 * applies it. In REFERENCE mode a double-click, the OK button or Enter passes the selection to the
 * caller chosen by dispKbn.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Input;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 【E046_010】摘要マスタメンテナンス画面
    /// </summary>
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタデータ表示をしぼりこむ
        /// </summary>
        public override void shiborikomiMstData()
        {
            // Precondition: a tree node must be selected, because selectedTree.Tree is read right
            // after this cast.
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem;
            masterTree.TreeNodeIntoView(selectedTree);
            masterTree.Focus();

            // The node's depth picks the case. With no SHUMOKU_CD every row is shown and both code
            // columns stay editable. With only SHUMOKU_CD the rows are filtered on it and column 0
            // is locked. With both codes the rows are filtered on both and columns 0 and 1 are
            // locked, so an edited row cannot be moved out of the node being shown.
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // 科目項目が選択されていない場合
                selectList = mstKenTekiyoList;
                // The grid is bound to the collection returned by CommonUtility.DeepCopy, not to
                // mstKenTekiyoList itself, and that collection is rebuilt on every call.
                mstKenTekiyoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenTekiyo>(mstKenTekiyoList));
                masterSpread.Columns[0].Locked = false;
                masterSpread.Columns[1].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // 科目項目が選択されている場合
                selectList = mstKenTekiyoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD).ToArray();
                mstKenTekiyoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenTekiyo>(selectList));
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = false;
            }
            else
            {
                // 科目細目が選択されている場合
                selectList = mstKenTekiyoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD).ToArray();
                mstKenTekiyoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenTekiyo>(selectList));
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = true;
            }

            // Each call builds new row objects, so the property-changed handler has to be attached
            // here each time to reach the rows now bound.
            foreach (UdtMstKenTekiyo tekiyo in mstKenTekiyoEdit)
            {
                tekiyo.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            }

            masterSpread.ItemsSource = mstKenTekiyoEdit;

            // 行がまわきなっている場合があるので
            var activeCell = masterSpread.ActiveCellPosition;

            // Keeps the previous active cell if it still falls inside the new row set. For
            // example, with the cursor on row 7 and a filter that leaves 5 rows, the test 5 > 7
            // fails and the cursor moves to (0,0). If no rows remain, the cursor is left unset.
            if (masterSpread.RowCount > activeCell.Row)
            {
                masterSpread.ActiveCellPosition = activeCell;
            }
            else
            {
                if (masterSpread.RowCount > 0)
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
            }

            // Runs last because it reads selectedTree and mstKenTekiyoEdit, both set above, to
            // assign the column-1 combo lists and the OK button state.
            shumokuKamokuShiborikomi();
        }

        /// <summary>
        /// 科目項目セレクトチェンジ
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection change that only removes an item has nothing to apply.
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // The as-cast tells which combo fired. A UdtMstShumoku item comes from the column-0
            // combo, and anything else is treated as a UdtMstKamoku from column 1.
            UdtMstShumoku selectShumoku = e.AddedItems[0] as UdtMstShumoku;

            // Existing rows are updated through their bound object. The new-row placeholder is
            // handled in the else branch instead, by rebuilding its cell type and committing.
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                if (selectShumoku != null)
                {
                    // 選択されているのが科目項目の場合
                    var UdtMstKenKensaku = (UdtMstKenTekiyo)masterSpread.SelectedItem;
                    UdtMstKenKensaku.SHUMOKU_CD = selectShumoku.SHUMOKU_CD;
                    // Clearing KAMOKU_CD stops the row from pairing the new SHUMOKU_CD with a
                    // KAMOKU_CD from the old one's list. Unlocking column 1 and rerunning the
                    // narrowing then gives the row the matching list.
                    UdtMstKenKensaku.KAMOKU_CD = null;

                    // 科目項目コンボが選択されている場合、科目コードチェック時科目項目の選択を不可
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;

                    //科目コードコンボ絞込み
                    shumokuKamokuShiborikomi();
                }
                else
                {
                    // 選択されているのが科目の場合
                    var UdtMstKamoku = e.AddedItems[0] as UdtMstKamoku;
                    // Stores the picked KAMOKU_CD on the object bound to the selected grid row.
                    var UdtMstKenKensaku = (UdtMstKenTekiyo)masterSpread.SelectedItem;
                    UdtMstKenKensaku.KAMOKU_CD = UdtMstKamoku.KAMOKU_CD;
                }
            }
            else
            {
                // On the new row only a column-0 pick does anything; a column-1 pick there is
                // ignored.
                if (selectShumoku != null)
                {
                    // 科目項目コンボが選択されている場合、科目コードチェック時科目項目の選択を不可
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;
                    
                    // 選択されているのが科目項目の場合
                    var kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectShumoku.SHUMOKU_CD).ToArray();
                    // This instance is used only inside the lambdas that give GetPropertyName the
                    // KAMOKU_NM and KAMOKU_CD property names.
                    var kamoku = new UdtMstKamoku();
                    var bind = new ComboBoxCellType();
                    bind.ItemsSource = kamokuList;
                    bind.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    bind.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    // The combo shows KAMOKU_NM, and its value mode is set to SelectedValue with
                    // KAMOKU_CD as the selected-value path.
                    bind.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread[masterSpread.NewRowIndex, 1].CellType = bind;
                    // Commits before shumokuKamokuShiborikomi, which reads row positions from
                    // mstKenTekiyoEdit and resets the new-row cell.
                    CommitMstData();

                    //科目コードコンボ絞込み
                    shumokuKamokuShiborikomi();

                    // Adds the 1x1 range at column 0 of the row just above NewRowIndex to the
                    // current selection.
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Add);
                }
            }

            // Runs for every handled pick, on existing rows and on the new row alike.
            shumokuCombo.UpdateProperties();
        }

        /// <summary>
        /// ツリー閉じるボタンのイベント
        /// </summary>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Collapses the tree; the display object is passed as its own argument.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー開くボタンのイベント
        /// </summary>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // Expands the tree, mirroring masterTreeCloseClick.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, true);
        }

        /// <summary>
        /// 科目項目科目コード一部しぼりこみ
        /// </summary>
        /// <remarks>
        /// ツリーから科目項目が指定されている場合は科目項目だけ、なければ科目項目コードにあった科目しちだけ表示。
        /// </remarks>
        private void shumokuKamokuShiborikomi()
        {
            var kamoku = new UdtMstKamoku();
            var displayMemberPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
            var selectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);

            // With no SHUMOKU_CD on the node, rows can carry different SHUMOKU_CD values, so each
            // row needs a list for its own code. With one code, every row shares the same list and
            // a single column-wide cell type is enough.
            if (string.IsNullOrEmpty(selectedTree.Tree.SHUMOKU_CD))
            {
                // 材質区分、材質コードでしぼりこみしたRowIndexを項目科目コードでグルーピングしてそれぞれにComboBoxCellTypeを適用
                var zairyoLookup = mstKenTekiyoEdit.Select((zairyo, index) => new { zairyo, index })
                                                   .ToLookup(x => x.zairyo.SHUMOKU_CD);

                // Each row is paired with its position in mstKenTekiyoEdit, which matches its grid
                // row because the grid is bound to that collection. The pairs are then grouped by
                // SHUMOKU_CD, and ToLookup also accepts a null key. For example, codes A,B,A at
                // rows 0,1,2 give the groups A->{0,2} and B->{1}.
                foreach (var shumokuGroup in zairyoLookup)
                {
                    // 各グループに対し、CellTypeを適用
                    IEnumerable<UdtMstKamoku> kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == shumokuGroup.Key).ToArray();
                    var bind = new ComboBoxCellType();
                    bind.ItemsSource = kamokuList;
                    bind.ContentPath = displayMemberPath;
                    bind.SelectedValuePath = selectedValuePath;

                    foreach (var ba in shumokuGroup)
                    {
                        // One ComboBoxCellType instance is shared by every row in the group.
                        masterSpread[ba.index, 1].CellType = bind;
                    }
                }

                // True only in WRITE mode, as set by setMode.
                if (masterSpread.CanUserAddRows)
                {
                    //『新規行』には科目をセットさせないために空のコンボボックスを適応させる
                    var tempBind = new ComboBoxCellType();
                    // The new row keeps a locked, empty combo in column 1 until a column-0 pick in
                    // masterSpread_ComboBoxCellSelectionChanged unlocks it and gives it the
                    // matching list.
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = tempBind;
                }
            }
            else
            {
                // 項目科目が選択されている場合は、科目コードを絞り込む
                var kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD).ToArray();
                var bind = new ComboBoxCellType();
                bind.ItemsSource = kamokuList;
                bind.ContentPath = displayMemberPath;
                bind.SelectedValuePath = selectedValuePath;
                // A single list for the node's SHUMOKU_CD is set on the whole column.
                masterSpread.Columns[1].CellType = bind;
            }

            // OK is enabled only when the grid has rows. The check is repeated here because this
            // method runs after each narrowing and each row edit.
            if (masterSpread.RowCount > 0)
            {
                refOk.IsEnabled = true;
            }
            else
            {
                refOk.IsEnabled = false;
            }

        }

        /// <summary>
        /// マスタスプレッドのRowEditEndedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータを格納するオブジェクト</param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Narrowing runs first to refresh the combo lists for the edited row's codes, and the
            // row is committed after it.
            shumokuKamokuShiborikomi();
            CommitMstData();
        }

        /// <summary>
        /// スイッチボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベントの引数</param>
        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between the two modes. Any other myMode value is left unchanged and setMode
            // reapplies it as is.
            switch (myMode)
            {
                case E000_BaseMasterMaintenance.WindowMode.WRITE:
                    myMode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                    break;

                case E000_BaseMasterMaintenance.WindowMode.REFERENCE:
                    myMode = E000_BaseMasterMaintenance.WindowMode.WRITE;
                    break;

                default:
                    break;
            }
            setMode();
        }

        /// <summary>
        /// 編集モード設定
        /// </summary>
        private void setMode()
        {
            // Both branches set the same group of properties with opposite values, so a change to
            // one mode normally needs its counterpart in the other.
            switch (myMode)
            {
                case E000_BaseMasterMaintenance.WindowMode.WRITE:
                    changeVisibility(Visibility.Visible);

                    // Double-click selection is switched off while editing. Removing a handler
                    // that was never added does nothing.
                    masterSpread.MouseDoubleClick -= masterSpread_MouseDoubleClick;

                    masterSpread.CanUserAddRows = true;
                    masterSpread.SelectionUnit = SelectionUnit.Cell;
                    masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;
                    HeaderRibbon.IsMinimized = false;
                    // WRITE uses a 1024x768 window with a 1:4 tree-to-grid width ratio; REFERENCE
                    // uses 530x700 with 3:4.
                    this.Height = 768;
                    this.Width = 1024;

                    //幅を調整
                    KGrid KGrid = ClientUtility.FindVisualChild<KGrid>(contentArea);
                    if (KGrid != null)
                    {
                        KGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                        KGrid.ColumnDefinitions[1].Width = new GridLength(4, GridUnitType.Star);
                        contentArea.Content = KGrid;
                    }

                    // Shows the two code columns and lets columns 2 and 3 be edited again.
                    masterSpread.Columns[0].IsVisible = true;
                    masterSpread.Columns[1].IsVisible = true;
                    masterSpread.Columns[2].Locked = false;
                    masterSpread.Columns[3].Locked = false;

                    masterSpread.Columns[2].Width = 100;
                    masterSpread.Columns[3].Width = 140;

                    //コンテキストメニュー設定
                    setMasterSpreadContextMenu();

                    break;

                case E000_BaseMasterMaintenance.WindowMode.REFERENCE:


                    changeVisibility(Visibility.Collapsed);

                    masterSpread.MouseDoubleClick += masterSpread_MouseDoubleClick;

                    masterSpread.CanUserAddRows = false;
                    masterSpread.SelectionUnit = SelectionUnit.Row;
                    // Several rows can be picked only when the caller is INPUT_MITSUMORI, whose
                    // setSelectInfo branch reads SelectedItems; the MST_TANKA branch reads only
                    // SelectedItem.
                    masterSpread.SelectionPolicy = dispKbn == DISP_KBN.INPUT_MITSUMORI ? SelectionPolicy.MultiRange : SelectionPolicy.Single;
                    HeaderRibbon.IsMinimized = true;

                    // Uses the same rule as shumokuKamokuShiborikomi: OK is enabled only when
                    // there are rows.
                    if (masterSpread.RowCount > 0)
                    {
                        refOk.IsEnabled = true;
                    }
                    else
                    {
                        refOk.IsEnabled = false;
                    }

                    this.Height = 700;
                    this.Width = 530;

                    //幅を調整
                    KGrid KGrid2 = ClientUtility.FindVisualChild<KGrid>(contentArea);
                    if (KGrid2 != null)
                    {
                        KGrid2.ColumnDefinitions[0].Width = new GridLength(3, GridUnitType.Star);
                        KGrid2.ColumnDefinitions[1].Width = new GridLength(4, GridUnitType.Star);
                        contentArea.Content = KGrid2;
                    }

                    // Hides the two code columns and locks the other two, so the grid is only for
                    // picking rows.
                    masterSpread.Columns[0].IsVisible = false;
                    masterSpread.Columns[1].IsVisible = false;
                    masterSpread.Columns[2].Locked = true;
                    masterSpread.Columns[3].Locked = true;

                    masterSpread.Columns[2].Width = 26;
                    masterSpread.Columns[3].Width = 215;

                    //コンテキストメニュー設定
                    setMasterSpreadContextMenu();

                    break;
            }

            CheckWindowMode();
        }

        /// <summary>
        /// 編集モード切り替え用の可視非可視切替え
        /// </summary>
        private void changeVisibility(Visibility vis)
        {
            save.Visibility = vis;
            quickAcToolbar.Visibility = vis;
            ribbonHelpArea.Visibility = vis;
            editing.Visibility = vis;
            importAndExport.Visibility = vis;
            footerAreaEdit.Visibility = vis;


            // footerAreaReference always takes the opposite state to the other elements. Any value
            // other than Visible or Collapsed leaves it unchanged.
            switch (vis)
            {
                case Visibility.Visible:
                    footerAreaReference.Visibility = Visibility.Collapsed;
                    break;

                case Visibility.Collapsed:
                    footerAreaReference.Visibility = Visibility.Visible;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// マスタスプレッドダブルクリック時のイベント
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベントの引数</param>
        private void masterSpread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks that SpreadUtility.checkSpreadArea accepts for this grid and
            // event return a selection.
            if (K_ESCOMPASS_CLIENT.Utility.SpreadUtility.checkSpreadArea(masterSpread, e))
            {
                setSelectInfo();
            }
        }

        /// <summary>
        /// 「OK」ボタン押下時
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベント引数</param>
        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
            setSelectInfo();
        }

        /// <summary>
        /// 途中計算画面からの摘要マスタ呼出し
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベント引数</param>
        public void masterSpread_PreviewKeyDown_Enter(object sender, KeyEventArgs e)
        {
            // Acts only in REFERENCE mode; in WRITE mode Enter keeps its normal grid behaviour.
            if (myMode == E000_BaseMasterMaintenance.WindowMode.REFERENCE && e.Key == Key.Return)
            {
                setSelectInfo();
                // After returning the selection, this window is activated again.
                this.Activate();
            }
        }

        /// <summary>
        /// 選択された情報を、呼び出し元に返す
        /// </summary>
        private void setSelectInfo()
        {
            // For any other dispKbn, nothing is returned.
            switch (this.dispKbn)
            {
                case DISP_KBN.INPUT_MITSUMORI:
                    {
                        var itemList = new List<UdtMstKenTekiyo>();

                        // The selected rows are passed on in the order SelectedItems gives them.
                        foreach (UdtMstKenTekiyo item in masterSpread.SelectedItems)
                        {
                            itemList.Add(item);
                        }

                        mitPanel.SetValueTekiyo(itemList);
                        break;
                    }

                // The Owner is cast to E050_010_TankaMasterMaintenance, so this case requires that
                // window as the owner, and only the single SelectedItem is sent.
                case DISP_KBN.MST_TANKA:
                    {
                        ((E050_010_TankaMasterMaintenance)this.Owner).SetValue((UdtMstKenTekiyo)masterSpread.SelectedItem);
                        break;
                    }
            }
        }
    }
}
