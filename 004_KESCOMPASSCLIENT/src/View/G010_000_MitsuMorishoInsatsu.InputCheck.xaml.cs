/*
 * Validates the print settings on this window before printing. On the first rule that fails, it
 * shows a warning box, moves the format selection (and sometimes focus) to the offending setting
 * and returns false. InputCheck runs checkHeikiCount first. It then walks each setting row whose
 * UPDATE_CD is non-null, checking page numbers, output flags and the page-change value, and
 * finally checks the hierarchy-specified breakdown selection. Validation also writes a default
 * page-change value back into the rows, so it changes the setting data it checks.
 */
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;


namespace K_ESCOMPASS_CLIENT.View
{
	public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
	{
		/// <summary>
		/// Stops at the first failure, so the user only ever sees one problem per attempt.
		/// </summary>
		private bool InputCheck()
		{
			if (!checkHeikiCount())
			{
				return false;
			}
			// Rows with a null UPDATE_CD are skipped by every per-row check below.
			var printSetei = from x in mitsumoriPrintSeteiData.printsetei
			where x.UPDATE_CD != null
			select x;
			foreach (var syosikiData in printSetei)
			{
				// Page checks apply only when KOBETSU_HANISHITEI_KBN is 2, and a null page value
				// passes. For example, a start page of 0 fails and shows WG010_002.
				if (syosikiData.KOBETSU_HANISHITEI_KBN == 2)
				{
					if (syosikiData.PAGESHITEI_KAISHI.HasValue && (syosikiData.PAGESHITEI_KAISHI < 1 || syosikiData.PAGESHITEI_KAISHI > int.MaxValue))
					{
						System.Windows.MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						// Setting SelectedValue switches the screen to the failing format before
						// the start-page box takes focus.
						syosikiSentaku.SelectedValue = syosikiData.SHOSHIKI_NO;
						yokoSPage.Focus();
						return false;
					}
					if (syosikiData.PAGESHITEI_SHURYO.HasValue && (syosikiData.PAGESHITEI_SHURYO < 1 || syosikiData.PAGESHITEI_SHURYO > int.MaxValue))
					{
						System.Windows.MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						syosikiSentaku.SelectedValue = syosikiData.SHOSHIKI_NO;
						yokoEPage.Focus();
						return false;
					}
					if (syosikiData.PAGESHITEI_HENKO_PAGE.HasValue && (syosikiData.PAGESHITEI_HENKO_PAGE < 1 || syosikiData.PAGESHITEI_HENKO_PAGE > int.MaxValue))
					{
						System.Windows.MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						// This branch calls Proc_syosikiSentaku directly instead of setting
						// SelectedValue. Because it reads SHOSHIKI_NO.Value, a null format number
						// throws here.
						Proc_syosikiSentaku(syosikiData.SHOSHIKI_NO.Value);
						pageChangeTxt.Focus();
						return false;
					}
				}
				if (syosikiData.KOBETSU_HANISHITEI_KBN == 2)
				{
					// Each of the seven flags must compare equal to false. A null flag is not
					// equal to false, so a row with any null output flag passes this check.
					if (syosikiData.KAGAMI_OUTPUT_FLG == false && syosikiData.YOKOSHO_OUTPUT_FLG == false && syosikiData.OUCHIWAKE_OUTPUT_FLG == false && syosikiData.UCHIWAKE_OUTPUT_FLG == false && syosikiData.MEISAI_OUTPUT_FLG == false && syosikiData.KAIMEISAI_OUTPUT_FLG == false && syosikiData.NIJISANJIMEISAI_OUTPUT_FLG == false)
					{
						System.Windows.MessageBox.Show(Message.WG010_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						syosikiSentaku.SelectedValue = syosikiData.SHOSHIKI_NO;
						return false;
					}
					// Fails only when both pages are set and start exceeds end, for example 5 then
					// 3.
					if (syosikiData.PAGESHITEI_KAISHI.HasValue && syosikiData.PAGESHITEI_SHURYO.HasValue && syosikiData.PAGESHITEI_KAISHI > syosikiData.PAGESHITEI_SHURYO)
					{
						System.Windows.MessageBox.Show(Message.WG010_004, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						syosikiSentaku.SelectedValue = syosikiData.SHOSHIKI_NO;
						yokoSPage.Focus();
						return false;
					}
				}
				// A null flag counts as false. When the flag is true, a change page is required;
				// when it is not, a missing change page is set to 1 directly on the row.
				if (syosikiData.PAGESHITEI_SENTO_INJI_FLG ?? false)
				{
					if (!syosikiData.PAGESHITEI_HENKO_PAGE.HasValue)
					{
						System.Windows.MessageBox.Show(Message.WG010_005, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						syosikiSentaku.SelectedValue = syosikiData.SHOSHIKI_NO;
						pageChangeTxt.Focus();
						return false;
					}
				}
				else if (!syosikiData.PAGESHITEI_HENKO_PAGE.HasValue)
				{
					syosikiData.PAGESHITEI_HENKO_PAGE = 1;
				}
				// This check does not depend on the row, so it fails on the first row examined.
				// With no rows at all it never runs.
				if ((uchiwakePrtShitei.IsChecked ?? false) && uchiwakeTree == null)
				{
					System.Windows.MessageBox.Show(Message.WG010_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return false;
				}
			}
			// When this is checked, at least one uchiwakeTreeShitei entry must have
			// SHITEI_PRINT_KBN 1. A null tree shows the same warning.
			if ((uchiwakePrtKaisoShitei.IsChecked ?? false))
			{
				if (uchiwakeTreeShitei != null)
				{
					var shiteiUchiwakeData = from x in uchiwakeTreeShitei
					where x.SHITEI_PRINT_KBN == 1
					select x;
					if (shiteiUchiwakeData.Count() <= 0)
					{
						System.Windows.MessageBox.Show(Message.WZ020_001, Display.DLG_WARNING, MessageBoxButton.OK);
						return false;
					}
				}
				else
				{
					System.Windows.MessageBox.Show(Message.WZ020_001, Display.DLG_WARNING, MessageBoxButton.OK);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For each row of the current project (BUKEN_NO equal to ioProjectBukenInf.BUKEN_NO) with
		/// SHANAI_KANRI_CHOHYO_FLG true, it counts detail rows with the same SHOSHIKI_NO and
		/// SELECT_FLG true. It then enforces limits on that count by TEMPLATE_KBN.
		/// </summary>
		private bool checkHeikiCount()
		{
			var printSeteiSHANAI_KANRI_CHOHYO = from x in mitsumoriPrintSeteiData.printsetei
			where x.UPDATE_CD != null && x.BUKEN_NO == ioProjectBukenInf.BUKEN_NO && x.SHANAI_KANRI_CHOHYO_FLG.GetValueOrDefault() && x.SHANAI_KANRI_CHOHYO_FLG.HasValue
			select x;
			foreach (var shanaiKanri in printSeteiSHANAI_KANRI_CHOHYO)
			{
				int heikiCount = (from x in mitsumoriPrintSeteiData.printSeteiDatail
				where x.SHOSHIKI_NO == shanaiKanri.SHOSHIKI_NO && x.SELECT_FLG.GetValueOrDefault() && x.SELECT_FLG.HasValue
				select x).Count();
				// A count of zero fails for every template. Only templates 10, 13 and 14 under
				// option code _05_ZEN use the fixed literal text instead of WG010_106.
				if (heikiCount == 0)
				{
					syosikiSentaku.SelectedValue = shanaiKanri.SHOSHIKI_NO;
					Proc_syosikiSentaku(shanaiKanri.SHOSHIKI_NO);
					if (shanaiKanri.TEMPLATE_KBN == 10 || shanaiKanri.TEMPLATE_KBN == 13 || shanaiKanri.TEMPLATE_KBN == 14)
					{
						if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE._05_ZEN)
						{
							System.Windows.MessageBox.Show("併記する区分を２つ選択してください。", string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						}
						else
						{
							System.Windows.MessageBox.Show(Message.WG010_106, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						}
					}
					else
					{
						System.Windows.MessageBox.Show(Message.WG010_106, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					return false;
				}
				// Templates 9, 11 and 12 allow at most 4 selections, so a count of 5 fails.
				if ((shanaiKanri.TEMPLATE_KBN == 9 || shanaiKanri.TEMPLATE_KBN == 11 || shanaiKanri.TEMPLATE_KBN == 12) && heikiCount > 4)
				{
					syosikiSentaku.SelectedValue = shanaiKanri.SHOSHIKI_NO;
					Proc_syosikiSentaku(shanaiKanri.SHOSHIKI_NO);
					System.Windows.MessageBox.Show(Message.WG010_108, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return false;
				}
				// Templates 10, 13 and 14 allow at most 2, so a count of 3 fails.
				if ((shanaiKanri.TEMPLATE_KBN == 10 || shanaiKanri.TEMPLATE_KBN == 13 || shanaiKanri.TEMPLATE_KBN == 14) && heikiCount > 2)
				{
					syosikiSentaku.SelectedValue = shanaiKanri.SHOSHIKI_NO;
					Proc_syosikiSentaku(shanaiKanri.SHOSHIKI_NO);
					if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE._05_ZEN)
					{
						System.Windows.MessageBox.Show("併記する区分を２つ選択してください。", string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					else
					{
						System.Windows.MessageBox.Show(Message.WG010_107, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					return false;
				}
				// Under _05_ZEN these templates also reject exactly 1, so only a count of 2 passes
				// there; elsewhere 1 or 2 pass. Other template values get only the zero check.
				if ((shanaiKanri.TEMPLATE_KBN == 10 || shanaiKanri.TEMPLATE_KBN == 13 || shanaiKanri.TEMPLATE_KBN == 14) && heikiCount == 1 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE._05_ZEN)
				{
					syosikiSentaku.SelectedValue = shanaiKanri.SHOSHIKI_NO;
					Proc_syosikiSentaku(shanaiKanri.SHOSHIKI_NO);
					System.Windows.MessageBox.Show("併記する区分を２つ選択してください。", string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return false;
				}
			}
			return true;
		}
	}
}
