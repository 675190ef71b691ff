/*
 * Totals the monthly detail rows of three grids into one summary row of the management sheet. The
 * method reads each grid's rows, keeps only those whose ZOKUSEI is null or "0", sums a fixed set
 * of nullable amount fields over the three grids, and writes each total into row 3 of K_spread_1.
 * It then locks the sheet again and hands off to kanriSpreadReCalc, which runs only after all
 * twelve totals are in place.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 　工程管理計算
        /// <summary>
        /// Takes no input besides the current grid contents and returns nothing; its only effects
        /// are the writes to row 3 of K_spread_1, the lock toggle and the closing kanriSpreadReCalc
        /// call. Calling it twice on unchanged grids writes the same values, since each cell is
        /// overwritten, not added to.
        /// </summary>
        private void geppoKanriCalc()
        {
            // The sheet stays unlocked only between here and the relock at the end, so every write
            // below happens while Locked is false.
            K_spread_1.Locked = false;

            // Each grid's ItemsSource must be a non-null sequence of UdtIOGeppoDetail. The as cast
            // yields null for anything else, and the first Where call below would then throw
            // ArgumentNullException before any cell is written.
            var Gribble1 = G_spread_1.ItemsSource as IEnumerable<UdtIOGeppoDetail>;
            var Gribble2 = G_spread_2.ItemsSource as IEnumerable<UdtIOGeppoDetail>;
            var Gribble3 = G_spread_3.ItemsSource as IEnumerable<UdtIOGeppoDetail>;

            // Each cell total adds three per-grid sums. A row counts only if the field has a value
            // and ZOKUSEI is null or equals "0", which is what 0.ToString() gives. Rows with any
            // other ZOKUSEI are left out. Example: grid 1 has 100 with ZOKUSEI null and 50 with
            // "1", grid 2 has 30 with "0", and grid 3 is empty, so the cell gets 100 + 30 + 0 =
            // 130.
            Cell bev = this.K_spread_1.Cells[3, 0];
            bev.Value = Gribble1
                        .Where(G => G.SEKISAN_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_EISEI)
                        .Sum() + Gribble2
                        .Where(G => G.SEKISAN_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_EISEI).Sum()
                        + Gribble3
                        .Where(G => G.SEKISAN_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_EISEI).Sum();
            // Same filter and three-grid addition as column 0, applied to SEKISAN_KUTYO. Sum over
            // nullable values returns 0 for an empty or fully filtered grid, so one empty grid
            // does not make the whole total null.
            Cell aft = this.K_spread_1.Cells[3, 1];
            aft.Value = Gribble1
                        .Where(G => G.SEKISAN_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_KUTYO)
                        .Sum() + Gribble2
                        .Where(G => G.SEKISAN_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_KUTYO).Sum()
                        + Gribble3
                        .Where(G => G.SEKISAN_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_KUTYO).Sum();
            // Column 2 receives the SEKISAN_DENKI total under the same ZOKUSEI rule.
            Cell biz = this.K_spread_1.Cells[3, 2];
            biz.Value = Gribble1
                        .Where(G => G.SEKISAN_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_DENKI)
                        .Sum() + Gribble2
                        .Where(G => G.SEKISAN_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_DENKI).Sum()
                        + Gribble3
                        .Where(G => G.SEKISAN_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_DENKI).Sum();
            // Column 4 is skipped. Only columns 0 to 3, 5 to 8, 10, 11, 13 and 15 of row 3 are
            // written here, and every other cell keeps its current value.
            Cell ctr = this.K_spread_1.Cells[3, 3];
            ctr.Value = Gribble1
                        .Where(G => G.SEKISAN_SYOKOUKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_SYOKOUKI)
                        .Sum() + Gribble2
                        .Where(G => G.SEKISAN_SYOKOUKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_SYOKOUKI).Sum()
                        + Gribble3
                        .Where(G => G.SEKISAN_SYOKOUKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.SEKISAN_SYOKOUKI).Sum();
            // From here the KAMOKU_* fields fill columns 5 to 8, in the same order as the
            // SEKISAN_* fields in columns 0 to 3.
            Cell dir = this.K_spread_1.Cells[3, 5];
            dir.Value = Gribble1
                        .Where(G => G.KAMOKU_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_EISEI)
                        .Sum() + Gribble2
                        .Where(G => G.KAMOKU_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_EISEI).Sum()
                        + Gribble3
                        .Where(G => G.KAMOKU_EISEI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_EISEI).Sum();
            // KAMOKU_KUTYO total, filtered by the same ZOKUSEI rule as every other column.
            Cell gdt = this.K_spread_1.Cells[3, 6];
            gdt.Value = Gribble1
                        .Where(G => G.KAMOKU_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_KUTYO)
                        .Sum() + Gribble2
                        .Where(G => G.KAMOKU_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_KUTYO).Sum()
                        + Gribble3
                        .Where(G => G.KAMOKU_KUTYO.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_KUTYO).Sum();
            // KAMOKU_DENKI total for column 7, using the same three-grid addition.
            Cell gdf = this.K_spread_1.Cells[3, 7];
            gdf.Value = Gribble1
                        .Where(G => G.KAMOKU_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_DENKI)
                        .Sum() + Gribble2
                        .Where(G => G.KAMOKU_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_DENKI).Sum()
                        + Gribble3
                        .Where(G => G.KAMOKU_DENKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_DENKI).Sum();
            // Column 8 pairs with column 3 and takes the KAMOKU_SYOKOKI field.
            Cell gds = this.K_spread_1.Cells[3, 8];
            gds.Value = Gribble1
                        .Where(G => G.KAMOKU_SYOKOKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_SYOKOKI)
                        .Sum() + Gribble2
                        .Where(G => G.KAMOKU_SYOKOKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_SYOKOKI).Sum()
                        + Gribble3
                        .Where(G => G.KAMOKU_SYOKOKI.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.KAMOKU_SYOKOKI).Sum();
            // The two progress fields go to columns 10 and 11, with column 9 left untouched. Rows
            // where the field is null are dropped by HasValue before summing, so they add nothing
            // rather than zero.
            Cell gdh = this.K_spread_1.Cells[3, 10];
            gdh.Value = Gribble1
                        .Where(G => G.PROGRESS_LAST_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_LAST_MONTH_KG)
                        .Sum() + Gribble2
                        .Where(G => G.PROGRESS_LAST_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_LAST_MONTH_KG).Sum()
                        + Gribble3
                        .Where(G => G.PROGRESS_LAST_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_LAST_MONTH_KG).Sum();
            // PROGRESS_THIS_MONTH_KG total, the neighbour of the previous month's total in column
            // 10.
            Cell gdd = this.K_spread_1.Cells[3, 11];
            gdd.Value = Gribble1
                        .Where(G => G.PROGRESS_THIS_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_THIS_MONTH_KG)
                        .Sum() + Gribble2
                        .Where(G => G.PROGRESS_THIS_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_THIS_MONTH_KG).Sum()
                        + Gribble3
                        .Where(G => G.PROGRESS_THIS_MONTH_KG.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.PROGRESS_THIS_MONTH_KG).Sum();
            // VE_MONEY total for column 13, with column 12 left untouched.
            Cell kei = this.K_spread_1.Cells[3, 13];
            kei.Value = Gribble1
                        .Where(G => G.VE_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.VE_MONEY)
                        .Sum() + Gribble2
                        .Where(G => G.VE_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.VE_MONEY).Sum()
                        + Gribble3
                        .Where(G => G.VE_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.VE_MONEY).Sum();
            // TUIKA_KOJI_MONEY total for column 15. It is the last write, and column 14 is not
            // written.
            Cell zei = this.K_spread_1.Cells[3, 15];
            zei.Value = Gribble1
                        .Where(G => G.TUIKA_KOJI_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.TUIKA_KOJI_MONEY)
                        .Sum() + Gribble2
                        .Where(G => G.TUIKA_KOJI_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.TUIKA_KOJI_MONEY).Sum()
                        + Gribble3
                        .Where(G => G.TUIKA_KOJI_MONEY.HasValue && (G.ZOKUSEI == null || G.ZOKUSEI == 0.ToString()))
                        .Select(G => G.TUIKA_KOJI_MONEY).Sum();

            // The relock comes before kanriSpreadReCalc, so that call runs against a locked sheet
            // that already holds all twelve new totals.
            K_spread_1.Locked = true;
            // The recalculation must follow the writes above. If it ran earlier, it would work
            // from the previous row-3 totals.
            this.kanriSpreadReCalc();
        }
        #endregion
    }
}
