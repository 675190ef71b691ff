/*
 * Sets up the look, merges and locks of the group simulation spread, and handles sorting by a
 * column, moving the cursor to the first input cell and deleting selected records. Each record
 * takes two spread rows, so styling, sorting and deletion all treat a record as a pair of rows
 * starting at an even index. Sorting replaces GroupSimulationView and deletion removes items from
 * it, and both then call SetGroupSimulationSpread again. That call is needed because the merges,
 * locks and colors are set on cells and must be applied again after the rows change. Deleting a
 * stored record queues copies marked "D" in GroupSimulationPrm and sets IsUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Media;

using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// 集計シミュレーション画面での操作を制御
	/// </summary>
	partial class E070_SimulationControl
	{
		#region メソッド

		/// <summary>
		/// 集計シミュレーションスプレッドの見た目とかスプレッドへのイベントを設定します。
		/// </summary>
		public void SetGroupSimulationSpread()
		{
			var spread = Panel.SimulationSpread;

			// With no rows there is nothing to style, and the RowCount - 2 lookup further down
			// would be out of range.
			if (spread.RowCount == 0) { return; }

			// Six frozen rows are the first three two-row records; the same count decides which
			// rows get locked in columns 0 to 3 below.
			var frozenRow = 6;

			spread.FrozenRowCount = frozenRow;

			var borderLine = new BorderLine(Colors.Black, BorderLineStyle.Medium);

			spread.FrozenLine = borderLine;

			spread.DefaultHeaderRowHeight = 50;
			foreach (var row in spread.RowHeader.Rows)
			{
				// ２行でヘッダー行を作るので、偶数かつ0のみの行は0行目から２結合
				if (row.Index % 2 == 0)
				{
					row.Cells[0].RowSpan = 2;
					// The header shows record numbers, not row numbers: row 0 shows "1", row 2
					// shows "2", row 4 shows "3".
					row.Cells[0].Text = ((row.Index + 2) / 2).ToString();
				}
			}

			//最後の計算行だけいやだったので細くした

			var setBorderOptions = new BorderLine(Colors.Black, BorderLineStyle.Thin);

			spread.SetBorder(new CellRange(-1, -1, 1, 1), setBorderOptions, SetBorderOptions.InnerHorizontal);
			// 行結合で左隣のセルを結合し、奇数行の下の罫線を消してくれ
			foreach (var row in spread.Rows)
			{
				if (row.Index % 2 == 0)
				{
					// Column 0 and every column from index 4 on are merged across the record's two
					// rows; columns 1 to 3 stay as two separate cells.
					foreach (var column in spread.Columns.Where(c => (c.Index == 0) || (c.Index > 3)))
					{
						spread[row.Index, column.Index].RowSpan = 2;
					}
				}
				else
				{
					((SpreadBand)row).BorderBottom = setBorderOptions;
				}

				if (row.Index < frozenRow)
				{
					foreach (var column in spread.Columns.Where(c => c.Index < 4))
					{
						//  固定行と集計タイプ列は固定なのでlock
						spread[row.Index, column.Index].Locked = true;
					}
				}
			}
			if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
			{
				// RowCount - 2 is the first row of the last record, so the mark goes on that
				// record's merged header.
				spread.RowHeader.Rows[spread.RowCount - 2].Cells[0].Text = "*";   // 集計行を強調
			}

			// 更新できない色に項目を着色する
			SolidColorBrush brush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
			// This must run after the locks above, because it colors both whole locked columns and
			// single locked cells.
			foreach (var column in spread.Columns)
			{
				if (column.Locked == true)
				{
					column.Background = brush;
				}
				foreach (var row in spread.Rows)
				{
					if (spread[row.Index, column.Index].Locked == true)
					{
						spread[row.Index, column.Index].Background = brush;
					}
				}
			}
			// 計算先集計金額が負数の場合赤文字で表示する。

			var tempView = new VmGroupSimulationView();

			var columnName = CommonUtility.GetPropertyName(() => tempView.StrKeisanSakiShukeiKg);

			var negativThe = new SolidColorBrush(Colors.Red);

			var rows = GroupSimulationView
						.Select((data, i) => new { data, i });

			// The position i in GroupSimulationView is used directly as the spread row index, so
			// each view item must match one spread row.
			foreach (var r in rows)
			{
				if (r.data.KeisanSakiShukeiKg < 0)
				{
					spread[r.i, columnName].Foreground = negativThe;
				}
			}
		}

		/// <summary>
		/// 集計シミュレーション情報のソートを行う。
		/// </summary>
		/// <param name="name">ソートする列の列名</param>
		public void SortGroupSimulation(string name)
		{
			var spread = Panel.SimulationSpread;

			var beforeSortGroupSimulationView = concatGroupSimulationView(GroupSimulationView);

			// The first three entries stay at the top unsorted and are put back in front by
			// Take(3) below.
			var sortGroupSimulationView = beforeSortGroupSimulationView.Skip(3); // ソート対象は集計合計行より下、集計表示内容内容欄
			var ascending = true;

			if (sortColumnName != null)
			{
				string targetHeader = spread.Columns[sortColumnName].Header?.ToString();
				// Clicking the same column again flips the order. For example, the first click on
				// A gives ascending and an ascending mark; the next click finds no descending
				// mark, so it gives descending; a third click finds the descending mark and gives
				// ascending again.
				if (sortColumnName == name)
				{
					ascending = targetHeader.EndsWith(SORT_MARK_DESC);
				}
				if (targetHeader.EndsWith(SORT_MARK_ASC) || targetHeader.EndsWith(SORT_MARK_DESC))
				{
					// ヘッダー名にソートマークがついていれば除去する
					spread.Columns[sortColumnName].Header = targetHeader.Substring(0, targetHeader.Length - SORT_MARK_ASC.Length);
				}
			}

			var vmGroupSim = new VmGroupSimulationView();

			if (name == CommonUtility.GetPropertyName(() => vmGroupSim.StrKeisanSakiShukeiKg))
			{
				sortGroupSimulationView = sortGroupSimulationView.OrderBy(v => v.KeisanSakiShukeiKg);
			}
			else if (name == CommonUtility.GetPropertyName(() => vmGroupSim.GroupNameUe))
			{
				// The upper and lower values are joined so that both parts take part in the order.
				sortGroupSimulationView = sortGroupSimulationView.OrderBy(v => (v.GroupNameUe + v.GroupNameShita));
			}
			else if (name == CommonUtility.GetPropertyName(() => vmGroupSim.GyoshaNameUe))
			{
				sortGroupSimulationView = sortGroupSimulationView.OrderBy(v => (v.GyoshaNameUe + v.GyoshaNameShita));
			}
			else if (name == CommonUtility.GetPropertyName(() => vmGroupSim.KakeRateUe))
			{
				sortGroupSimulationView = sortGroupSimulationView.OrderBy(v => (v.KakeRateUe + v.KakeRateShita));
			}
			else
			{
				// Any other column is sorted by reflection, so the column name must match a
				// property of VmGroupSimulationView.
				sortGroupSimulationView = sortGroupSimulationView.OrderBy(v => typeof(VmGroupSimulationView).GetProperty(name).GetValue(v));
			}
			// 追加したソート項目の場合はここに追記する


			if (!ascending)
			{
				// Reversing the ascending result gives descending order, and rows with equal keys
				// also come out reversed.
				sortGroupSimulationView = sortGroupSimulationView.Reverse();
			}
			spread.Columns[name].Header = spread.Columns[name].Header + (ascending ? SORT_MARK_ASC : SORT_MARK_DESC);
			sortColumnName = name;

			// 比較で使われている集計シミュレーション情報と表示用集計シミュレーション情報を分けてスプレッドに表示するため
			GroupSimulationView = new ObservableCollection<VmGroupSimulationView>(splitGroupSimulationView(beforeSortGroupSimulationView.Take(3).Concat(sortGroupSimulationView).ToList()));

			// A new collection is bound here, so the cell styling is applied again right after.
			spread.ItemsSource = GroupSimulationView;

			SetGroupSimulationSpread();
		}

		/// <summary>
		/// カーソル位置を左上の入力セルにもっていく
		/// </summary>
		public void SelectInitialCell()
		{
			// 入力区分が0以外（未設定を含む）の行があるか
			var hasInputRow = GroupSimulationView.Any(g => g.InputKbn != 0);
			// 入力区分が0の行の次の行を選択する
			var row = hasInputRow ? GroupSimulationView.Count(g => g.InputKbn == 0) : 0;
			// If any row has an input kind other than 0, the rows with kind 0 are taken to come
			// first. For example, six such rows put the cursor on row 6; otherwise it goes to row
			// 0.
			Panel.SimulationSpread.Select(new CellRange(row, 0, 1, 1), SelectionType.New);
		}

		/// <summary>
		/// 選択した行を削除する。
		/// </summary>
		public void SimulationSpareadDeleteRow()
		{
			HashSet<int> target = new HashSet<int>();
			foreach (CellRange range in Panel.SimulationSpread.SelectedRanges)
			{
				var start = 0;
				var count = 0;

				// Other range types leave count at 0 and add no rows.
				switch (range.RangeType)
				{
					case CellRangeType.Cell:
					case CellRangeType.Row:
						start = range.Row;
						count = range.RowCount;
						break;
					case CellRangeType.Column:
					case CellRangeType.Sheet:
						start = 0;
						count = Panel.SimulationSpread.RowCount;
						break;
				}

				foreach (var i in Enumerable.Range(start, count))
				{
					target.Add(i);
				}
			}

			// Each selected row is mapped to the first row of its record, so rows 5 and 6 give 4
			// and 6. Deleting in descending order keeps the lower indices valid while records
			// above them are removed.
			var deleteRecord = target
				.Select(r => (r / 2) * 2).Distinct().OrderByDescending(r => r).ToArray();
			// スプレッドで表示するために２行で表示している
			// ２行まとめて削除するのでひとつが選択してたらベース集計行も消す
			// 変えるときは全部見れ

			foreach (var r in deleteRecord)
			{
				// Only records that are not new and have input kind 1 are removed; other selected
				// records are left in place without notice.
				if (!GroupSimulationView[r].IsNewRow && GroupSimulationView[r].InputKbn == 1)
				{
					// 新規行はCOLLECTIONはもってない
					var view = GroupSimulationView[r];

					if (view.OrgGroupSimulation != null)
					{
						// Update_Cdを"D"にしてGroupSimulationPrmに追加
						foreach (var org in view.OrgGroupSimulation)
						{
							var udt = this.convPrm(org);
							udt.UPDATE_CD = "D";
							GroupSimulationPrm.Add(udt);
						}

						this.IsUpdate = true;

					}

					// The lower row is removed first so that r still points at the record's upper
					// row.
					GroupSimulationView.RemoveAt(r + 1);
					GroupSimulationView.RemoveAt(r);
				}
			}
			this.SetGroupSimulationSpread();
		}

		/// <summary>
		/// Model変換処理
		/// </summary>
		/// <param name="udt"></param>
		/// <returns></returns>
		private UdtGroupSimulationPrm convPrm(UdtGroupSimulation udt)
		{
			// The BEFORE_ fields are filled from the same current values, so the copy keeps the
			// group code and names as they were at conversion; the caller then sets UPDATE_CD.
			var groupSimulationPrm = new UdtGroupSimulationPrm
			{
				UPDATE_CD = udt.UPDATE_CD,
				BUKEN_NO = udt.BUKEN_NO,
				UCHIWAKE_NO = udt.UCHIWAKE_NO,
				MEISAI_NO = udt.MEISAI_NO,
				END_UCHIWAKE_NO = udt.END_UCHIWAKE_NO,
				INPUT_KBN = udt.INPUT_KBN,
				SHUKEI_1_CODE_TXT = udt.SHUKEI_1_CODE_TXT,
				SHUKEI_GROUP_1_NM_UE = udt.SHUKEI_GROUP_1_NM_UE,
				SHUKEI_GROUP_1_NM_SHITA = udt.SHUKEI_GROUP_1_NM_SHITA,
				SHUKEI_GROUP_2_NM_UE = udt.SHUKEI_GROUP_2_NM_UE,
				SHUKEI_GROUP_2_NM_SHITA = udt.SHUKEI_GROUP_2_NM_SHITA,
				SHUKEI_GROUP_3_NM_UE = udt.SHUKEI_GROUP_3_NM_UE,
				SHUKEI_GROUP_3_NM_SHITA = udt.SHUKEI_GROUP_3_NM_SHITA,
				SHUKEI_GROUP_4_NM_UE = udt.SHUKEI_GROUP_4_NM_UE,
				SHUKEI_GROUP_4_NM_SHITA = udt.SHUKEI_GROUP_4_NM_SHITA,
				SHUKEI_GROUP_5_NM_UE = udt.SHUKEI_GROUP_5_NM_UE,
				SHUKEI_GROUP_5_NM_SHITA = udt.SHUKEI_GROUP_5_NM_SHITA,
				HASU_CHOSEI_0_CD = udt.HASU_CHOSEI_0_CD,
				HASU_CHOSEI_1_CD = udt.HASU_CHOSEI_1_CD,
				HASU_CHOSEI_2_CD = udt.HASU_CHOSEI_2_CD,
				HASU_CHOSEI_3_CD = udt.HASU_CHOSEI_3_CD,
				HASU_CHOSEI_4_CD = udt.HASU_CHOSEI_4_CD,
				HASU_CHOSEI_5_CD = udt.HASU_CHOSEI_5_CD,
				HASU_CHOSEI_6_CD = udt.HASU_CHOSEI_6_CD,
				HASU_CHOSEI_7_CD = udt.HASU_CHOSEI_7_CD,
				HASU_CHOSEI_8_CD = udt.HASU_CHOSEI_8_CD,
				HASU_CHOSEI_9_CD = udt.HASU_CHOSEI_9_CD,
				SOGAKU_0_KG = udt.SOGAKU_0_KG,
				SOGAKU_1_KG = udt.SOGAKU_1_KG,
				SOGAKU_2_KG = udt.SOGAKU_2_KG,
				SOGAKU_3_KG = udt.SOGAKU_3_KG,
				SOGAKU_4_KG = udt.SOGAKU_4_KG,
				SOGAKU_5_KG = udt.SOGAKU_5_KG,
				SOGAKU_6_KG = udt.SOGAKU_6_KG,
				SOGAKU_7_KG = udt.SOGAKU_7_KG,
				SOGAKU_8_KG = udt.SOGAKU_8_KG,
				SOGAKU_9_KG = udt.SOGAKU_9_KG,
				BEFORE_SHUKEI_1_CODE_TXT = udt.SHUKEI_1_CODE_TXT,
				BEFORE_SHUKEI_GROUP_1_NM_UE = udt.SHUKEI_GROUP_1_NM_UE,
				BEFORE_SHUKEI_GROUP_1_NM_SHITA = udt.SHUKEI_GROUP_1_NM_SHITA,
				BEFORE_SHUKEI_GROUP_2_NM_UE = udt.SHUKEI_GROUP_2_NM_UE,
				BEFORE_SHUKEI_GROUP_2_NM_SHITA = udt.SHUKEI_GROUP_2_NM_SHITA,
				BEFORE_SHUKEI_GROUP_3_NM_UE = udt.SHUKEI_GROUP_3_NM_UE,
				BEFORE_SHUKEI_GROUP_3_NM_SHITA = udt.SHUKEI_GROUP_3_NM_SHITA,
				BEFORE_SHUKEI_GROUP_4_NM_UE = udt.SHUKEI_GROUP_4_NM_UE,
				BEFORE_SHUKEI_GROUP_4_NM_SHITA = udt.SHUKEI_GROUP_4_NM_SHITA,
				BEFORE_SHUKEI_GROUP_5_NM_UE = udt.SHUKEI_GROUP_5_NM_UE,
				BEFORE_SHUKEI_GROUP_5_NM_SHITA = udt.SHUKEI_GROUP_5_NM_SHITA,
				UPDATE_DT = udt.UPDATE_DT,
				UPDATE_LOGIN_ID = udt.UPDATE_LOGIN_ID,
				UPDATE_PG = udt.UPDATE_PG,
				CREATE_DT = udt.CREATE_DT,
				CREATE_LOGIN_ID = udt.CREATE_LOGIN_ID,
				CREATE_PG = udt.CREATE_PG,
			};
			return groupSimulationPrm;
		}

		#endregion
	}

}
