/*
 * Negates the detail quantity of the estimate rows selected in the spread grid, either locally or
 * through a server call that also covers lower-level rows. ConvertMeisaiSuMinusAsync reads the
 * selected rows' basic detail records and the distinct header classification values of the
 * selected MEISAI_SU columns. It then either passes both lists to setMeisaiSuMinus or hands them
 * to minusConvMeisaiWithChild, which sends row keys and matching names to suryoMinus and reloads
 * the estimate.
 */
#region using句

using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SymetecSystem.Framework.Windows.Controls;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using FontWeight = System.Windows.FontWeight;

#endregion using句

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// e010見積入力パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
		/// <summary>
		/// 選択範囲の明細数量をマイナスに変換する
		/// </summary>
		private async Task<bool> ConvertMeisaiSuMinusAsync()
		{
			KSpreadGrid grid = spread;
			string colName = "MEISAI_SU";

			if (ViewModel.TargetLowerLevel == true)
			{
				// Saving happens only on the lower-level path, where the server performs the
				// conversion, and it comes before the selection is read.
				await SaveMitsumoriDataAsync();
			}

			IEnumerable<VmMeisaiView> meisaiViews = DataControl.GetMMainViewByActiveCellRange(grid, false);
			IEnumerable<UdtIOMeisaiInf> kihonList = meisaiViews.Select(x => x.MeisaiKihon).ToArray();

			CellRange range = DataControl.GetActiveCellRange(grid);
			IEnumerable<Column> columns = GetTargetColumnByRange(grid, range, colName);
			// Distinct collapses repeats when several selected columns share one classification,
			// so a null value stays as a single entry.
			IEnumerable<int?> mototeiList = columns
				.Select(x => E010_MitsumoriCommon.GetColumnHeaderInfo(x.Name).MototeiKbn)
				.Distinct()
				.ToArray();

			if (ViewModel.TargetLowerLevel == false)
			{
				setMeisaiSuMinus(kihonList, mototeiList);
				return true;
			}

			return await minusConvMeisaiWithChild(kihonList, mototeiList);
		}


		/// <summary>
		/// 下位階層を含めて明細数量をマイナスに変換する
		/// </summary>
		private async Task<bool> minusConvMeisaiWithChild(IEnumerable<UdtIOMeisaiInf> kihonList, IEnumerable<int?> mototeiList)
		{
			WsSuryoMinusPrm prm = new WsSuryoMinusPrm();
			prm.BukenUchiwakeMeisaiPrm = kihonList.Select(x => new UdtKeyBukenUchiwakeMeisaiPrm
			{
				BUKEN_NO = x.BUKEN_NO,
				UCHIWAKE_NO = x.UCHIWAKE_NO,
				MEISAI_NO = x.MEISAI_NO
			}).ToList();
			// Keeps each ViewModel.MototeiList entry whose HANYO_MEISHO_KBN equals a non-null
			// selected value. Because mototeiList is distinct, each entry is added at most once.
			prm.HanyoNameList = (from hanyo in ViewModel.MototeiList
								 from mototei in mototeiList.Where(x => hanyo.HANYO_MEISHO_KBN == x)
								 where mototei.HasValue
								 select hanyo).ToList();

			// On failure, an error dialog is shown and false is returned without refreshing.
			if (!await suryoMinus(prm))
			{
				MessageBox.Show((Window)Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				return false;
			}

			bool result;
			// The garretia option refreshes through RefreshMitsumori_OP5(true), and other options
			// use RefreshMitsumori. Either refresh result becomes the return value.
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
			{
				result = await RefreshMitsumori_OP5(true);
			}
			else
			{
				result = await RefreshMitsumori();
			}
			return result;
		}

	}
}
