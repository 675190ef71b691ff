/*
 * Builds blank RomuTankaB rows for a paste, filters the editable copy of the master list by the
 * node selected in the category tree, and keeps the column-1 combo lists in step with each row's
 * SHUMOKU_CD. shiborikomiMstData replaces mstRomuTankaBEdit, locks columns by tree depth, rebinds
 * masterSpread and then calls shumokuKamokuShiborikomi. The paste, combo-selection and
 * row-edit-end handlers also rebuild the combos through shumokuKamokuShiborikomi, so it must run
 * again after the collection or a row's SHUMOKU_CD changes. Every row in mstRomuTankaBEdit gets
 * mstRomuTankaB_PropertyChanged attached, and a paste sets updateMasterFlg.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.ObjectModel;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// 労務単価Ｂマスター保守 Interaction logicimplements.
	/// </summary>
	public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
	{
		#region ■メソッド

		/// <summary>
		/// マスター情報の貼り付けによる新行を追加を行う前にオーバーライドを行う
		/// </summary>
		public override void PasteInsertMasterData()
		{
			// A null range means there is nothing to paste, so no rows are added, the active cell
			// is not restored and updateMasterFlg is left unchanged.
			if (range != null)
			{
				// Saved before any insert, because inserted rows shift the grid and the active
				// cell is put back at the end.
				CellPosition position = masterSpread.ActiveCellPosition;

				//表示行　＝　新規行の場合
				if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
				{
					// 範囲選択分ループ
					foreach (var rng in range)
					{
						// One blank row is made per pasted row in each range; for example, ranges
						// of 3 and 2 rows give 5 new rows.
						for (int count = 1; count <= rng.RowCount; count++)
						{

							var selectIndex = mstRomuTankaBEdit.IndexOf((UdtMstRomuTankaB)masterSpread.SelectedItem);

							// 空行分けを挿入
							UdtMstRomuTankaB insertRow = new UdtMstRomuTankaB();
							insertRow.UPDATE_CD = "I";

							// 物件情報の建物NOセット
							insertRow.BUKEN_NO = bukenNO.Value;

							// ツリーから科目科細情報取得
							if (((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.SHUMOKU_CD != null) insertRow.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.SHUMOKU_CD;
							// Each code is copied only when the selected tree node has one, so at
							// a SHUMOKU-level node KAMOKU_CD keeps the new object's default.
							if (((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.KAMOKU_CD != null) insertRow.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.KAMOKU_CD;

							// The code and both price fields start empty, leaving them for the
							// pasted values.
							insertRow.KOSU_SHUBETSU_CD = string.Empty;

							insertRow.MOTO_ROMU_TN = null;

							insertRow.TEI_ROMU_TN = null;

							//末尾にアイテム追加
							insertRow.PropertyChanged += mstRomuTankaB_PropertyChanged;
							// The active row is the grid's new-row line after the last item, so
							// blank rows are appended to the end of the collection.
							mstRomuTankaBEdit.Add(insertRow);
						}
					}
				}

				//データが存在している場合
				if (((GcSpreadGrid)masterSpread).SelectedItem != null)
				{
					// 範囲選択分ループ
					foreach (var rng in range)
					{
						if (rng.RowCount > 0)
						{
							for (int count = 1; count <= rng.RowCount; count++)
							{

								// The selected item is looked up again on each pass; if the
								// selection stays on it, each insert pushes it down one. For
								// example, with it at index 4 and 3 rows, blank rows land at 4, 5
								// and 6 and it ends at 7.
								var selectIndex = mstRomuTankaBEdit.IndexOf((UdtMstRomuTankaB)masterSpread.SelectedItem);

								// 空行分けを挿入
								UdtMstRomuTankaB insertRow = new UdtMstRomuTankaB();
								insertRow.UPDATE_CD = "I";

								// 物件情報の建物NOセット
								insertRow.BUKEN_NO = bukenNO.Value;

								// ツリーから科目科細情報取得
								if (((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.SHUMOKU_CD != null) insertRow.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.SHUMOKU_CD;
								if (((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.KAMOKU_CD != null) insertRow.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem).Tree.KAMOKU_CD;

								insertRow.KOSU_SHUBETSU_CD = string.Empty;

								insertRow.MOTO_ROMU_TN = null;

								insertRow.TEI_ROMU_TN = null;

								//指定した行にアイテム追加
								insertRow.PropertyChanged += mstRomuTankaB_PropertyChanged;
								mstRomuTankaBEdit.Insert(selectIndex, insertRow);

							}
						}
					}
				}

				((GcSpreadGrid)masterSpread).ActiveCellPosition = position;

				//アップデート移行
				updateMasterFlg = true;
			}
		}

		/// <summary>
		/// 廃止区分以外の絞り込み情報を取得開始処理を行う
		/// </summary>
		public override void shiborikomiMstData()
		{
			//選択されているツリーを格納
			selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem;

			// A node without SHUMOKU_CD shows every row with both key columns editable; deeper
			// nodes lock the columns fixed by the tree.
			if (selectedTree.Tree.SHUMOKU_CD == null)
			{
				mstRomuTankaBEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstRomuTankaB>>(new ObservableCollection<UdtMstRomuTankaB>(mstRomuTankaBList));
				masterSpread.Columns[0].Locked = false;
				masterSpread.Columns[1].Locked = false;
			}
			else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
			{
				//選択された科目コードで取得したデータを絞り込みで取得
				var list = mstRomuTankaBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
				mstRomuTankaBEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstRomuTankaB>>(new ObservableCollection<UdtMstRomuTankaB>(list));
				// Column 0 is locked because every shown row must keep the SHUMOKU_CD of the
				// selected node.
				masterSpread.Columns[0].Locked = true;
				masterSpread.Columns[1].Locked = false;
			}
			else
			{
				//選択された科目科細コードで取得したデータを絞り込みで取得
				var list = mstRomuTankaBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
				// Rows must match both codes of the node, so both key columns are locked.
				mstRomuTankaBEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstRomuTankaB>>(new ObservableCollection<UdtMstRomuTankaB>(list));
				masterSpread.Columns[0].Locked = true;
				masterSpread.Columns[1].Locked = true;

			}
			// Handlers are attached here because each branch above assigns a new collection to
			// mstRomuTankaBEdit.
			foreach (var item in mstRomuTankaBEdit)
			{
				item.PropertyChanged += mstRomuTankaB_PropertyChanged;
			}

			CellPosition pos = masterSpread.ActiveCellPosition;
			masterSpread.ItemsSource = mstRomuTankaBEdit;
			// The old active row is kept only if it still exists after rebinding; for example, row
			// 10 with 4 filtered rows falls back to cell (0, 0).
			if (masterSpread.RowCount > pos.Row)
			{
				masterSpread.ActiveCellPosition = pos;
			}
			else
			{
				masterSpread.ActiveCellPosition = new CellPosition(0, 0);
			}

			// 科目科細絞込み呼出
			shumokuKamokuShiborikomi();
		}

		/// <summary>
		/// 編集中セルのコンボを選択時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Events that only remove a selection carry no new item and are ignored.
			if (e.AddedItems.Count == 0) return;
			// The same handler serves both combo columns; a failed cast to UdtMstShumoku means the
			// column-1 combo fired.
			UdtMstShumoku shumoku = e.AddedItems[0] as UdtMstShumoku;
			if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
			{
				// 科目選択時
				if (shumoku != null)
				{
					UdtMstRomuTankaB selecteditem = (UdtMstRomuTankaB)masterSpread.SelectedItem;
					selecteditem.SHUMOKU_CD = shumoku.SHUMOKU_CD;
					// A new SHUMOKU_CD clears KAMOKU_CD, then column 1 is unlocked and its combo
					// list is rebuilt for the new code.
					selecteditem.KAMOKU_CD = null;
					masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;
					// 科目科細絞込み呼出
					shumokuKamokuShiborikomi();
				}
				// 科目科細選択時
				else
				{
					var kamoku = e.AddedItems[0] as UdtMstKamoku;
					var selecteditem = (UdtMstRomuTankaB)masterSpread.SelectedItem;
					selecteditem.KAMOKU_CD = kamoku.KAMOKU_CD;
				}
			}
			// 新規行時の処理
			else
			{
				if (shumoku != null)
				{
					// On the new-row line, column 1 stays locked until a SHUMOKU is picked; it
					// then gets a combo limited to that code's entries.
					masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;
					IEnumerable<UdtMstKamoku> list = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == shumoku.SHUMOKU_CD);

					// 科目科細コンボボックス
					UdtMstKamoku item_kamoku = new UdtMstKamoku();
					ComboBoxCellType kamokuCombo = new ComboBoxCellType();
					kamokuCombo.ItemsSource = list;
					kamokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_NM);
					kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_CD);
					kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
					masterSpread[masterSpread.NewRowIndex, 1].CellType = kamokuCombo;
					// The new row is committed before the combos are rebuilt, and the cell at row
					// NewRowIndex - 1, column 0 is then selected.
					CommitMstData();
					shumokuKamokuShiborikomi();
					masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Single);
				}
			}
			shumokuCombo.UpdateProperties();
		}

		/// <summary>
		/// ツリー展開閉じるボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
		{
			// Passes false to ChangeTreeExpanded, the opposite of masterTreeOpenClick.
			this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, false);
		}

		/// <summary>
		/// ツリー展開開くボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
		{
			// Passes true to ChangeTreeExpanded, the opposite of masterTreeCloseClick.
			this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, true);
		}

		/// <summary>
		/// 科目科細コンボの絞り込みを行う
		/// </summary>
		private void shumokuKamokuShiborikomi()
		{
			// 科目未選択時
			if (string.IsNullOrEmpty(selectedTree.Tree.SHUMOKU_CD))
			{
				// At the top node, rows can hold different SHUMOKU_CD values, so each row gets its
				// own combo; the count is read once before the loop.
				for (int count = mstRomuTankaBEdit.Count(), i = 0; i < count; i++)
				{
					// 科目科細コンボボックス
					if ((masterSpread.NewRowIndex - 1) == i)
					{
						// Only on the last data row: the new-row line gets an empty, locked combo,
						// and that row's column 1 is locked when its SHUMOKU_CD is empty.
						ComboBoxCellType newRowCell = new ComboBoxCellType();
						// 科目科細ロック
						masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
						masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = newRowCell;
						masterSpread.Cells[i, 1].Locked = string.IsNullOrEmpty(mstRomuTankaBEdit.ElementAt(i).SHUMOKU_CD);
					}

					UdtMstRomuTankaB targetRecord = mstRomuTankaBEdit.ElementAt(i);
					// The list holds only the KAMOKU entries that belong to this row's SHUMOKU_CD.
					var list = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);

					// 科目科細コンボボックス
					UdtMstKamoku item_kamoku = new UdtMstKamoku();
					ComboBoxCellType kamokuCombo = new ComboBoxCellType();
					kamokuCombo.ItemsSource = list;
					kamokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_NM);
					kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_CD);
					kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
					masterSpread[i, 1].CellType = kamokuCombo;
				}
			}
			else
			{
				// 科目科細絞込み
				var list = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
				// 科目科細コンボボックス
				UdtMstKamoku item_kamoku = new UdtMstKamoku();
				ComboBoxCellType kamokuCombo = new ComboBoxCellType();
				kamokuCombo.ItemsSource = list;
				kamokuCombo.ContentPath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_NM);
				kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName<string>(() => item_kamoku.KAMOKU_CD);
				kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
				// Under a SHUMOKU or KAMOKU node every shown row shares one SHUMOKU_CD, so a
				// single column-wide combo is enough.
				masterSpread.Columns[1].CellType = kamokuCombo;
			}
		}

		private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
		{
			// Combos are rebuilt from the edited row's codes before CommitMstData is called.
			shumokuKamokuShiborikomi();
			CommitMstData();
		}

		#endregion
	}
}
