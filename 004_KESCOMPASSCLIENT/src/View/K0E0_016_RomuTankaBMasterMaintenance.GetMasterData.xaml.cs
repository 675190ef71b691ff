/*
 * Loads the labor unit price B master for the current generation and works out which rows count as
 * changed or deleted. GetMasterData reads the generation details, fills the kind and subject
 * combos and the tree when dataChangeFlag is set, then reloads mstRomuTankaBList and narrows it.
 * The two narrowing methods share mstRomuTankaBList, mstRomuTankaBEdit and the selected tree node:
 * the delete pass marks rows "D", and its result is then merged into the edited rows.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	///     労務単価B単価情報設定クラス
	/// </summary>
	public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
	{
		/// <summary>
		///     削除対象のマスタ情報を絞り込む。
		/// </summary>
		private IEnumerable<UdtMstRomuTankaB> deleteMstDataShiborikomi()
		{
			selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)((TreeView)masterTree).SelectedItem;
			IEnumerable<UdtMstRomuTankaB> selectList = null;
			// A node with no kind code takes every row, a node with a kind code but no subject
			// code takes that kind's rows, and any other node takes rows matching both codes.
			if (selectedTree.Tree.SHUMOKU_CD == null)
			{
				selectList = mstRomuTankaBList;
			}
			else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
			{
				selectList = mstRomuTankaBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
			}
			else
			{
				selectList = mstRomuTankaBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
			}

			// A row is picked for deletion only when no edit row with the same kind, subject and
			// KOSU_SHUBETSU_CD has an UPDATE_CD other than "I"; e.g. a stored row (A, 01, 1) with
			// an edit row (A, 01, 1, "U") is not picked.
			var delDataList = selectList
				.Where(delData => !selectList
								.SelectMany(mstData => mstRomuTankaBEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
								.Where(a => a.mstData.SHUMOKU_CD == a.mstDataEdit.SHUMOKU_CD && a.mstData.KAMOKU_CD == a.mstDataEdit.KAMOKU_CD && a.mstData.KOSU_SHUBETSU_CD == a.mstDataEdit.KOSU_SHUBETSU_CD && a.mstDataEdit.UPDATE_CD != "I")
								.Select(x => x.mstData)
								.Contains(delData)
				)// 追加した場合もそのデータは変更で登録する必要があるので入る
				.OrderBy(delData => delData.SHUMOKU_CD)
				.ThenBy(delData => delData.KAMOKU_CD)
				.ThenBy(delData => delData.KOSU_SHUBETSU_CD);


			// This changes the row objects held in mstRomuTankaBList; the returned query is
			// evaluated again on each read.
			foreach (var item in delDataList)
			{
				item.UPDATE_CD = "D";
			}

			return delDataList;
		}


		/// <summary>
		///     マスタを絞り込んだ情報を上書きする。
		/// </summary>
		private IEnumerable<UdtMstRomuTankaB> updateMstDataShiborikomi(IEnumerable<UdtMstRomuTankaB> enumerable)
		{
			var updataDataList = mstRomuTankaBEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD))
				.OrderBy(mstData => mstData.SHUMOKU_CD)
				.ThenBy(mstData => mstData.KAMOKU_CD)
				.ThenBy(mstData => mstData.KOSU_SHUBETSU_CD);

			// Union yields the edit rows first, then the passed rows not already present by the
			// type's equality.
			if (enumerable.Count() > 0)
				return updataDataList.Union(enumerable);
			return updataDataList;
		}


		/// <summary>
		///     page load when this function execute.
		/// </summary>
		public override async void GetMasterData()

		{
			((UIElement)masterSpread).Focus();
			importMstRomuTankaBList.Clear();

			// 世代管理情報を取得
			var getSedaiKanriDetailLists = await getMstSedaiKanriDetailList();

			// The screen cannot proceed without a generation number, so it reports an error and
			// closes.
			if (getSedaiKanriDetailLists.Count() >= 1)
				sedaiNO = getSedaiKanriDetailLists.Where(s => s.MASTER_KBN == MstKey).FirstOrDefault().SEDAI_NO;
			else
			{
				MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
				return;
			}

			if (dataChangeFlag)
			{
				int? sedaiNo = getSedaiKanriDetailLists.Where(s => s.MASTER_KBN == 18).FirstOrDefault().SEDAI_NO;

				shumokuCombo.ItemsSource = await getMstShumoku(sedaiNo); // 工事種別取得
				// マスタ取得
				shiborikomiKamokuList = await getMstKamoku(sedaiNo); // 科目取得
				kamokuCombo.ItemsSource = shiborikomiKamokuList;
			}

			//労務単価Bマスタを取得
			mstRomuTankaBList = await getMstData();

			//ツリー表示設定
			if (dataChangeFlag)
			{
				await getMasterMainteTree();
			}

			shiborikomiMstData();

			((CellTypeBase)shumokuCombo).UpdateProperties();
			refreshMasterFlg();

			// Clearing the flag means later calls reload only the master rows, not the combos or
			// tree.
			dataChangeFlag = false;
		}
	}
}
