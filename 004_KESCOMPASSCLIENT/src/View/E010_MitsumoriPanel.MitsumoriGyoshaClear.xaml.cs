/*
 * Clears selected quote entries from the panel, by one of two routes depending on which tree is
 * visible. Each route builds rows for the E030_013_GyosyaClear dialog from the nonzero-cost
 * entries of ShitaMitControl.GyoshaList, matched to the ShitaMitsumoriKbn categories. Each checked
 * row becomes a UdtIOMeisaiInf record for ClearAllGyosha, and the matching entries and detail rows
 * are marked with UPDATE_CD "D". The uchiwakeTree route then reloads the current node, while the
 * KamokubetsuTree route sets IsUpdateFlg and rebuilds the per-account view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;

using Newtonsoft.Json;


using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns true when the dialog is cancelled. Otherwise the uchiwakeTree route ends with
		/// the result of RenewCurrentNodeAsync, and the KamokubetsuTree route with the rebuild
		/// result; with neither tree visible it only reloads the current node.
		/// </summary>
		private async Task<bool> MitPanel_MitsumoriGyoshaClear(object sender, RoutedEventArgs e)
		{
			if (this.uchiwakeTree.Visibility == Visibility.Visible)
			{
				// Entries with a zero MIN_COST are left out here, so they never reach the dialog.
				var gyoshaList = ShitaMitControl.GyoshaList.Where(x => x.MIN_COST != 0).ToList();
				var saiyoList = gyoshaList.Where(x => x.MIN_COST != 0).Distinct().ToList();
				// Joins each quote category to the nonzero-cost quotes of the same MOTO_TEI_KBN,
				// once from each list, giving one dialog row per pair, ordered by the category
				// DISP_NO.
				var vm = ShitaMitControl.ShitaMitsumoriKbn.SelectMany(
							shitaKbn => gyoshaList.Where(x => Convert.ToString(x.MOTO_TEI_KBN) == Convert.ToString(shitaKbn.HANYO_MEISHO_KBN)),
							(shitaKbn, gyosha) => new { shitaKbn, gyosha }
						).SelectMany(
							x => saiyoList.Where(y => Convert.ToString(y.MOTO_TEI_KBN) == Convert.ToString(x.shitaKbn.HANYO_MEISHO_KBN)),
							(x, saiyo) => new { x, saiyo })
						.OrderBy(x => x.x.shitaKbn.DISP_NO).Select(x => new VmGyoshaClear
						{
							TorikomiKbnName = x.x.shitaKbn.HANYO_NM,
							GyoshaName = x.saiyo?.MITSUMORIGYOSHA_NM ?? "　",
							GyoshaInf = x.saiyo,
							CanClear = x.x.gyosha != null,
						}).ToList();
				
				var dlg = new E030_013_GyosyaClear
				{
					Owner = Win,
					WindowStartupLocation = WindowStartupLocation.CenterOwner,
				};

				// Anything but a confirmed dialog returns true here, before any row is marked or
				// any record is built.
				if (dlg.ShowDialog(vm) != true)
					return true;

				var detailInfList = new List<UdtIOMeisaiInf>();
				foreach (var c in dlg.ReturnValue)
				{
					if (c.IsCheck == true)
					{
						var detailInf = new UdtIOMeisaiInf();
						// The key comes from the quote, but UCHIWAKE_NO and BUKEN_NO come from the
						// current tree node, so each checked row yields one record.
						detailInf.SAIYOGYOSHA_KBN = c.GyoshaInf.MOTO_TEI_KBN;
						detailInf.UCHIWAKE_NO = CurrentNode.Tree.UCHIWAKE_NO;
						detailInf.BUKEN_NO = (int?)CurrentNode.Tree.BUKEN_NO;
						detailInfList.Add(detailInf);
						c.GyoshaInf.UPDATE_CD = "D";
						// Detail rows must match on both MEISAI_NO and GYOSHA_BANGO; a row that
						// shares only one of them keeps its UPDATE_CD.
						var detailList = ShitaMitControl.GyoshaMeisaiDetailList.Where(x => x.MEISAI_NO == c.GyoshaInf.MEISAI_NO
							&& x.GYOSHA_BANGO == c.GyoshaInf.GYOSHA_BANGO).ToList();
						foreach (var item in detailList)
						{
							item.UPDATE_CD = "D";
						}
					}
				}

				// After clearing, control leaves the if block and reaches RenewCurrentNodeAsync at
				// the end of the method.
				await ClearAllGyosha(detailInfList);
			}
			else if (this.KamokubetsuTree.Visibility == Visibility.Visible)
			{
                var gyosyaList = ShitaMitControl.GyoshaList.Where(x => x.MIN_COST != 0);
                // Grouping by MOTO_TEI_KBN lets each category take one representative entry, not
                // one row per entry.
                var saiyoList = gyosyaList.GroupBy(x => x.MOTO_TEI_KBN).ToList();
                // Only groups with a non-null key count toward CanClear below.
                var saiyo = saiyoList.Where(x => x.Key != null).Distinct().ToList();

                var vm = new List<VmGyoshaClear>();
                foreach (var shitaKbn in ShitaMitControl.ShitaMitsumoriKbn)
				{
					var gyosha = saiyoList.Where(x => Convert.ToString(x.Key) == Convert.ToString(shitaKbn.HANYO_MEISHO_KBN));
					var saiyoGyosha = saiyo.Where(x => Convert.ToString(x.Key) == Convert.ToString(shitaKbn.HANYO_MEISHO_KBN));
					// The first entry of the first matching group supplies the name. With no
					// match, sai is null, so the row shows a full-width space.
					var sai = gyosha.FirstOrDefault()?.Select(x => x)?.FirstOrDefault();

                    // Unlike the uchiwakeTree route, this adds exactly one row per category,
                    // including categories with no entry.
                    var VmGyoshaClear = new VmGyoshaClear
                    {
                        TorikomiKbnName = shitaKbn.HANYO_NM,
                        GyoshaName = sai != null ? sai.MITSUMORIGYOSHA_NM : "　",
                        GyoshaInf = sai,
                        CanClear = saiyoGyosha.Any(),
                    };

                    vm.Add(VmGyoshaClear);
				}

				var dlg = new E030_013_GyosyaClear
				{
					Owner = Win,
					WindowStartupLocation = WindowStartupLocation.CenterOwner,
				};

				if (dlg.ShowDialog(vm) != true)
					return true;

				var detailInfList = new List<UdtIOMeisaiInf>();
				foreach (var c in dlg.ReturnValue)
				{
					if (c.IsCheck == true)
					{
						//支出見積
						var gyoshaInfo = ShitaMitControl.GyoshaList.Where(y => y.MOTO_TEI_KBN == c.GyoshaInf.MOTO_TEI_KBN).ToList();
						// This takes every GyoshaList entry with the same MOTO_TEI_KBN, zero-cost
						// ones included. Each entry yields its own record, with its own
						// UCHIWAKE_NO and BUKEN_NO.
						foreach (var x in gyoshaInfo)
						{
							var detailInf = new UdtIOMeisaiInf();
							detailInf.SAIYOGYOSHA_KBN = c.GyoshaInf.MOTO_TEI_KBN;
							detailInf.UCHIWAKE_NO = x.UCHIWAKE_NO;
							detailInf.BUKEN_NO = (int?)x.BUKEN_NO;
							detailInfList.Add(detailInf);
							x.UPDATE_CD = "D";
						}

						//科目別支出見積明細
						var detailList = ShitaMitControl.KamkokubetsuMeisaiDetailList.Where(x => x.MEISAI_NO == c.GyoshaInf.MEISAI_NO
							&& x.GYOSHA_BANGO == c.GyoshaInf.GYOSHA_BANGO).ToList();
						foreach (var item in detailList)
						{
							item.UPDATE_CD = "D";
						}
					}
				}


				await ClearAllGyosha(detailInfList);
				ShitaMitControl.IsUpdateFlg = true;												//支出見積
				// The per-account view is rebuilt from the current node, and its result is
				// returned without calling RenewCurrentNodeAsync.
				bool bResult = await KamokuControl.showShitaKamokubetsuData(KamokuControl.CurrentNode.Tree);		//科目別支出見積リビルド

				return bResult;
			}

			return await RenewCurrentNodeAsync();
		}
	}
}
