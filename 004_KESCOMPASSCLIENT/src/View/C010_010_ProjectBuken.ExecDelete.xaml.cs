/*
 * Deletes the folder, projects or buken records selected on the project/buken screen. It first
 * collects the selection from the tree node or from the active grid. Under the teldalix option
 * code it blocks deletion when any affected record carries a particular summary status, then asks
 * the user to confirm. When C040_ProjectBukenDelete reports success, it refreshes the tree or
 * grids for the active mode and returns focus. In buken mode it also clears the application-wide
 * buken info if that buken was deleted, and sets dialogResultFlg.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using Infragistics.Windows.DockManager;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// プロジェクト／物件画面のコードビハインドファイル
	/// </summary>
	public partial class C010_010_ProjectBuken
	{
		/// <summary>
		/// 選択中のプロジェクト／物件を削除する
		/// </summary>
		private async Task execDelete()
		{
			// This default instance is only replaced in folder mode. The grid modes fill
			// selectedItems directly and never use it.
			UdtIOProjectBukenInf_List selectedInfo = new UdtIOProjectBukenInf_List();
			KSpreadGrid grid = null;
			// Stays 0 in folder mode. In project mode it is later used to choose the row the
			// project grid returns to.
			int selectedRowIndex = 0;
			IList<UdtIOProjectBukenInf_List> selectedItems = new List<UdtIOProjectBukenInf_List>();

			// フォルダーから呼ばれている場合
			switch (activeMode)
			{
				// In folder mode the current tree node is the only item to delete, and grid stays
				// null.
				case PJ_BK_MODE.FOLDER:
					selectedInfo = new UdtIOProjectBukenInf_List(currentTree.Tree);
					selectedItems.Add(selectedInfo);
					break;
				case PJ_BK_MODE.PROJECT:
					grid = projectSpread;
					break;
				case PJ_BK_MODE.BUKEN:
					grid = bukenSpread;
					break;
			}

			// The active row index is captured now because the grid rows change once deletion and
			// refresh run.
			if (grid != null)
			{
				// 選択中のプロジェクト／物件情報をすべて取得する
				foreach (UdtIOProjectBukenInf_List item in getDispSelectedItems(grid))
				{
					selectedItems.Add(item);
				}
				selectedRowIndex = grid.ActiveRowIndex;
			}

			// 選択されているデータがない場合
			if (selectedItems == null || selectedItems.Count == 0)
			{
				// The error text is formatted with the project and buken captions, and nothing
				// further runs.
				MessageBox.Show(
					string.Format(
					Message.EC010_007,
					CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// OP6の場合,選択したデータに総括情報があれば削除不可
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
			{
				// Set by whichever mode-specific check finds a record whose
				// SOKATSU_SONOTA_YOBI_MIDASHI_1 equals the status text stored in
				// WF_STATUS_DIC_OPCD_6 under the key C010.
				var isNotDelete = false;
				//フォルダーから呼ばれている場合はフォルダー情報を直接取得
				switch (activeMode)
				{
					case PJ_BK_MODE.FOLDER:
						IList<UdtIOProjectBukenInf_List> folderData = selectedItems;
						if (folderData.Where(x => ((UdtIOProjectBukenInf)x).SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(y => y.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString()).Count() > 0)
						{
							isNotDelete = true;
						}
						break;
					case PJ_BK_MODE.PROJECT:
						// プロジェクト配下の物件情報を取得して判定する
						foreach (UdtIOProjectBukenInf_List projectItem in selectedItems)
						{
							// The selected project rows are not checked themselves. Each project's
							// buken list is fetched from the service one project at a time. The
							// loop stops at the first match, so later projects are not queried.
							WsSearchProjectBuken searchJoken = setSearchJoken(EsCommonConstant.YOKYU_KBN.SELECT, ((UdtIOProjectBukenInf)projectItem).PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.NORMAL);
							WsIOProjectBuken searchResult = await searchProjectBukenAsync(searchJoken, "execDelete");
							IEnumerable<UdtIOProjectBukenInf_List> relationData = new List<UdtIOProjectBukenInf_List>(searchResult.ProjectBukenInfo_List);
							if (relationData.Where(x => ((UdtIOProjectBukenInf)x).SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(y => y.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString()).Count() > 0)
							{
								isNotDelete = true;
								break;
							}
						}
						break;
					case PJ_BK_MODE.BUKEN:
						if (selectedItems.Where(x => ((UdtIOProjectBukenInf)x).SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(y => y.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString()).Count() > 0)
						{
							isNotDelete = true;
						}
						break;
				}

				if (isNotDelete)
				{
					// Deletion is refused for the whole selection, even when only one record
					// matches.
					MessageBox.Show(Model.Z006_LanranorCustomCommon.WF_NOTDEL_MSG_PJBK_OPCD6, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
			}



			// 確認ダイアログの表示
			var checkMessage = string.Empty;
			switch (activeMode)
			{
				case PJ_BK_MODE.FOLDER:
					checkMessage = string.Format(Message.QC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
					break;
				case PJ_BK_MODE.PROJECT:
					checkMessage = string.Format(Message.QC010_002, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
					break;
				case PJ_BK_MODE.BUKEN:
					checkMessage = string.Format(Message.QC010_003, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
					break;
			}

			// The default button is No. Any result other than Yes, such as closing the dialog,
			// aborts without deleting.
			if (MessageBox.Show(
				checkMessage,
				Display.DLG_DELETE_CHECK,
				MessageBoxButton.YesNo, MessageBoxImage.Question,
				System.Windows.MessageBoxResult.No) != System.Windows.MessageBoxResult.Yes)
			{
				return;
			}


			C040_ProjectBukenDelete cDelete = new C040_ProjectBukenDelete();
			IList<UdtIOProjectBukenInf_List> deletedItem = selectedItems;
			// When the delete call returns false, no refresh or focus change happens.
			if (await cDelete.DeleteProjectBukenAsync(deletedItem))
			{
				switch (activeMode)
				{
					case PJ_BK_MODE.FOLDER:
						IList<VmTree<UdtProjectInf>> srcTree = projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
						// The tree is refreshed at the deleted folder's parent, looked up through
						// OYA_PROJECT_NO. When no parent is found, null is passed.
						var item = getTreeChildrenInfo(srcTree.FirstOrDefault(), currentTree.Tree.OYA_PROJECT_NO);
						await refreshTree(item == null ? null : item.Tree);
						projectTree.Focus();
						break;
					case PJ_BK_MODE.PROJECT:
						// Rows.Count still holds the count from before deletion. For example, with
						// 10 rows, 3 deleted and active index 8: 9 >= 7, so the index becomes 6,
						// the last row that remains.
						if (selectedRowIndex + 1 >= projectSpread.Rows.Count - selectedItems.Count)
						{
							selectedRowIndex = projectSpread.Rows.Count - selectedItems.Count - 1;
						}
						await refreshOyaBukenSpread(null, false, selectedRowIndex);

						// The buken grid is reloaded and focus moved only when at least one
						// project row remains.
						if (projectSpread.Rows.Count > 0)
						{
							await refreshBukenSpread(null);
							projectSpread.Focus();
						}
						break;
					case PJ_BK_MODE.BUKEN:
						await refreshBukenSpread(null);
						if (bukenSpread.Rows.Count > 0)
						{
							bukenSpread.Focus();
						}

						//削除データの中に選択中の物件が存在する場合、グローバルデータを初期化する
						if (selectedItems.Any(x => ((UdtIOProjectBukenInf_List)x).BUKEN_NO == ((App)Application.Current).bukenInfo.BUKEN_NO))
						{
							((App)Application.Current).bukenInfo.BUKEN_NO = null;
							((App)Application.Current).bukenInfo.PROJECT_NO = null;
							((App)Application.Current).bukenInfo.BUKEN_NM_1 = null;
							((App)Application.Current).bukenInfo.BUKEN_NM_2 = null;
							((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = null;
							((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = null;
							((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = null;
							((App)Application.Current).bukenInfo.KANZAN_KBN = null;
							((App)Application.Current).bukenInfo.SEKO_MENSEKI = null;
							((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = null;
							// Under belsavex, three extra fields of the global buken info are also
							// cleared.
							if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
							{
								((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = null;
								((App)Application.Current).bukenInfo.HACHUSAKI_NM = null;
								((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = null;
							}
						}
						// dialogResultFlg is set only in buken mode, after a successful delete.
						dialogResultFlg = true;
						break;
				}
			}
		}
	}
}
