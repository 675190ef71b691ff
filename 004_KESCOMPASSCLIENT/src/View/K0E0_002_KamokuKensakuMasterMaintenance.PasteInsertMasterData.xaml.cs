/*
 * Lets the user edit search-subject master rows in a spread grid, showing the subset that matches
 * the node selected in the category/subject/detail tree. shiborikomiMstData rebuilds
 * mstKamokuKensakuEdit from mstKamokuKensakuList for the selected tree level, sets which columns
 * are shown and editable, binds the grid and subscribes every row to
 * mstKamokuKensaku_PropertyChanged. That handler marks rows with UPDATE_CD "I" or "U", clears the
 * redo history and sets updateMasterFlg. Combo picks and row pastes write category and subject
 * codes into rows. shumokuKamokuShiborikomi is called after these writes, so the subject choices
 * follow the chosen category.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// K0E0_002_KamokuKensakuMasterMaintenance.xaml の相互作用ロジック
	/// </summary>
	public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
	{

        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

		private ComboBoxCellType shumokuCombo { get; set; }

		/// <summary>
		/// Set from masterTree.SelectedItem at the start of shiborikomiMstData and of the combo
		/// handler; the filter lambdas read this field.
		/// </summary>
		private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

		/// <summary>
		/// Source of the subject combo built for the new-row slot, filtered there by the picked
		/// category code.
		/// </summary>
		private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

		private void mstKamokuKensaku_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Changes to UPDATE_CD and SEDAI_NO are skipped, so the handler's own writes to
			// UPDATE_CD below don't clear the redo list or set updateMasterFlg a second time.
			if(e.PropertyName!=CommonUtility.GetPropertyName(() => ((UdtMstKamokuKensaku)sender).UPDATE_CD)&&
			   e.PropertyName!=CommonUtility.GetPropertyName(() => ((UdtMstKamokuKensaku)sender).SEDAI_NO))
			{
				if(e.PropertyName==CommonUtility.GetPropertyName(() => ((UdtMstKamokuKensaku)sender).SHUMOKU_CD)) 
				{
					// Only existing rows react here; a category pick in the new-row slot is
					// handled in masterSpread_ComboBoxCellSelectionChanged.
					if(masterSpread.ActiveRowIndex!=masterSpread.NewRowIndex)
					{
						// editRow is taken by grid position, while sender is the row whose
						// property changed.
						UdtMstKamokuKensaku editRow =mstKamokuKensakuEdit.ElementAt(masterSpread.ActiveRowIndex);
						if(String.IsNullOrEmpty(((UdtMstKamokuKensaku)sender).SHUMOKU_CD))
						{
							// The edited row itself is selected, so the lock below applies to its
							// cell.
							masterSpread.SelectedItem=(UdtMstKamokuKensaku)sender;
							// A cleared category also clears the subject, and column 1 stays
							// locked until a category is set again.
							editRow.KAMOKU_CD=null;
							masterSpread[masterSpread.ActiveRowIndex,1].Locked=true;
						}
						else
						{
							masterSpread[masterSpread.ActiveRowIndex,1].Locked=false;
							shumokuKamokuShiborikomi();
						}
					}
				}
				// A name edit marks the row "I" even when it was loaded from the master, e.g. a
				// row holding "U" becomes "I".
				if(e.PropertyName==CommonUtility.GetPropertyName(() => ((UdtMstKamokuKensaku)sender).KENSAKU_KAMOKU_NM)) {
					((UdtMstKamokuKensaku)sender).UPDATE_CD = "I";
				}
				// Every other tracked change marks the row "U" unless it is already "I".
				if(((UdtMstKamokuKensaku)sender).UPDATE_CD!="I"){
					((UdtMstKamokuKensaku)sender).UPDATE_CD="U";
				}
				// A new edit makes the redo history stale, so it is emptied and both redo controls
				// are disabled.
				RedoList.Clear();
				quickRedo.IsEnabled=false;
				redo.IsEnabled=false;
				updateMasterFlg = true;
			}
		}
		/// <summary>
		/// アンドゥリストを作成する
		/// </summary>
		protected override void MakingUndoList()
		{
			MyUndoPush( mstKamokuKensakuEdit);
		}

		/// <summary>
		/// 貼り付け
		/// </summary>
		public override void PasteInsertMasterData()
		{
			//クリップボードデータを取得し行貼り付け
			if (range != null)
			{
				// The active cell is saved before rows are added and put back at the end, because
				// the inserts shift the grid.
				CellPosition position = masterSpread.ActiveCellPosition;
				//最終行アクティブ時 =追加
				if(masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
				{
					// Each clipboard range adds RowCount rows; only the row counts are read here.
					// Each row gets "I", the generation selected in sedaiList and whichever tree
					// codes are set.
					foreach (var screenRange in range)
					{
						for (int i = 1; i <= screenRange.RowCount; i++)
						{
							int index = mstKamokuKensakuEdit.IndexOf(
												(UdtMstKamokuKensaku)(object)masterSpread.SelectedItem);
							var newRow= new UdtMstKamokuKensaku();
							newRow.UPDATE_CD="I";
							newRow.SEDAI_NO=(Int32)sedaiList.SelectedValue;
							if(((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD!=null)
							{
								newRow.SHUMOKU_CD=((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
							}
							if(((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD!=null)
							{
								newRow.KAMOKU_CD=((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
							}
							newRow.PropertyChanged+=mstKamokuKensaku_PropertyChanged;
							mstKamokuKensakuEdit.Add(newRow);
						}
					}
				}
				// This block runs only when the new-row slot is not active and a row is selected. Each new
				// row is inserted at the selected row's index, which pushes the selected row down.
				else if(masterSpread.SelectedItem!=null)
				{
					foreach (var screenRange in range)
					{
						if(screenRange.RowCount>0)
						{
							for (int i = 1; i <= screenRange.RowCount; i++)
							{
								// The index is read again on every pass: with the selected row at
								// 5 and three rows pasted, inserts land at 5, 6 and 7 and the
								// selected row ends at 8, so the new rows keep their order.
								int index = mstKamokuKensakuEdit.IndexOf(
													(UdtMstKamokuKensaku)(object)masterSpread.SelectedItem);
								var newRow= new UdtMstKamokuKensaku();
								newRow.UPDATE_CD="I";
								newRow.SEDAI_NO=(Int32)sedaiList.SelectedValue;
								if(((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD!=null)
								{
									newRow.SHUMOKU_CD=((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
								}
								if(((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD!=null)
								{
									newRow.KAMOKU_CD=((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
								}
								newRow.PropertyChanged+=mstKamokuKensaku_PropertyChanged;
								mstKamokuKensakuEdit.Insert(index, newRow);
							}
						}
					}
				}
				masterSpread.ActiveCellPosition = position;
				// If range is null nothing is added and this flag is left as it was.
				updateMasterFlg = true;
			}
		}

		/// <summary>
		/// 絞り込み実行
		/// </summary>
		public override void shiborikomiMstData()
		{
			selectedTree=(VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;
			//項目が未選択の場合
			if(selectedTree.Tree.SHUMOKU_CD==null)
			{
				// Root level: rows without a detail code for all categories, with columns 0 and 1
				// editable.
				var query = mstKamokuKensakuList.Where(s => s.SAIMOKU_CD==null);
				// The ObservableCollection constructor enumerates the query at once, so later
				// changes to selectedTree don't alter this set.
				mstKamokuKensakuEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuKensaku>(query));
				masterSpread.Columns[0].Locked=false;
				masterSpread.Columns[1].Locked=false;
				masterSpread.Columns[1].IsVisible=true;
				masterSpread.Columns[2].IsVisible=false;
				masterSpread.Columns[3].IsVisible=true;
				masterSpread.Columns[4].IsVisible=false;
			}
			else if(selectedTree.Tree.SHUMOKU_CD!=null&&selectedTree.Tree.KAMOKU_CD==null)
			{
				// Category level: rows of the selected category without a detail code; column 0 is
				// locked.
				var query = mstKamokuKensakuList.Where(s => s.SHUMOKU_CD==selectedTree.Tree.SHUMOKU_CD&&s.SAIMOKU_CD==null);
				mstKamokuKensakuEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuKensaku>(query));
				masterSpread.Columns[0].Locked=true;
				masterSpread.Columns[1].Locked=false;
				masterSpread.Columns[1].IsVisible=true;
				masterSpread.Columns[2].IsVisible=false;
				masterSpread.Columns[3].IsVisible=true;
				masterSpread.Columns[4].IsVisible=false;
			}
			else
			{
				// Subject level: detail rows of the selected category and subject; columns 0 and 1
				// are locked, column 2 is editable, and column 4 is shown in place of column 3.
				var query = mstKamokuKensakuList.Where(s => s.SHUMOKU_CD==selectedTree.Tree.SHUMOKU_CD&&
				s.KAMOKU_CD==selectedTree.Tree.KAMOKU_CD&& s.SAIMOKU_CD!=null);
				mstKamokuKensakuEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuKensaku>(query));
				masterSpread.Columns[0].Locked=true;
				masterSpread.Columns[1].Locked=true;
				masterSpread.Columns[2].Locked=false;
				masterSpread.Columns[1].IsVisible=true;
				masterSpread.Columns[2].IsVisible=true;
				masterSpread.Columns[3].IsVisible=false;
				masterSpread.Columns[4].IsVisible=true;
			}
			// Rows of the new collection are subscribed here, so that edits to them mark UPDATE_CD
			// and reset the redo history.
			foreach (var row in mstKamokuKensakuEdit)
			{
				row.PropertyChanged+=mstKamokuKensaku_PropertyChanged;
			}
			CellPosition position=masterSpread.ActiveCellPosition;
			masterSpread.ItemsSource = mstKamokuKensakuEdit;
			// The old active cell is kept if its row still exists after rebinding; e.g. row 6 with
			// only 4 rows left falls back to (0,0).
			if(masterSpread.RowCount>position.Row)
			{
				masterSpread.ActiveCellPosition=position;
			}
			else{
				masterSpread.ActiveCellPosition=new CellPosition(0,0);
			}
			shumokuKamokuShiborikomi();
		}
		private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A selection change that adds nothing is ignored.
			if(e.AddedItems.Count==0){
				return;
			}
			selectedTree=(VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;
			// Combo picks are handled only at root and category level; at subject level nothing is
			// written.
			if(selectedTree.Tree.SHUMOKU_CD==null||(selectedTree.Tree.SHUMOKU_CD!=null&&selectedTree.Tree.KAMOKU_CD==null)){
				// A category pick comes in as UdtMstShumoku, anything else is treated as a
				// subject.
				var shumoku = e.AddedItems[0] as UdtMstShumoku;
				if(masterSpread.NewRowIndex!=masterSpread.ActiveRowIndex){
					if(shumoku!=null){
						// A new category resets the subject and unlocks the subject cell.
						var row=(UdtMstKamokuKensaku)(object)masterSpread.SelectedItem;
						row.SHUMOKU_CD = shumoku.SHUMOKU_CD;
						row.KAMOKU_CD = null;
						masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked=false;
						shumokuKamokuShiborikomi();
					}
					else
					{
						// A pick that is not a UdtMstShumoku is cast to UdtMstKamoku and only its
						// KAMOKU_CD is written to the row.
						var kamoku=e.AddedItems[0] as UdtMstKamoku;
						var row = (UdtMstKamokuKensaku)(object)masterSpread.SelectedItem;
						row.KAMOKU_CD = kamoku.KAMOKU_CD;
					}
				}
				else
				{
					if(shumoku!=null)
					{
						masterSpread.Cells[masterSpread.NewRowIndex,1].Locked=false;
						// The new-row slot gets its own subject combo, limited to the picked
						// category, that shows KAMOKU_NM and stores KAMOKU_CD.
						var newKamokuList=shiborikomiKamokuList.Where(s =>s.SHUMOKU_CD==shumoku.SHUMOKU_CD);
						UdtMstKamoku kamoku = new UdtMstKamoku{};
						ComboBoxCellType newKamoku = new ComboBoxCellType();
						newKamoku.ItemsSource = newKamokuList;
						newKamoku.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
						newKamoku.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
						newKamoku.ValueType =ComboBoxValueType.SelectedValue;
						masterSpread[masterSpread.NewRowIndex,1].CellType = newKamoku;
						// After CommitMstData and the refilter, the selection moves to the single
						// cell at column 0 of the row just above the new-row slot.
						CommitMstData();
						shumokuKamokuShiborikomi();
						masterSpread.Select(new CellRange(masterSpread.NewRowIndex-1,0,1,1),SelectionType.New);
					}
				}
				// Runs after every handled pick at root or category level, whichever branch was
				// taken.
				shumokuCombo.UpdateProperties();
			}
		}


		/// <summary>
		/// ツリーを閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
		{
			// The tree's root is passed as both target and argument, and false collapses it.
			shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, false);
		}

		/// <summary>
		/// ツリーを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
		{
			// Same call with true, so the tree is expanded.
			shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, true);
		}
	}
}
