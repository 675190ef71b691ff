/*
 * Handles the generation-management maintenance screen: it filters the detail grid to the header
 * row selected in the list grid, fills each detail row's generation combo, rebuilds the editable
 * data on reset, and deletes list rows together with their detail rows. Both grids read editable
 * copies (mstSedaiKanriEdit), while mstSedaiKanriDetailListCopy holds the working detail rows for
 * every header. ResetMstData must rebuild that copy before it calls shiborikomiDetailData, because
 * the filter reads it. Deleting from the list also removes detail rows from that copy and then
 * re-filters, so the detail grid never shows rows of a removed header.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// K0B0_002_SedaiKanriMasterMaintenanceクラス
	/// 世代管理テーブルのメンテナンス画面を表示するクラス。
	/// </summary>
	public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
	{
		#region 定数

		/// <summary> A1セルの位置情報 </summary>
		private static readonly CellPosition TOP_LEFT_CELL = new CellPosition(0, 0);

		#endregion

		#region スプレッドコントロール

		/// <summary>
		/// マスタースプレッド(明細)を絞込み込みする
		/// </summary>
		public override void shiborikomiDetailData()
		{
			// The active cell is taken before ItemsSource is replaced, so the cursor can be put
			// back on the same row after the grid reloads.
			var activePosition = this.masterSpreadDetail.ActiveCellPosition;
			if (activePosition.IsEmpty)
			{
				activePosition = TOP_LEFT_CELL;
			}

			if (this.masterSpread.SelectedItem != null)
			{
				// Detail rows are matched by SEDAI_KANRI_NO and ordered by MASTER_KBN, and the
				// combo setup later relies on that order.
				var selectedSedaiKanri = (UdtMstSedaiKanri)this.masterSpread.SelectedItem;

				// メンテナンス前の世代管理テーブル明細情報から 選択行の世代管理テーブル明細情報を取得
				this.mstSedaiKanriEdit.MstSedaiKanriDetailList = this.mstSedaiKanriDetailListCopy
					.Where(detail => detail.SEDAI_KANRI_NO == selectedSedaiKanri.SEDAI_KANRI_NO)
					.OrderBy(detail => detail.MASTER_KBN)
					.ToArray();

				// 元に戻すボタンでデータを取消したいので別変数に格納
				this.mstSedaiKanriDetailListCopyEdit = this.mstSedaiKanriEdit.MstSedaiKanriDetailList.DeepCopy();
				// 編集するデータから 除外の世代を削除
				this.mstSedaiKanriEdit.MstSedaiKanriDetailList = this.mstSedaiKanriEdit.MstSedaiKanriDetailList
					.Where(item => item.MASTER_KBN != MASTER_KBN_EXCEPT_19)
					.Where(item => item.MASTER_KBN != 20)
					.ToArray();

				// Any system type other than 0 or 1 keeps every remaining row.
				int systemType = ((App)Application.Current).SystemType;

				// システム区分毎で使用するマスター区分を抽出
				if (systemType == 0)
				{
					// 証券用または生保用なら、関与先名、消費税申告表のみ使用可能
					this.mstSedaiKanriEdit.MstSedaiKanriDetailList = this.mstSedaiKanriEdit.MstSedaiKanriDetailList
					.Where(item => item.MASTER_KBN == 0 || item.MASTER_KBN == 18)
					.ToArray();
				}
				else if (systemType == 1)
				{
					// 破綻用なら、関与先名、付表6表6（２）、税務署別表、事業概況書、（財務書類1表～7表）
					this.mstSedaiKanriEdit.MstSedaiKanriDetailList = this.mstSedaiKanriEdit.MstSedaiKanriDetailList
						.Where(item => item.MASTER_KBN != 4)
						.Where(item => item.MASTER_KBN != 6)
						.Where(item => item.MASTER_KBN != 10)
						.Where(item => item.MASTER_KBN != 15)
						.Where(item => item.MASTER_KBN != 26)
						.ToArray();
				}

				this.masterSpreadDetail.ItemsSource = this.mstSedaiKanriEdit.MstSedaiKanriDetailList;
				// This runs after ItemsSource is set because setSedaiCombo addresses cells by
				// their index in the same array.
				setSedaiCombo();
			}
			else
			{
				// With no header selected, an empty array is shown rather than stale rows from the
				// previous selection.
				this.mstSedaiKanriEdit.MstSedaiKanriDetailList = new UdtMstSedaiKanriDetail[0];
				this.masterSpreadDetail.ItemsSource = this.mstSedaiKanriEdit.MstSedaiKanriDetailList;
			}

			// スプレッド詳細で選択されてたセル位置を指定
			if (activePosition.Row < this.mstSedaiKanriEdit.MstSedaiKanriDetailList.Count())
			{
				// The old row is kept only while it still exists. For example, if row 5 was active
				// and the new list has 3 rows, the cursor goes to A1 instead.
				this.masterSpreadDetail.ActiveCellPosition = activePosition;
			}
			else if (this.masterSpreadDetail.RowCount > 0)
			{
				// With zero rows, the active cell is left as it was.
				this.masterSpreadDetail.ActiveCellPosition = TOP_LEFT_CELL;
			}
		}

		/// <summary>
		/// スプレッドの世代列のコンボを設定(一覧、詳細)
		/// </summary>
		private void setSedaiCombo()
		{
			// These two strings become the combo's display path and value path, so each option
			// shows SEDAI_NM and returns SEDAI_NO.
			string dispName = CommonUtility.GetPropertyName<string>(() => this.allSedaiList.First().SEDAI_NM);
			string returnValue = CommonUtility.GetPropertyName<int?>(() => this.allSedaiList.First().SEDAI_NO);
			// コンボの設定
			foreach (var sequence in this.mstSedaiKanriEdit.MstSedaiKanriDetailList.Select((masterKbn, index) => new { masterKbn, index }))
			{
				// 同じ行の世代管理NOが一致するもの、ソートでアルファベット逆順→明細なし→数字逆順
				var sedaiCombo = this.allSedaiList
					.Where(item => item.SEDAI_KANRI_NO == sequence.masterKbn.SEDAI_KANRI_NO)
					.OrderByDescending(item => item.SEDAI_NO)
					.ToArray();

				// A new cell type is built for each row because each row's options depend on its
				// own SEDAI_KANRI_NO.
				var masterKbnCell = new ComboBoxCellType();
				masterKbnCell.ContentPath = dispName;
				masterKbnCell.SelectedValuePath = returnValue;
				switch (this.myMode)
				{
					// In these two modes the current value stays visible, but the dropdown can't
					// be opened and its button is hidden.
					case WindowMode.READ:			// 確認モードの時は使用不可
					case WindowMode.REFERENCE:		// 照会モードの時は使用不可
						masterKbnCell.AllowDropDownOpen = false;
						masterKbnCell.DropDownButtonVisibility = CellButtonVisibility.Collapsed;
						break;
				}
				masterKbnCell.ItemsSource = sedaiCombo;
				this.masterSpreadDetail.Cells[sequence.index, (int)ColMasterDetail.SEDAI_NAME].CellType = masterKbnCell;
			}
		}
		#endregion ※スプレッドコントロール

		#region マスター変更時のイベント

		/// <summary>
		/// データをリセットする(再表示)イベントハンドラ
		/// </summary>
		public override void ResetMstData()
		{
			var activePosition = this.masterSpread.ActiveCellPosition;

			// The list is deep-copied, so edits on screen don't change mstSedaiKanriList, which a
			// later reset restores from.
			this.mstSedaiKanriEdit.MstSedaiKanriList =
				new ObservableCollection<UdtMstSedaiKanri>(this.mstSedaiKanriList.DeepCopy());

			foreach (UdtMstSedaiKanri mstSedaiKanri in this.mstSedaiKanriEdit.MstSedaiKanriList)
			{
				// The copies are new objects, so each one needs its own change subscription.
				mstSedaiKanri.PropertyChanged += this.sedaiKanriMaster_PropertyChanged;
			}
			this.masterSpread.ItemsSource = this.mstSedaiKanriEdit.MstSedaiKanriList;

			// 元に戻すボタンで詳細データを取消したいので別変数に格納しておく
			this.mstSedaiKanriDetailListCopy = this.mstSedaiKanriDetailList.DeepCopy().ToList();

			// スプレッド詳細 用の関与先情報
			this.shiborikomiDetailData();

			// スプレッド一覧で選択されてたセル位置を指定
			if (this.masterSpread.RowCount > activePosition.Row)
			{
				// The row is restored only if it still exists; otherwise the cursor falls back to
				// A1.
				this.masterSpread.ActiveCellPosition = activePosition;
			}
			else
			{
				this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
			}

			this.refreshMasterFlg();
		}

		#endregion ※マスター変更時のイベント

		#region マスター変更ボタン押下時のイベント

		/// <summary>
		/// スプレッド行削除ボタン押下時
		/// </summary>
		public override void DeleteRowMasterSpread()
		{
			ActiveSpread status = this.activeSpread;

			switch (status)
			{
				#region スプレッド一覧が表示されている場合
				case ActiveSpread.ICHIRAN:
					{
						// offset holds the total row count of the ranges already handled. For
						// example, after a first range of 2 rows, a second range starting at row 7
						// is compared as row 5 against NewRowIndex.
						int offset = 0;
						var firstRange = this.masterSpread.SelectedRanges[0];
						foreach (CellRange range in this.masterSpread.SelectedRanges)
						{
							// Each pass removes whatever item is currently selected, together with
							// its detail rows.
							for (int i = 0; i < range.RowCount; i++)
							{
								// 新規追加行が選択された場合
								if ((firstRange == range && this.masterSpread.NewRowIndex == range.Row) ||
									(firstRange != range && this.masterSpread.NewRowIndex == range.Row - offset))
								{
									// This break leaves only the current range; later ranges are
									// still processed.
									break;
								}

								var deleteTargetSedaiKanri = ((UdtMstSedaiKanri)this.masterSpread.SelectedItem);
								this.mstSedaiKanriEdit.MstSedaiKanriList.Remove(deleteTargetSedaiKanri);

								// 削除した行の世代管理テーブルの明細情報を取得
								var removeDetailRows = this.mstSedaiKanriDetailListCopy
									.Where(x => x.SEDAI_KANRI_NO == deleteTargetSedaiKanri.SEDAI_KANRI_NO).ToArray();

								// 明細を削除
								foreach (var detail in removeDetailRows)
								{
									// Rows are also removed from the working detail copy, so a
									// re-filter can't bring back rows of a deleted header.
									this.mstSedaiKanriDetailListCopy.Remove(detail);
								}
							}

							offset += range.RowCount;
						}

						// マスターが更新された状態に変更する
						this.updateMasterFlg = true;

						// スプレッド詳細 用の世代情報スプレッド表示処理
						this.shiborikomiDetailData();
						// Re-filtering makes the detail grid follow the selection after the
						// deletion.
						break;
					}
				#endregion ※スプレッド一覧が表示されている場合

				// スプレッド詳細が表示されている場合
				case ActiveSpread.DETAIL:
					// Rows can't be deleted from the detail grid, so only an information message
					// is shown.
					System.Windows.MessageBox.Show(
						MstMessage.IK0B3_001, Display.DLG_INFORMATION,
						MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
					// This drops the undo entry recorded for the delete that never happened.
					this.setUndoListStateOneBefore();	// 0件の場合のundoList抹消
					break;
			}
		}

		#endregion ※マスター変更ボタン押下時のイベント

	}
}
