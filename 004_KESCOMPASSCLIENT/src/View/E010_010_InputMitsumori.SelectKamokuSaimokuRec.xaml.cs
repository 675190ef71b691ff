/*
 * Part of the quotation-input window. It handles follow-up work when a cell is confirmed, turns
 * grid cell positions into screen coordinates, and builds the candidate lists for choosing a
 * kamoku or a saimoku. Every method reads through ActivePanel, so a panel must be active before
 * any of them is called. The two list builders take the classification codes from the clicked row,
 * filter the panel's BukenInitData master lists by them, and widen the filter when nothing
 * matches.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_010_InputMitusmori.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_010_InputMitsumori : KXamRibbonWindow
	{
#region 受入デフォルト

		/// <summary>
		/// セルが確定された（入力完了）時の下流処理[インターセプター]
		/// 下段：積上げ階層2行目（品種）以下に対する処理
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="colInf"></param>
		/// <param name="retVal"></param>
		private void setMakerInfo(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnInf colInf, object retVal)
		{
			string colName = colInf.ColumnName;
			switch (colName)
			{
				case "MAKER_CD":
				case "MAKER_NM":
				case "MAKER_MOTO_TEIKA_RT":
				case "MAKER_TEI_TEIKA_RT":
					//メーカー選択した時の情報
					if (retVal.GetType() != typeof(UdtReadMakerListRet)) return;
					var makerRow = retVal as UdtReadMakerListRet;
					var viewRow = this.ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, false);
					viewRow.MeisaiKihon.MAKER_CD = makerRow.MAKER_CD;
					viewRow.MeisaiKihon.MAKER_NM = makerRow.MAKER_NM;
					// The maker list's MOTO_TEIKA_RT and TEI_TEIKA_RT fields are stored under the
					// row's MAKER_-prefixed names.
					viewRow.MeisaiKihon.MAKER_MOTO_TEIKA_RT = makerRow.MOTO_TEIKA_RT;
					viewRow.MeisaiKihon.MAKER_TEI_TEIKA_RT = makerRow.TEI_TEIKA_RT;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// 科目マスタ画面を表示し選択した科目を取得
		/// </summary>
		/// <param name="cell">科目が記載されているセル</param>
		/// <returns>科目マスタ情報</returns>
		private async Task inputSelectCellAfterAsync(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnInf colInf)
		{
			switch (colInf.ColumnName)
			{
				default:
					break;
			}
		}

#endregion

#region マスタ設定

		/// <summary>
		/// スクリーン上のセル位置を取得
		/// </summary>
		/// <param name="Cell">対象セル</param>
		/// <returns></returns>
		private System.Windows.Point getCellScreenPosition(GrapeCity.Windows.SpreadGrid.Cell Cell)
		{
			// PointToScreen gives device pixels, so the origin is divided by the DPI scale to get
			// device-independent units before the cell bounds are added. For example, an origin of
			// (300,200) at 1.5 scale becomes (200,133.3), and a cell at Left 40, Top 20 gives
			// (240,153.3).
			System.Windows.Point rootPosition = this.ActivePanel.Spread.PointToScreen(new System.Windows.Point(0, 0));
			System.Windows.Rect cellRect = this.ActivePanel.Spread.GetCellDisplayBounds(Cell.Position.Row, Cell.Position.Column, GrapeCity.Windows.SpreadGrid.SpreadArea.Root);
			var dpiScaleFactors = ControlsUtility.GetDpiScaleFactor(this);
			return new System.Windows.Point(rootPosition.X / dpiScaleFactors.X + cellRect.Left, rootPosition.Y / dpiScaleFactors.Y + cellRect.Top);
		}

		/// <summary>
		/// スクリーン上の明細名セル位置を取得
		/// </summary>
		/// <param name="Cell">対象セル</param>
		/// <returns></returns>
		private System.Windows.Point getMeisaiCellScreenPosition(GrapeCity.Windows.SpreadGrid.Cell Cell)
		{
			// This does the same calculation as getCellScreenPosition but measures against
			// spreadMeisho, so the cell must belong to that grid.
			System.Windows.Point rootPosition = this.ActivePanel.spreadMeisho.PointToScreen(new System.Windows.Point(0, 0));
			System.Windows.Rect cellRect = this.ActivePanel.spreadMeisho.GetCellDisplayBounds(Cell.Position.Row, Cell.Position.Column, GrapeCity.Windows.SpreadGrid.SpreadArea.Root);
			var dpiScaleFactors = ControlsUtility.GetDpiScaleFactor(this);
			return new System.Windows.Point(rootPosition.X / dpiScaleFactors.X + cellRect.Left, rootPosition.Y / dpiScaleFactors.Y + cellRect.Top);
		}

		/// <summary>
		/// 科目選択
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private IEnumerable<UdtReadKamokuListRet> selectKamokuRec(GrapeCity.Windows.SpreadGrid.Cell cell)
		{
			// The column's table name decides where SHUMOKU_CD comes from. Any other table returns
			// null instead of a list, so callers must handle null.
			DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
			string shumokuCd = string.Empty;
			switch (colInf.TableName)
			{
				case "UdtIOUchiwakeInf":
					var uchiwakeView = this.ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
					shumokuCd = uchiwakeView.UchiwakeKihon.SHUMOKU_CD;
					break;

				case "UdtIOMeisaiInf":
					// Meisai rows take the code from the first parent uchiwake. First throws if
					// OyaUchiwakeList is empty.
					var oyaUchiwake = this.ActivePanel.MeisaiData.OyaUchiwakeList.First();
					shumokuCd = oyaUchiwake.SHUMOKU_CD;

					break;

				default:
					return null;
			}

			var result = new List<UdtReadKamokuListRet>();
			// A blank entry always sits at index 0, so a count of 1 later means no master records
			// were added.
			result.Add(new UdtReadKamokuListRet());
			if (string.IsNullOrEmpty(shumokuCd))
			{
				result.AddRange(this.ActivePanel.BukenInitData.KamokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
			}
			else
			{
				result.AddRange(this.ActivePanel.BukenInitData.KamokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.DISP_NO).ToArray());
				// If no kamoku matches the code, the full list is shown instead. For example, with
				// SHUMOKU_CD "A" and no matches, [blank] becomes blank plus every kamoku, sorted
				// by SHUMOKU_CD then DISP_NO.
				if (result.Count == 1)
				{
					result.AddRange(this.ActivePanel.BukenInitData.KamokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
				}
			}
			return result;
		}

		/// <summary>
		/// 細目選択
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private IEnumerable<UdtReadSaimokuListRet> selectSaimokuRec(GrapeCity.Windows.SpreadGrid.Cell cell)
		{
			DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
			string shumokuCd = string.Empty;
			string kamokuCd = string.Empty;
			switch (colInf.TableName)
			{
				case "UdtIOUchiwakeInf":
					var uchiwakeView = this.ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
					shumokuCd = uchiwakeView.UchiwakeKihon.SHUMOKU_CD;
					kamokuCd = uchiwakeView.UchiwakeKihon.KAMOKU_CD;
					break;

				case "UdtIOMeisaiInf":
					var oyaUchiwake = this.ActivePanel.MeisaiData.OyaUchiwakeList.First();
					// A meisai row uses its own KAMOKU_CD but its parent uchiwake's SHUMOKU_CD.
					var meisaiView = this.ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
					shumokuCd = oyaUchiwake.SHUMOKU_CD;
					kamokuCd = meisaiView.MeisaiKihon.KAMOKU_CD;
					break;

				default:
					return null;
			}

			var result = new List<UdtReadSaimokuListRet>();
			result.Add(new UdtReadSaimokuListRet());
			// Narrowing goes from both codes, to SHUMOKU_CD alone, to everything. An empty
			// SHUMOKU_CD skips straight to the full list, even when a KAMOKU_CD is set.
			if (string.IsNullOrEmpty(shumokuCd) == false)
			{
				if (string.IsNullOrEmpty(kamokuCd) == false)
				{
					result.AddRange(this.ActivePanel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
					if (result.Count == 1)
					{
						// When both codes are set but no saimoku matches the pair, all saimoku
						// under the same SHUMOKU_CD are offered.
						result.AddRange(this.ActivePanel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
					}
				}
				else
				{
					result.AddRange(this.ActivePanel.BukenInitData.SaimokuList.Where(A => A.SHUMOKU_CD == shumokuCd).OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
				}
			}

			// This is the final fallback for an empty SHUMOKU_CD or for codes that match nothing.
			// For example, shumoku "A" with no saimoku at all leaves [blank], so every saimoku is
			// appended, sorted by SHUMOKU_CD, KAMOKU_CD and DISP_NO.
			if (result.Count == 1)
			{
				result.AddRange(this.ActivePanel.BukenInitData.SaimokuList.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).ToArray());
			}
			return result;
		}

#endregion

	}
}
