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

			// Pending edits are saved before the server acts on lower levels, so the server change
			// starts from the current entries.
			if (ViewModel.TargetLowerLevel == true)
			{
				await SaveMitsumoriDataAsync();
			}

			// Lines are read only after the save, so with lower levels targeted the keys come from
			// the saved state; ToArray fixes them before any reload replaces the views.
			IEnumerable<VmMeisaiView> meisaiViews = DataControl.GetMMainViewByActiveCellRange(grid, false);
			IEnumerable<UdtIOMeisaiInf> kihonList = meisaiViews.Select(x => x.MeisaiKihon).ToArray();

			CellRange range = DataControl.GetActiveCellRange(grid);
			IEnumerable<Column> columns = GetTargetColumnByRange(grid, range, colName);
			// Several selected columns can share one cost category, so Distinct keeps each
			// category once in the list sent on.
			IEnumerable<int?> mototeiList = columns
				.Select(x => E010_MitsumoriCommon.GetColumnHeaderInfo(x.Name).MototeiKbn)
				.Distinct()
				.ToArray();

			// Without lower levels the change stays on the client; nothing is saved, sent or
			// reloaded, and the result is always true.
			if (ViewModel.TargetLowerLevel == false)
			{
				setMeisaiSuMinus(kihonList, mototeiList);
				return true;
			}

			return await minusConvMeisaiWithChild(kihonList, mototeiList);
		}
	}
}
