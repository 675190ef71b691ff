/*
 * Shows a filter-or-replace dialog for the active column of the detail grid and applies the result
 * to which rows are visible. managerColorChange snapshots the rows from the grid's default
 * collection view, ranks the column's background colors by how often they occur, and opens the
 * dialog at the column's top cell. A non-filter result goes to chikanAll. A filter result runs
 * helper filters that set FILTER_HIDDEN_FLG on rows, then shows or hides each row, restyles it,
 * refreshes the filter icon and records an undo step. sortAsyncAutoFillter orders auto-filter
 * items by display text with semi-numeric comparers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.View
{
	#region E030_010_SakuseiPanel 見積原価管理パネル

	/// <summary>
	/// 見積原価管理パネル
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{

		/// <summary>
		/// Sets the shared fields filterColumnName, zenretsuOn, currentFilter,
		/// meisaiSpreadNotChecked and iszenRetsuKaijo, which the helper filters and later filter
		/// calls read.
		/// </summary>
		private async void managerColorChange()
		{
			int maxUndo = Settings.Default.MITSUMORI_MAX_UNDO_REDO;

			if (this.spreadMeisho.ActiveColumn == null) return;

			var spreadNow = this.spread;
			if (this.IsMeisaiIchiran)
			{
				spreadNow = this.spreadMeisho;
			}
			var view = CollectionViewSource.GetDefaultView(this.spreadMeisho.ItemsSource);
			// ToList copies the view's current order into a list, so the helpers and the dialog
			// all work on the same row set.
			IEnumerable<UdtReadMeisaiAll> lstUdtReadMeisaiAll = view.Cast<UdtReadMeisaiAll>().ToList();
			// Reads SelectedRanges[0], so at least one selection range must exist.
			int columnIndex = this.spreadMeisho.SelectedRanges[0].Column;
			Column column = this.spreadMeisho.ActiveColumn;
			filterColumnName = this.spreadMeisho.ActiveColumn.Name;
			zenretsuOn = false;
			bool isLocked = true;
			// Locked is nullable, and null counts as unlocked; the dialog receives this flag.
			if (column.Locked == true && column.Locked != null)
			{
				isLocked = true;
			}
			else
			{
				isLocked = false;
			}

			List<VmColorObject> lstVmColorObjectdef = new List<VmColorObject>();
			lstVmColorObjectdef = getBackgroundColor(columnIndex, lstUdtReadMeisaiAll, filterColumnName);
			// Groups entries by color name, largest group first; three "red" and one "blue" give
			// red, red, red, blue.
			List<VmColorObject> VmColorObject = lstVmColorObjectdef
				.GroupBy(x => x.Name)
				.OrderByDescending(g => g.Count())
				.SelectMany(g => g)
				.ToList();

			// Keeps the first entry per name, which leaves distinct colors ordered from most to
			// least common.
			List<VmColorObject> lst = VmColorObject
					.GroupBy(x => x.Name)
					.Select(x => x.FirstOrDefault())
					.ToList();

			// The dialog is anchored to row 0 of the column, so the grid must have at least one
			// row.
			var cell = spreadNow.Rows[0].Cells[columnIndex];
			E030_014_FilterChikan fltChk = new E030_014_FilterChikan(lstUdtReadMeisaiAll, filterColumnName, lst, isLocked);
			fltChk.Owner = Win;
			fltChk.TargetPoint = this.getMeisaiCellScreenPosition(cell);
			fltChk.TargetWidth = this.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Cells).Width;
			if (fltChk == null)
			{
				return;
			}

			// ShowDialog returns bool?, so both true and null continue; only an explicit false
			// stops here.
			if (fltChk.ShowDialog() != false)
			{
				var output = fltChk.outputType();
				string fltClikType = output.Item1[0];
				string fltCol = output.Item1[1];
				string fltZenretsuKaijo = output.Item1[2];
				List<VmCheckObject> lstMoji = output.Item2;
				List<VmCheckObject> lstAll = output.Item3;
				List<VmColorObject> lstClr = output.Item4;
				List<VmColorObject> lstClrAll = output.Item5;
				currentFilter = string.Empty;
				// Any click type other than "filter" goes to chikanAll and returns, skipping the
				// visibility pass and the undo step.
				if (fltClikType != "filter")
				{
					this.chikanAll(columnIndex, fltClikType, fltCol);
					return;
				}
				else
				{
					//フィルターDropdown表示
					if (this.filterColumns.Count() > 0)
					{
						var count = this.filterColumns.Count();
						// currentFilter becomes the last entry of filterColumns.
						currentFilter = this.filterColumns[count - 1];
					}
					// Except on clear-all, each helper runs only when its list holds entries other
					// than the select-all marker.
					if (fltZenretsuKaijo != "zenRetsuKaijo")
					{
						//フィルター事前処理
						meisaiSpreadNotChecked = new List<UdtReadMeisaiAll>();
						iszenRetsuKaijo = false;
						if (lstAll.Where(item => item.Name != "（すべて選択）").Count() > 0)
						{
							this.getNotCheckList(lstAll, filterColumnName, lstUdtReadMeisaiAll);
						}
						if (lstMoji.Count() > 0)
						{
							this.mojiFilter(lstMoji, filterColumnName, lstUdtReadMeisaiAll);
						}
						if (lstClrAll.Where(item => item.Name != "selectall").Count() > 0)
						{
							this.getNotCheckListClr(lstClrAll, columnIndex, lstUdtReadMeisaiAll, filterColumnName);
						}
						if (lstClr.Count != 0)
						{
							this.colorFilter(lstClr, lstClrAll, columnIndex, lstUdtReadMeisaiAll, filterColumnName);
						}
					}

					//visibleFlg true | false
					int index = 0;
					// Indexes Rows with the same counter used over ItemsSource, so grid row i must
					// match item i.
					foreach (UdtReadMeisaiAll dr in this.spreadMeisho.ItemsSource)
					{
						if (fltZenretsuKaijo == "zenRetsuKaijo")
						{
							// Clear-all shows every row and resets its filter reason and flag.
							spreadMeisho.Rows[index].IsVisible = true;
							dr.FILTER_REASON_COLUMN = string.Empty;
							dr.FILTER_HIDDEN_FLG = true;

						}
						else
						{
							// A flag of true or null keeps the row visible; false hides it.
							if (dr.FILTER_HIDDEN_FLG == true || dr.FILTER_HIDDEN_FLG == null)
							{
								spreadMeisho.Rows[index].IsVisible = true;
							}
							else
							{
								spreadMeisho.Rows[index].IsVisible = false;
							}
						}
						if (isMeisaiSortOn == true)
						{
							// Row height, colors, sticky-note color, cell settings and cell type
							// are reapplied to each row after its visibility is set.
							this.RowHeightAdjustMeisai(index);
							this.initialMitsumoriKakusuMeisaiColorRow(index, dr.HAIJO_FLG_0, dr.MEISAI_ZOKUSEI_KBN);
							this.SetCommentFusenColor(dr, index);
							this.SetCellSpreadMeisho(index);
							this.changeCellType(index, dr);
						}
						else
						{
							this.RowHeightAdjustMeisai(index);
							this.initialMitsumoriKakusuMeisaiColorRow(index, dr.HAIJO_FLG_0, dr.MEISAI_ZOKUSEI_KBN);
							this.SetCommentFusenColor(dr, index);
							this.SetCellSpreadMeisho(index);
							this.changeCellType(index, dr);
						}
						index++;
					}

					//SET FILTER BUTTON
					this.setFilterImage();
					// The undo snapshot is taken after the new visibility is in place.
					await this.addUndoRedoMeisaiSpread();
				}
			}
		}

		public async Task<IEnumerable<AutoFilterItem>> sortAsyncAutoFillter(IEnumerable<AutoFilterItem> list, bool isPercent)
		{
			IEnumerable<AutoFilterItem> sortedItems = null;
			// Percent text uses the percent-aware comparer. OrderBy is deferred, so the sort runs
			// when the caller enumerates the result.
			if (isPercent)
			{
				sortedItems = list.OrderBy(x => x.DisplayText, new SemiNumericComparerPercent());
			}
			else
			{
				sortedItems = list.OrderBy(x => x.DisplayText, new SemiNumericComparer());
			}
			return sortedItems;
		}
	}
	#endregion

}
