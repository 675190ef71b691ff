/*
 * Recalculates one row of the monthly detail grid after its values change. Four income cells are
 * summed into GROSS and four cost cells into VE. From these it derives the per-item and overall
 * rates on the bound row object and fills the three repair-cost cells. It then refreshes the sum
 * row and the management totals. The order matters: GROSS and VE are written before they are read
 * back, and both repair-cost cells are set before their difference is taken.
 */
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using BRATEFEN;
using System.Collections.ObjectModel;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using System.Windows.Resources;
using K_ESCOMPASS_CLIENT.Common;
using K_COLLECTION_COMMON_LIB;
using SYMETEC_CLIENT_CUSTOM;
using IO = System.IO;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// The cells and collection[row] must describe the same grid row, because results are split
        /// between the cells and the row object.
        /// </summary>
        private void geppoDetailCalc(CellCollection cells, ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOGeppoDetail> collection, int row, GEPPO_KANKOKI_KBN kankokiKbn)
        {
            //粗利益率計算
            decimal dValInuri = cells[(int)COL_INDEX.INURI_TTL].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.INURI_TTL].Value;
            // A null cell counts as zero, so a partly filled row still produces a total.
            decimal dValGaiNyu = cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value;
            decimal dValTouiu = cells[(int)COL_INDEX.GENKASHO].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.GENKASHO].Value;
            decimal dValSonohoka = cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value;
            cells[(int)COL_INDEX.GROSS].Value = dValInuri + dValGaiNyu + dValTouiu + dValSonohoka;

            //変動費計算
            decimal dValTokOpen = cells[(int)COL_INDEX.C_OPEN].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.C_OPEN].Value;
            decimal dValHouOpen = cells[(int)COL_INDEX.H_OPEN].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.H_OPEN].Value;
            decimal dValHouEnsou = cells[(int)COL_INDEX.H_ENSOU].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.H_ENSOU].Value;
            decimal dValDoumeisha = cells[(int)COL_INDEX.DOUMEISHA].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.DOUMEISHA].Value;
            // VE is built from the same four cost values that the repair-cost lines below reuse.
            cells[(int)COL_INDEX.VE].Value = dValTokOpen + dValHouOpen + dValHouEnsou + dValDoumeisha;

            // The totals are read back after being written, so they are never null here; as
            // decimal? yields 0 for any non-decimal content.
            decimal dValGross = cells[(int)COL_INDEX.GROSS].Value as decimal? ?? 0;
            // In the rates below, the overall rate is (GROSS−VE)/GROSS and is null when GROSS is
            // 0. Each item rate pairs an income with its cost as (income−cost)/income, e.g.
            // INURI_TTL 200 and C_OPEN 150 give 0.25. An item rate becomes 0 rather than null when
            // either cell is null or the income is 0.
            decimal dValVe = cells[(int)COL_INDEX.VE].Value as decimal? ?? 0;

            // 科目合計率
            collection[row].KAMOKU_GOKEI_RT = dValGross != 0 ? (dValGross - dValVe) / dValGross : (decimal?)null;

            // 科目営成率
            collection[row].KAMOKU_EISEI_RT = (cells[(int)COL_INDEX.C_OPEN].Value != null  && cells[(int)COL_INDEX.INURI_TTL].Value != null && (decimal)cells[(int)COL_INDEX.INURI_TTL].Value != 0) ? (((decimal?)cells[(int)COL_INDEX.INURI_TTL].Value - (decimal?)cells[(int)COL_INDEX.C_OPEN].Value) / (decimal?)cells[(int)COL_INDEX.INURI_TTL].Value) : (decimal?)0;

            // 科目くちょRT
            collection[row].KAMOKU_KUTYO_RT = (cells[(int)COL_INDEX.H_OPEN].Value != null  && cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value != null && (decimal)cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value != 0) ? (((decimal?)cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value - (decimal?)cells[(int)COL_INDEX.H_OPEN].Value) / (decimal?)cells[(int)COL_INDEX.GAICHU_NYUKA_TTL].Value) : (decimal?)0;

            // 科目電気RT
            collection[row].KAMOKU_DENKI_RT = (cells[(int)COL_INDEX.H_ENSOU].Value != null  && cells[(int)COL_INDEX.GENKASHO].Value != null && (decimal)cells[(int)COL_INDEX.GENKASHO].Value != 0) ? (((decimal?)cells[(int)COL_INDEX.GENKASHO].Value - (decimal?)cells[(int)COL_INDEX.H_ENSOU].Value) / (decimal?)cells[(int)COL_INDEX.GENKASHO].Value) : (decimal?)0;

            // 科目昇降機RT
            collection[row].KAMOKU_SYOKOKI_RT = (cells[(int)COL_INDEX.DOUMEISHA].Value != null  && cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value != null && (decimal)cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value != 0) ? (((decimal?)cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value - (decimal?)cells[(int)COL_INDEX.DOUMEISHA].Value) / (decimal?)cells[(int)COL_INDEX.SONOHOKA_RIEKI].Value) : (decimal?)0;

            decimal dRiekigaku = cells[(int)COL_INDEX.C_REPAIR].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.C_REPAIR].Value;
            // The cost total is multiplied by the C_REPAIR factor, e.g. costs 600 × 0.1 = 60.
            cells[(int)COL_INDEX.TEIKI_SYUZEN_HIYO].Value = (dValTokOpen + dValHouOpen + dValHouEnsou + dValDoumeisha) * dRiekigaku;

            decimal dErikichi = cells[(int)COL_INDEX.HOUEN_REPAIR].Value == null ? 0 : (decimal)cells[(int)COL_INDEX.HOUEN_REPAIR].Value;
            // Same cost total, scaled by the HOUEN_REPAIR factor instead, e.g. 600 × 0.15 = 90.
            cells[(int)COL_INDEX.TEIKI_SYUZEN_HIYO_SAN].Value = (dValTokOpen + dValHouOpen + dValHouEnsou + dValDoumeisha) * dErikichi;

            // Both operands were just assigned, so the difference is never null, e.g. 90 − 60 =
            // 30.
            cells[(int)COL_INDEX.HOUEN_Z_HIYO].Value = (decimal?)cells[(int)COL_INDEX.TEIKI_SYUZEN_HIYO_SAN].Value - (decimal?)cells[(int)COL_INDEX.TEIKI_SYUZEN_HIYO].Value;

            // The divisor is the four-income sum, equal to GROSS. The rate is 0 when GROSS is null
            // or 0 or TOTAL_ATO_KAMOKU is empty.
            collection[row].VE_RT = (cells[(int)COL_INDEX.GROSS].Value != null && (decimal)cells[(int)COL_INDEX.GROSS].Value != 0 && cells[(int)COL_INDEX.TOTAL_ATO_KAMOKU].Value != null) ? (decimal?)cells[(int)COL_INDEX.TOTAL_ATO_KAMOKU].Value / (dValInuri + dValGaiNyu + dValTouiu + dValSonohoka) : (decimal?)0;

            // This runs only after this row's values are final, so the sum row picks up the new
            // totals before the management figures are recalculated.
            calcSumRow(kankokiKbn);
            geppoKanriCalc();
        }
    }
}
