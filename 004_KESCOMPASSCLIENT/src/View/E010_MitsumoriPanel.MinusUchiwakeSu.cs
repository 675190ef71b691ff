/*
 * Gathers the row records and distinct header kinds of the UCHIWAKE_SU columns under the grid's
 * active cell range, then passes both to one of two minus routines.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> minusUchiwakeSu()
        {
            KSpreadGrid grid = this.spread;
            string columnName = "UCHIWAKE_SU";
            IEnumerable<VmUchiwakeView> views = this.DataControl.GetUMainViewByActiveCellRange(grid, false);
            // ToArray evaluates the projections once, so both routines receive fixed lists rather
            // than re-running the queries over the grid.
            IEnumerable<UdtIOUchiwakeInf> kihonList = views.Select(A => A.UchiwakeKihon).ToArray();
            CellRange range = this.DataControl.GetActiveCellRange(grid);
            IEnumerable<Column> columns = this.GetTargetColumnByRange(grid, range, columnName);
            // Distinct keeps each header kind once, even when several selected columns share it.
            IEnumerable<int?> mototeiList = columns.Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).Distinct().ToArray();
            // When lower levels are not targeted, the direct routine runs and true is returned;
            // otherwise the awaited child-aware routine decides the result.
            if (this.ViewModel.TargetLowerLevel == false)
            {
                this.setUchiwakeSuMinus(kihonList, mototeiList);
                return true;
            }
            return await this.minusConvUchiwakeWithChild(kihonList, mototeiList);
        }
    }
}
