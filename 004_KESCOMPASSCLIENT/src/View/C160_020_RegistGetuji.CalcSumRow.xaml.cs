/*
 * Recomputes, in place, the subtotal and grand-total rows of one of three completion-period grids.
 * calcSumRow picks the grid for the given GEPPO_KANKOKI_KBN and walks its bound UdtIOGeppoDetail
 * items in order. Each row whose ZOKUSEI is "1" is overwritten with sums of the detail rows
 * (ZOKUSEI "0" or null) that share its column-7 flag. Each row whose ZOKUSEI is "2" is overwritten
 * with sums of the "1" rows. From those sums it derives the totals, the difference ratios, the
 * month-on-month progress and the VE ratio for that row, and leaves rows with any other ZOKUSEI
 * untouched.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.SqlServer.Server;
using GC_CLIENT_CUSTOM;
using different=System.Collections.Generic;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Microsoft.Win32;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB;
using Infragistics.Controls.Charts;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using System.CodeDom;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji
    {

        /// <summary>
        /// Function calculate sum of row
        /// </summary>
        private void calcSumRow(GEPPO_KANKOKI_KBN kankokiKbn)
        {
            // Values of kankokiKbn other than the three named periods fall back to the first grid,
            // so the method always works on one of G_spread_1 to G_spread_3.
            KSpreadGrid _spreadGrid;
            switch (kankokiKbn)
            {
                case GEPPO_KANKOKI_KBN.第一完工期:
                    _spreadGrid = G_spread_1;
                    break;
                case GEPPO_KANKOKI_KBN.第二完工期:
                    _spreadGrid = G_spread_2;
                    break;
                case GEPPO_KANKOKI_KBN.第三完工期:
                    _spreadGrid = G_spread_3;
                    break;
                default:
                    _spreadGrid = G_spread_1;
                    break;
            }

            // The grid must be bound to an ObservableCollection<UdtIOGeppoDetail>; with any other
            // source the as-cast gives null and the foreach below throws. Results are written to
            // the bound items, not to the cells.
            var listSpd = _spreadGrid.ItemsSource as ObservableCollection<UdtIOGeppoDetail>;
            // i keeps listSpd[i] and _spreadGrid.Rows[i] on the same record, which holds only
            // while the grid rows match the collection in order and count.
            var i = 0;

            // Rows are handled top to bottom, so a "2" row sees values computed in this pass only
            // for "1" rows above it. A "1" row placed below it contributes its earlier values.
            // Setting item properties inside the foreach is allowed because the collection itself
            // is not changed.
            foreach (var item in listSpd)
            {
                CellCollection cells = null;
                bool? jochuFlg = null;
                // ZOKUSEI is compared as a string: "1" and "2" mark the two kinds of total rows,
                // and detail rows carry "0" or null.
                if (item.ZOKUSEI == 1.ToString())
                {
                    cells = _spreadGrid.Rows[i].Cells;
                    // The flag comes from grid column 7 of this row, not from the item's
                    // JOTYU_FLG, and decides which detail rows belong to this subtotal. A null
                    // flag matches only detail rows whose JOTYU_FLG is also null, since lifted
                    // bool? equality treats null == null as true.
                    jochuFlg = (bool?)cells[7].Value;
                    // Each query sums one field over the matching detail rows and skips nulls; Sum
                    // over nullable values returns 0, not null, when nothing matches. Total rows
                    // fail the ZOKUSEI test, so a subtotal never adds itself or another total.
                    // Example: matching details holding 100, 200 and null give 300.
                    listSpd[i].SEKISAN_EISEI = (from SPD in listSpd where SPD.SEKISAN_EISEI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.SEKISAN_EISEI).Sum();
                    listSpd[i].SEKISAN_KUTYO = (from SPD in listSpd where SPD.SEKISAN_KUTYO != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.SEKISAN_KUTYO).Sum();
                    listSpd[i].SEKISAN_DENKI = (from SPD in listSpd where SPD.SEKISAN_DENKI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.SEKISAN_DENKI).Sum();
                    listSpd[i].SEKISAN_SYOKOUKI = (from SPD in listSpd where SPD.SEKISAN_SYOKOUKI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.SEKISAN_SYOKOUKI).Sum();

                    // Nullable addition, so the total would be null if any of the four parts were
                    // null.
                    listSpd[i].SEKISAN_GOKEI = listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI;

                    listSpd[i].KAMOKU_EISEI = (from SPD in listSpd where SPD.KAMOKU_EISEI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.KAMOKU_EISEI).Sum();
                    listSpd[i].KAMOKU_KUTYO = (from SPD in listSpd where SPD.KAMOKU_KUTYO != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.KAMOKU_KUTYO).Sum();
                    listSpd[i].KAMOKU_DENKI = (from SPD in listSpd where SPD.KAMOKU_DENKI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.KAMOKU_DENKI).Sum();
                    listSpd[i].KAMOKU_SYOKOKI = (from SPD in listSpd where SPD.KAMOKU_SYOKOKI != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.KAMOKU_SYOKOKI).Sum();

                    listSpd[i].KAMOKU_GOKEI = listSpd[i].KAMOKU_EISEI + listSpd[i].KAMOKU_KUTYO + listSpd[i].KAMOKU_DENKI + listSpd[i].KAMOKU_SYOKOKI;

                    // The ?? 0 turns a null total into zero so the ratio below can be guarded with
                    // a plain zero test.
                    var kamokuSum = (listSpd[i].KAMOKU_EISEI + listSpd[i].KAMOKU_KUTYO + listSpd[i].KAMOKU_DENKI + listSpd[i].KAMOKU_SYOKOKI) ?? 0;
                    var sekisanSum = (listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI) ?? 0;
                    // Ratio of (estimate minus actual) to the estimate: estimate 1000 and actual
                    // 900 give 0.1. A zero estimate gives null here, whereas the per-category
                    // ratios below give 0.
                    listSpd[i].KAMOKU_GOKEI_RT = sekisanSum != 0 ? (sekisanSum - kamokuSum) / sekisanSum : (decimal?)null;

                    // Same formula per category. It is 0 when either value is null or the estimate
                    // is zero, so the division never runs with a zero divisor. Example:
                    // SEKISAN_EISEI 400 and KAMOKU_EISEI 300 give 0.25.
                    listSpd[i].KAMOKU_EISEI_RT = listSpd[i].KAMOKU_EISEI != null && listSpd[i].SEKISAN_EISEI != null ?
                    (listSpd[i].SEKISAN_EISEI == 0 && listSpd[i].SEKISAN_EISEI != null) ?
                    0 : (listSpd[i].SEKISAN_EISEI - listSpd[i].KAMOKU_EISEI) / listSpd[i].SEKISAN_EISEI :
                    0;
                    listSpd[i].KAMOKU_KUTYO_RT = listSpd[i].KAMOKU_KUTYO != null && listSpd[i].SEKISAN_KUTYO != null ?
                    (listSpd[i].SEKISAN_KUTYO == 0 && listSpd[i].SEKISAN_KUTYO != null) ?
                    0 : (listSpd[i].SEKISAN_KUTYO - listSpd[i].KAMOKU_KUTYO) / listSpd[i].SEKISAN_KUTYO :
                    0;
                    listSpd[i].KAMOKU_DENKI_RT = listSpd[i].KAMOKU_DENKI != null && listSpd[i].SEKISAN_DENKI != null ?
                    (listSpd[i].SEKISAN_DENKI == 0 && listSpd[i].SEKISAN_DENKI != null) ?
                    0 : (listSpd[i].SEKISAN_DENKI - listSpd[i].KAMOKU_DENKI) / listSpd[i].SEKISAN_DENKI :
                    0;
                    listSpd[i].KAMOKU_SYOKOKI_RT = listSpd[i].KAMOKU_SYOKOKI != null && listSpd[i].SEKISAN_SYOKOUKI != null ?
                    (listSpd[i].SEKISAN_SYOKOUKI == 0 && listSpd[i].SEKISAN_SYOKOUKI != null) ?
                    0 : (listSpd[i].SEKISAN_SYOKOUKI - listSpd[i].KAMOKU_SYOKOKI) / listSpd[i].SEKISAN_SYOKOUKI :
                    0;

                    // Last month's and this month's progress amounts are summed separately over
                    // the same detail rows as the amounts above.
                    listSpd[i].PROGRESS_LAST_MONTH_KG = (from SPD in listSpd where SPD.PROGRESS_LAST_MONTH_KG != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.PROGRESS_LAST_MONTH_KG).Sum();
                    listSpd[i].PROGRESS_THIS_MONTH_KG = (from SPD in listSpd where SPD.PROGRESS_THIS_MONTH_KG != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.PROGRESS_THIS_MONTH_KG).Sum();
                    // The difference of the two summed months: this month 500 and last month 350
                    // give 150.
                    listSpd[i].PROGRESS_KOJIDAKA = listSpd[i].PROGRESS_THIS_MONTH_KG - listSpd[i].PROGRESS_LAST_MONTH_KG;
                    listSpd[i].VE_MONEY = (from SPD in listSpd where SPD.VE_MONEY != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.VE_MONEY).Sum();

                    var sokData = listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI;
                    // VE_MONEY divided by the summed estimate of the four categories. It is 0 when
                    // either is null or the estimate total is zero. Example: VE_MONEY 50 against
                    // an estimate total of 1000 gives 0.05.
                    listSpd[i].VE_RT = sokData != null && listSpd[i].VE_MONEY != null ?
                    (sokData != 0) ? (listSpd[i].VE_MONEY / (listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI)) : 0 : 0;

                    // Summed over the same detail rows like the other amounts; no ratio is derived
                    // from it.
                    listSpd[i].TUIKA_KOJI_MONEY = (from SPD in listSpd where SPD.TUIKA_KOJI_MONEY != null && SPD.JOTYU_FLG == jochuFlg && (SPD.ZOKUSEI == 0.ToString() || SPD.ZOKUSEI == null) select SPD.TUIKA_KOJI_MONEY).Sum();


                }
                else if (item.ZOKUSEI == 2.ToString())
                {
                    cells = _spreadGrid.Rows[i].Cells;
                    jochuFlg = (bool?)cells[7].Value;
                    // This branch repeats every step of the subtotal branch, but its queries
                    // select the ZOKUSEI "1" rows and apply no flag test. It therefore adds up all
                    // subtotals whatever their column-7 value.
                    listSpd[i].SEKISAN_EISEI = (from SPD in listSpd where SPD.SEKISAN_EISEI != null && SPD.ZOKUSEI == 1.ToString() select SPD.SEKISAN_EISEI).Sum();
                    listSpd[i].SEKISAN_KUTYO = (from SPD in listSpd where SPD.SEKISAN_KUTYO != null && SPD.ZOKUSEI == 1.ToString() select SPD.SEKISAN_KUTYO).Sum();
                    listSpd[i].SEKISAN_DENKI = (from SPD in listSpd where SPD.SEKISAN_DENKI != null && SPD.ZOKUSEI == 1.ToString() select SPD.SEKISAN_DENKI).Sum();
                    listSpd[i].SEKISAN_SYOKOUKI = (from SPD in listSpd where SPD.SEKISAN_SYOKOUKI != null && SPD.ZOKUSEI == 1.ToString() select SPD.SEKISAN_SYOKOUKI).Sum();

                    listSpd[i].SEKISAN_GOKEI = listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI;

                    listSpd[i].KAMOKU_EISEI = (from SPD in listSpd where SPD.KAMOKU_EISEI != null && SPD.ZOKUSEI == 1.ToString() select SPD.KAMOKU_EISEI).Sum();
                    listSpd[i].KAMOKU_KUTYO = (from SPD in listSpd where SPD.KAMOKU_KUTYO != null && SPD.ZOKUSEI == 1.ToString() select SPD.KAMOKU_KUTYO).Sum();
                    listSpd[i].KAMOKU_DENKI = (from SPD in listSpd where SPD.KAMOKU_DENKI != null && SPD.ZOKUSEI == 1.ToString() select SPD.KAMOKU_DENKI).Sum();
                    listSpd[i].KAMOKU_SYOKOKI = (from SPD in listSpd where SPD.KAMOKU_SYOKOKI != null && SPD.ZOKUSEI == 1.ToString() select SPD.KAMOKU_SYOKOKI).Sum();

                    listSpd[i].KAMOKU_GOKEI = listSpd[i].KAMOKU_EISEI + listSpd[i].KAMOKU_KUTYO + listSpd[i].KAMOKU_DENKI + listSpd[i].KAMOKU_SYOKOKI;

                    // The grand-total ratios are recomputed from the summed amounts rather than
                    // added up from the subtotal ratios. Example: subtotals of estimate
                    // 1000/actual 900 and estimate 500/actual 500 give (1500 - 1400) / 1500, about
                    // 0.067.
                    var kamokuSum = (listSpd[i].KAMOKU_EISEI + listSpd[i].KAMOKU_KUTYO + listSpd[i].KAMOKU_DENKI + listSpd[i].KAMOKU_SYOKOKI) ?? 0;
                    var sekisanSum = (listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI) ?? 0;
                    listSpd[i].KAMOKU_GOKEI_RT = sekisanSum != 0 ? (sekisanSum - kamokuSum) / sekisanSum : (decimal?)null;

                    listSpd[i].KAMOKU_EISEI_RT = listSpd[i].KAMOKU_EISEI != null && listSpd[i].SEKISAN_EISEI != null ?
                    (listSpd[i].SEKISAN_EISEI == 0 && listSpd[i].SEKISAN_EISEI != null) ?
                    0 : (listSpd[i].SEKISAN_EISEI - listSpd[i].KAMOKU_EISEI) / listSpd[i].SEKISAN_EISEI :
                    0;
                    listSpd[i].KAMOKU_KUTYO_RT = listSpd[i].KAMOKU_KUTYO != null && listSpd[i].SEKISAN_KUTYO != null ?
                    (listSpd[i].SEKISAN_KUTYO == 0 && listSpd[i].SEKISAN_KUTYO != null) ?
                    0 : (listSpd[i].SEKISAN_KUTYO - listSpd[i].KAMOKU_KUTYO) / listSpd[i].SEKISAN_KUTYO :
                    0;
                    listSpd[i].KAMOKU_DENKI_RT = listSpd[i].KAMOKU_DENKI != null && listSpd[i].SEKISAN_DENKI != null ?
                    (listSpd[i].SEKISAN_DENKI == 0 && listSpd[i].SEKISAN_DENKI != null) ?
                    0 : (listSpd[i].SEKISAN_DENKI - listSpd[i].KAMOKU_DENKI) / listSpd[i].SEKISAN_DENKI :
                    0;
                    listSpd[i].KAMOKU_SYOKOKI_RT = listSpd[i].KAMOKU_SYOKOKI != null && listSpd[i].SEKISAN_SYOKOUKI != null ?
                    (listSpd[i].SEKISAN_SYOKOUKI == 0 && listSpd[i].SEKISAN_SYOKOUKI != null) ?
                    0 : (listSpd[i].SEKISAN_SYOKOUKI - listSpd[i].KAMOKU_SYOKOKI) / listSpd[i].SEKISAN_SYOKOUKI :
                    0;

                    // The grand-total progress and VE amounts are likewise sums of the subtotal
                    // values, and PROGRESS_KOJIDAKA and VE_RT follow from those sums.
                    listSpd[i].PROGRESS_LAST_MONTH_KG = (from SPD in listSpd where SPD.PROGRESS_LAST_MONTH_KG != null && SPD.ZOKUSEI == 1.ToString() select SPD.PROGRESS_LAST_MONTH_KG).Sum();
                    listSpd[i].PROGRESS_THIS_MONTH_KG = (from SPD in listSpd where SPD.PROGRESS_THIS_MONTH_KG != null && SPD.ZOKUSEI == 1.ToString() select SPD.PROGRESS_THIS_MONTH_KG).Sum();
                    listSpd[i].PROGRESS_KOJIDAKA = listSpd[i].PROGRESS_THIS_MONTH_KG - listSpd[i].PROGRESS_LAST_MONTH_KG;
                    listSpd[i].VE_MONEY = (from SPD in listSpd where SPD.VE_MONEY != null && SPD.ZOKUSEI == 1.ToString() select SPD.VE_MONEY).Sum();

                    var sokData = listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI;
                    listSpd[i].VE_RT = sokData != null && listSpd[i].VE_MONEY != null ?
                    (sokData != 0) ? (listSpd[i].VE_MONEY / (listSpd[i].SEKISAN_EISEI + listSpd[i].SEKISAN_KUTYO + listSpd[i].SEKISAN_DENKI + listSpd[i].SEKISAN_SYOKOUKI)) : 0 : 0;

                    listSpd[i].TUIKA_KOJI_MONEY = (from SPD in listSpd where SPD.TUIKA_KOJI_MONEY != null && SPD.ZOKUSEI == 1.ToString() select SPD.TUIKA_KOJI_MONEY).Sum();

                }
                // i advances for every row, including rows that are not totals, so it stays
                // aligned with the grid rows.
                i++;
            }
        }
    }
}
