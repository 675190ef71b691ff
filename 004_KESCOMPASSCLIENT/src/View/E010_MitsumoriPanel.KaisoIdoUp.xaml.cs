/*
 * Moves the rows selected in the spread grid one level up or down in the tree hierarchy.
 * kaisoIdoAsync is the entry point: for a downward move it first checks the resulting depth
 * against a server-read maximum, then it saves pending data and dispatches to kaisoIdoUp or
 * kaisoIdoDown. kaisoIdoUp reparents the selected rows to the current node's parent and renumbers
 * the rows left behind, sending both lists in one service call. It then makes the parent the
 * current node and reloads the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
	{
		public async Task<bool> kaisoIdoAsync(KAISO_IDO_KBN prm)
		{
			switch (prm)
			{
				// An upward move needs no pre-check here; only a downward move can add depth.
				case KAISO_IDO_KBN.UP:
					break;
				case KAISO_IDO_KBN.DOWN:
				{
					// The rows would land one level below the current node; a null TREE_LEVEL
					// leaves this null, which makes totalKaiso null below and skips the depth
					// check.
					int? reqUchiwakeKaisoLevel = (this.CurrentNode.Tree.TREE_LEVEL == null) ? null : new int?(this.CurrentNode.Tree.TREE_LEVEL.Value + 1);
					IEnumerable<VmUchiwakeView> sourceView = this.DataControl.GetUMainViewByAllRange(this.spread, false);
					if (sourceView.Count<VmUchiwakeView>() == 0)
					{
						return false;
					}
					List<UdtKeyBukenUchiwakePrm> listinParam = new List<UdtKeyBukenUchiwakePrm>();
					foreach (VmUchiwakeView vmuchiwake in sourceView)
					{
						long? uchiwakeno = vmuchiwake.UchiwakeKihon.UCHIWAKE_NO;
						if (uchiwakeno != null)
						{
							UdtKeyBukenUchiwakePrm readPrm = new UdtKeyBukenUchiwakePrm();
							readPrm.BUKEN_NO = vmuchiwake.UchiwakeKihon.BUKEN_NO;
							readPrm.UCHIWAKE_NO = vmuchiwake.UchiwakeKihon.UCHIWAKE_NO;
							listinParam.Add(readPrm);
						}
					}
					// Reads the deepest level among the selected rows' subtrees; a null result
					// aborts the move.
					int? maxUchiwakeKaiso = await this.ReadMaxUchiwakeKaisoAsync(listinParam);
					if (maxUchiwakeKaiso == null)
					{
						return false;
					}
					int? totalKaiso = reqUchiwakeKaisoLevel + maxUchiwakeKaiso;
					int maxKaiso = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MAX_KAISO_UCHIWAKE;
					// Example: a current node at level 2 gives 3, and a deepest subtree of 2 makes
					// 5, which is rejected if MAX_KAISO_UCHIWAKE is 5 or less.
					if (totalKaiso.GetValueOrDefault() >= maxKaiso && totalKaiso != null)
					{
						string message = string.Format(Message.EE010_008, K_ESCOMPASS_CLIENT.Properties.Settings.Default.MAX_KAISO_UCHIWAKE);
						MessageBox.Show(this.Win, message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
						return false;
					}
					break;
				}
				default:
					return false;
			}
			// Pending edits are saved before either move, so a failed save stops the move before
			// any hierarchy change is sent.
			if (!(await this.SaveMitsumoriDataAsync()))
			{
				return false;
			}
			switch (prm)
			{
				case KAISO_IDO_KBN.UP:
					return await this.kaisoIdoUp();
				case KAISO_IDO_KBN.DOWN:
					return await this.kaisoIdoDown();
				default:
					return false;
			}
		}

		public async Task<bool> kaisoIdoUp()
		{
			bool ret = false;
			KSpreadGrid spread = this.spread;
			bool isCheckAll = false;
			bool isToBukenRet = false;
			IEnumerable<VmUchiwakeView> sourceView = this.DataControl.GetUMainViewByAllRange(spread, isCheckAll);
			if (sourceView.Count<VmUchiwakeView>() != 0)
			{
				long? selectedUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
				long? selectedOyaUchiwakeNo = this.CurrentNode.Tree.OYA_UCHIWAKE_NO;
				// If this check fails, the current node's number is dropped and passed as null to
				// SetHaitaAsync below.
				if (!(await this.oldUchiwakeNoHaitaCheck(selectedUchiwakeNo)))
				{
					selectedUchiwakeNo = null;
				}
				// If the call over the parent fails, it is repeated for the current node alone
				// before returning false.
				if (!(await this.SetHaitaAsync(selectedOyaUchiwakeNo, selectedUchiwakeNo, false)))
				{
					await this.SetHaitaAsync(selectedUchiwakeNo, selectedUchiwakeNo, false);
					return ret;
				}
				IEnumerable<KeyValuePair<int, VmUchiwakeView>> sourceViewAll = this.DataControl.GetUMainViewAll(spread, isCheckAll, isToBukenRet);
				// All rows sorted by DISP_NO, so the renumbering below follows display order.
				IEnumerable<VmUchiwakeView> sourceViewAllTuple = from A in sourceViewAll
				orderby A.Value.UchiwakeKihon.DISP_NO
				select A.Value;
				VmUchiwakeView[] sourceViewAllArry = sourceViewAllTuple.ToArray<VmUchiwakeView>();
				List<UdtIOUchiwakeInf> sinUchiwakeInfList = new List<UdtIOUchiwakeInf>();
				UdtIOUchiwakeInf readUchiwakeInfPrm = null;
				List<UdtUchiwakeDispNo> sinUchiwakeDispNoList = new List<UdtUchiwakeDispNo>();
				UdtUchiwakeDispNo sinUchiwakeDispNoObj = null;
				int sinUchiwakeDispNoCount = 1;
				foreach (VmUchiwakeView readVmuchiwake in sourceViewAllArry)
				{
					readUchiwakeInfPrm = readVmuchiwake.UchiwakeKihon;
					// Selected rows are reparented to the current node's parent, one level up;
					// every other row gets a consecutive DISP_NO from 1, so rows at 1, 2, 3 with
					// the second selected become 1 and 2.
					if (sourceView.Contains(readVmuchiwake))
					{
						readUchiwakeInfPrm.OYA_UCHIWAKE_NO = selectedOyaUchiwakeNo;
						sinUchiwakeInfList.Add(readUchiwakeInfPrm);
					}
					else
					{
						sinUchiwakeDispNoObj = new UdtUchiwakeDispNo();
						sinUchiwakeDispNoObj.BUKEN_NO = readUchiwakeInfPrm.BUKEN_NO;
						sinUchiwakeDispNoObj.UCHIWAKE_NO = readUchiwakeInfPrm.UCHIWAKE_NO;
						sinUchiwakeDispNoObj.DISP_NO = new int?(sinUchiwakeDispNoCount);
						sinUchiwakeDispNoList.Add(sinUchiwakeDispNoObj);
						sinUchiwakeDispNoCount++;
					}
				}
				WsKaisoIdoPrm wsPrm = new WsKaisoIdoPrm
				{
					IdosakiBukenNo = this.BukenInfo.BUKEN_NO,
					IdosakiUchiwakeNo = selectedOyaUchiwakeNo,
					UchiwakeInfList = sinUchiwakeInfList,
					UchiwakeDispNoList = sinUchiwakeDispNoList
				};
				if (!(await this.KaisoIdoUpAsync(wsPrm)))
				{
					// On a failed service call the grid rows keep their new OYA_UCHIWAKE_NO
					// values, and an error is shown.
					await this.SetHaitaAsync(selectedUchiwakeNo, selectedUchiwakeNo, false);
					foreach (UdtIOUchiwakeInf writeInf in sinUchiwakeInfList)
					{
						writeInf.UPDATE_CD = null;
					}
					MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
					ret = false;
				}
				else
				{
					foreach (UdtIOUchiwakeInf writeInf2 in sinUchiwakeInfList)
					{
						writeInf2.UPDATE_CD = null;
					}
					// The parent node becomes the current node; if it is not found in the tree,
					// false is returned without a refresh.
					VmTree<UdtReadBeshiOyaTreeRet> selectnode = this.DataControl.GetBeshiOyaTreeNode(selectedOyaUchiwakeNo, null, null, null);
					if (selectnode == null)
					{
						return ret;
					}
					try
					{
						// The handler is detached so selecting the node from code does not run
						// uchiwakeTree_SelectedItemChanged; finally reattaches it even if
						// selection throws.
						this.uchiwakeTree.SelectedItemChanged -= this.uchiwakeTree_SelectedItemChanged;
						this.CurrentNode = selectnode;
						selectnode.IsSelected = true;
					}
					finally
					{
						this.uchiwakeTree.SelectedItemChanged += this.uchiwakeTree_SelectedItemChanged;
					}
					// The panel is reloaded for the new current node; the grid selection is
					// restored only after a successful reload.
					if (!(await this.RefreshMitsumori()))
					{
						ret = false;
					}
					else
					{
						this.spreadSelectRange(this.spread);
						ret = true;
					}
				}
			}
			return ret;
		}
	}
}
