/*
 * Decides, for printing, whether a selected cell range in the panel's KSpreadGrid counts as a
 * detail row. It does this by reading the view model stored in the row's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
    }

    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// セル範囲の行を判定
        /// </summary>
        /// <param name="kSpread">カスタムスプレッド</param>
        /// <param name="range">セル範囲</param>
        /// <returns>
        /// 複数行の場合は True、1行の場合は管理行枝番が1の行なら True
        /// </returns>
        private bool IsMeisaiRowForPrint(
            KSpreadGrid kSpread, CellRange range)
        {
            // Only a range of exactly one row is inspected. Ranges of two or more rows, and a
            // zero-row range, fall through to return true.
            if (range.RowCount == 1)
            {
                // The type test guards against a Tag that is null or holds some other object.
                if ((kSpread.Rows[range.Row].Tag is VmSpreadViewBase))
                {
                    // A row whose KanriRowEdaban is 2 yields false, so only the first branch row
                    // qualifies.
                    return (kSpread.Rows[range.Row].Tag as VmSpreadViewBase).KanriRowEdaban == 1;
                }

                // A row with no view model in its Tag is not treated as a detail row.
                return false;
            }

            return true;
        }
    }
}
