/*
 * Finds grid cells in the estimate grid that still need a unit price or a quantity entered, and
 * hands them to setCellPosition together with the requested move direction. Each grid row's view
 * model, taken from its Tag, is joined to the panel's detail records by management number and then
 * to the grid column whose name is built from the field name and the detail's MOTO_TEI_KBN.
 * Breakdown and line-item data take separate but parallel paths. If setCellPosition returns false,
 * an information message matching the price or quantity mode is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : global::System.Windows.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// tankaSuryoKbn picks which check runs, and moveKbn is passed unchanged to
		/// setCellPosition; any tankaSuryoKbn other than TANKA or SURYO returns before the search
		/// and shows no message.
		/// </summary>
		public void MoveCheck(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn, K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_KBN moveKbn)
		{
			var spread = this.spread;
			IEnumerable<DObjPosition> objs = null;
			// Only rows whose KanriRowEdaban equals this value are checked; because this is a
			// lifted int? comparison, a null edaban matches rows whose KanriRowEdaban is also
			// null.
			int? edaban = this.DataControl.GetMainRowEdaban();
			K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN dataKbn = this.DataKbn;
			switch (dataKbn)
			{
			case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
			{
				// The array index equals the grid row index, and that index becomes RowNo in each
				// found position.
				VmUchiwakeView[] vmList = (from n in spread.Rows
				select n.Tag as VmUchiwakeView).ToArray();
				K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn2 = tankaSuryoKbn;
				// TANKA is handled by the query after this block and SURYO by the one inside it.
				if (tankaSuryoKbn2 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA)
				{
					if (tankaSuryoKbn2 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO)
					{
						return;
					}
					// Quantity check: a detail counts when it has a unit code, unit name, price or
					// amount but its quantity is null or zero, and the position points at its
					// UCHIWAKE_SU column. Rows of type "T", rows marked with UPDATE_CD "D", and
					// breakdown kinds other than 0 and 3 are skipped.
					objs = (from A in ((vmList.Select((VmUchiwakeView n, int index) => new
					{
						index,
						n
					})).ToDictionary(n => n.index, n => n.n).Join(UchiwakeData.UchiwakeDetailList, A => A.Value.KanriNo, B => (!(B.UCHIWAKE_NO == null)) ? B.UCHIWAKE_NO : B.KARI_UCHIWAKE_NO, (A, B) => new
					{
						A,
						B
					}))
					join C in this.Spread.Columns.ToList() on E010_MitsumoriCommon.MakeColumnName(nameof(UdtIOUchiwakeDetail), "UCHIWAKE_SU", A.B.MOTO_TEI_KBN) equals C.Name
					where !(A.A.Value.KanriRowType == "T") && A.A.Value.KanriRowEdaban == edaban && A.A.Value.UchiwakeKihon.UPDATE_CD != "D" && (A.A.Value.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 0 || A.A.Value.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 3) && (A.B.TANI_CD != null || A.B.TANI_NM != null || A.B.UCHIWAKE_TN != null || A.B.UCHIWAKE_KG != null) && (A.B.UCHIWAKE_SU == null || A.B.UCHIWAKE_SU == 0m)
					select new DObjPosition
					{
						// A row joins one detail per matching management number, so a single row
						// can produce several positions, one for each column that MOTO_TEI_KBN
						// selects.
						RowNo = A.A.Key,
						ColumnNo = C.Index
					}).ToList<DObjPosition>();
					break;
				}
				// Price check: a detail counts when its quantity is non-zero, it has a unit code
				// or name, and its amount is null or zero; the position points at its UCHIWAKE_TN
				// column.
				objs = (from A in ((vmList.Select((VmUchiwakeView n, int index) => new
				{
					index,
					n
				})).ToDictionary(n => n.index, n => n.n).Join(UchiwakeData.UchiwakeDetailList, A => A.Value.KanriNo, B => (!(B.UCHIWAKE_NO == null)) ? B.UCHIWAKE_NO : B.KARI_UCHIWAKE_NO, (A, B) => new
				{
					A,
					B
				}))
				join C in this.Spread.Columns.ToList() on E010_MitsumoriCommon.MakeColumnName(nameof(UdtIOUchiwakeDetail), "UCHIWAKE_TN", A.B.MOTO_TEI_KBN) equals C.Name
				where !(A.A.Value.KanriRowType == "T") && A.A.Value.KanriRowEdaban == edaban && A.A.Value.UchiwakeKihon.UPDATE_CD != "D" && (A.A.Value.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 0 || A.A.Value.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 3) && A.B.UCHIWAKE_SU != null && !(A.B.UCHIWAKE_SU == 0m) && (A.B.TANI_CD != null || A.B.TANI_NM != null) && (A.B.UCHIWAKE_KG == null || A.B.UCHIWAKE_KG == 0m)
				select new DObjPosition
				{
					RowNo = A.A.Key,
					ColumnNo = C.Index
				}).ToList<DObjPosition>();
				break;
			}
			// Mirrors the breakdown case against MeisaiDetailList, matching on MEISAI_NO or else
			// KARI_MEISAI_NO, but accepts only line-item kind 0.
			case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
			{
				VmMeisaiView[] vmList2 = (from n in spread.Rows
				select n.Tag as VmMeisaiView).ToArray();
				K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn3 = tankaSuryoKbn;
				if (tankaSuryoKbn3 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA)
				{
					if (tankaSuryoKbn3 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO)
					{
						return;
					}
					// Quantity check for line items, using the same conditions as the breakdown
					// version and targeting the MEISAI_SU column.
					objs = (from A in ((vmList2.Select((VmMeisaiView n, int index) => new
					{
						index,
						n
					})).ToDictionary(n => n.index, n => n.n).Join(MeisaiData.MeisaiDetailList, A => A.Value.KanriNo, B => (!(B.MEISAI_NO == null)) ? B.MEISAI_NO : B.KARI_MEISAI_NO, (A, B) => new
					{
						A,
						B
					}))
					join C in this.Spread.Columns.ToList() on E010_MitsumoriCommon.MakeColumnName(nameof(UdtIOMeisaiDetail), "MEISAI_SU", A.B.MOTO_TEI_KBN) equals C.Name
					where !(A.A.Value.KanriRowType == "T") && A.A.Value.KanriRowEdaban == edaban && A.A.Value.MeisaiKihon.UPDATE_CD != "D" && A.A.Value.MeisaiKihon.MEISAI_SHUBETSU_KBN == 0 && (A.B.TANI_CD != null || A.B.TANI_NM != null || A.B.MEISAI_TN != null || A.B.MEISAI_KG != null) && (A.B.MEISAI_SU == null || A.B.MEISAI_SU == 0m)
					select new DObjPosition
					{
						RowNo = A.A.Key,
						ColumnNo = C.Index
					}).ToList<DObjPosition>();
					break;
				}
				// Price check for line items, using the same conditions as the breakdown version
				// and targeting the MEISAI_TN column.
				objs = (from A in ((vmList2.Select((VmMeisaiView n, int index) => new
				{
					index,
					n
				})).ToDictionary(n => n.index, n => n.n).Join(MeisaiData.MeisaiDetailList, A => A.Value.KanriNo, B => (!(B.MEISAI_NO == null)) ? B.MEISAI_NO : B.KARI_MEISAI_NO, (A, B) => new
				{
					A,
					B
				}))
				join C in this.Spread.Columns.ToList() on E010_MitsumoriCommon.MakeColumnName(nameof(UdtIOMeisaiDetail), "MEISAI_TN", A.B.MOTO_TEI_KBN) equals C.Name
				where !(A.A.Value.KanriRowType == "T") && A.A.Value.KanriRowEdaban == edaban && A.A.Value.MeisaiKihon.UPDATE_CD != "D" && A.A.Value.MeisaiKihon.MEISAI_SHUBETSU_KBN == 0 && A.B.MEISAI_SU != null && !(A.B.MEISAI_SU == 0m) && (A.B.TANI_CD != null || A.B.TANI_NM != null) && (A.B.MEISAI_KG == null || A.B.MEISAI_KG == 0m)
				select new DObjPosition
				{
					RowNo = A.A.Key,
					ColumnNo = C.Index
				}).ToList<DObjPosition>();
				break;
			}
			}
			// For any DataKbn other than UCHIWAKE or MEISAI, objs is still null when it is passed
			// here.
			bool flag = !setCellPosition(moveKbn, objs, null);
			if (flag)
			{
				K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn4 = tankaSuryoKbn;
				// The message is chosen by the same mode that chose the query, so the other-mode
				// return here cannot be reached after a search.
				if (tankaSuryoKbn4 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA)
				{
					if (tankaSuryoKbn4 != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO)
					{
						return;
					}
					// Shown after a quantity search when setCellPosition returns false.
					MessageBox.Show(this.Win, Message.IE010_021, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
				else
				{
					// Shown after a price search when setCellPosition returns false.
					MessageBox.Show(this.Win, Message.IE010_020, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
			}
		}
	}
}
