/*
 * Inserts the chosen material's detail records into the estimate grid and then selects the rows
 * just after the insert. The records are built asynchronously and split into parent and child
 * lists. Parents are inserted at the given row, and children are attached under a provisional
 * parent number. The grid is then rebuilt, the selection is moved, and an undo step is pushed.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Threading.Tasks;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_COMMON_LIB;

using K_ESCOMPASS_CLIENT.Model;

using Infragistics.Calculations.Engine;
using Infragistics.Windows.Controls;
using Infragistics.Themes;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;

using System.Collections.Concurrent;
using Infragistics.Windows.DockManager;
using System.Runtime.Serialization.Json;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
	{
		private async Task<bool> registBuzaiRec(DObjSelectBuzaiData selectBuzai, int rowIdx)
		{
			KSpreadGrid grid = spread;

			// If the check fails, the method returns false before the UI is disabled, so nothing
			// needs restoring.
			if (!checkInsertAndOverWrite())
			{
				return false;
			}

			// grid上行フォーカス
			try
			{
				// The control and tree stay disabled across the awaits below. The finally block
				// restores them, even when the method returns early on null records.
				IsEnabled = false;
				uchiwakeTree.IsEnabled = false;
				isInformStopBuzaiSelect = true;

				InitUndo();
				ReserveCellRange(spread.SelectedRanges[0]);
				int insRowIdx = DataControl.GetMeisaiMainRowNo(grid.ActiveCell.Position.Row);

				IEnumerable<DObjMeisaiRec> meisaiRecs = await makeMeisaiInitialDataAsync(selectBuzai, 1, true);

				if (meisaiRecs == null)
				{
					return false;
				}

				// A record is a parent only if both parent numbers are null, so each record falls
				// into exactly one of the two lists.
				var oyaRecs = meisaiRecs.Where(A => (!A.MeisaiInf.OYA_MEISAI_NO.HasValue && 
																						 !A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue)).ToList();
				
				var childRecs = meisaiRecs.Where(A => (A.MeisaiInf.OYA_MEISAI_NO.HasValue || 
																							 A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue)).ToList();

				setOyaKohiBugakari(oyaRecs, childRecs);

				// 親部材のデータを挿入する
				DataControl.InsertMeisaiRec(rowIdx, oyaRecs, false);

				// The provisional number is read after the parents are inserted, and it becomes
				// the parent reference for every child.
				long? childOyaKariMeisaiNo = DataControl.GetKariMeisaiNo();
				this.registChildRec(childOyaKariMeisaiNo, childRecs);
				
				RemakeSpread();

				// 親明細のみを取得する。
				var rowWithNo = DataControl.GetMeisaiMainRowWithNo(true);

				var inInLows = rowWithNo.Where(A => A.Key >= insRowIdx);
				var sortedLows = inInLows.OrderBy(A => A.Key).ToList();
				// Parent row indices at or after the insert row are sorted, and the first one past
				// the new parents is taken. For example, with keys 10, 12, 15 and two parents, the
				// result is 15.
				var lastLowIdx = sortedLows.ElementAt(oyaRecs.Count()).Key;

				int beginSelectRowIdx = lastLowIdx;
				int scrollToViewRowCnt = this.reserveRowCnt.Value;
				// The row count is clipped so the selection ends at the last row. For example,
				// with 100 rows and a start of 98, a reserved count of 5 becomes 2.
				if (beginSelectRowIdx + scrollToViewRowCnt > spread.Rows.Count)
				{
					scrollToViewRowCnt = grid.Rows.Count - beginSelectRowIdx;
				}
				CellRange newCellRange = new CellRange(beginSelectRowIdx,
													   this.reserveColIdx.Value,
													   scrollToViewRowCnt,
													   this.reserveColCnt.Value);
				grid.Select(newCellRange, GrapeCity.Windows.SpreadGrid.SelectionType.Row);

				this.LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;

				// 確認セルレンジをクリアする
				ClearReserveCellRange();
				PushUndo(true);
			}
			finally
			{
				// The UI is re-enabled only when notUsing is false, while the select flag is
				// always cleared.
				if (this.notUsing == false)
				{
					IsEnabled = true;
					uchiwakeTree.IsEnabled = true;

				}

				isInformStopBuzaiSelect = false;
			}

			return true;
		}
	}
}
