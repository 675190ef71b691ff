/*
 * Loads records into the spreadsheet grid spd_ishikiMonoJoho_Kohi and sets its look and which
 * cells can be edited. setrowValue walks the records and passes each to setrowdata, which copies
 * and formats the fields into a new row of spreadTable. While doing so it also saves the original
 * TO_KAKE_RT, TO_ROMU_TANKA, TO_KG and YAKAN_WARIMASHI_RT values, keyed by position, in the old*
 * lists. setBackground locks the grid except for three columns in the rows after the first, and
 * setBorder draws right-hand column separators; both act on grid rows and columns, so they are
 * meaningful only once the grid holds its rows and columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using System.Linq.Expressions;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_050_IshikimonoJoho_Kohi.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : KXamRibbonWindow
    {
        /// <summary>
        /// Copies one record into a DataRow, turning null nullable fields into either DBNull or
        /// zero depending on the column, and building some display-only values such as percentage
        /// labels and the converted amount in DT_KINGAKU_B.
        /// </summary>
        private void setrowdata(DataRow row, UdtSetsubiSimIshikiKohi record)
        {
            row[DT_TEI_KAKERITSU_CD] = record.TEI_KAKERITSU_CD;
            row[DT_TOTAL_FLG] = record.TOTAL_FLG;
            row[DT_JIDO_SAKUSEI_FLG] = record.JIDO_SAKUSEI_FLG;
            row[DT_KOSU_SHUBETSU_CD] = record.KOSU_SHUBETSU_CD;
            row[DT_YAKAN_CD] = record.YAKAN_CD;
            row[DT_YAKAN_NM] = record.YAKAN_NM;

            // The live rate is scaled by get100IfPercentDisp, but INITIAL_YAKAN_WARIMASHI_RT
            // further down is stored unscaled, so the two columns can hold values on different
            // scales.
            if (record.YAKAN_WARIMASHI_RT == null)
            {
                row[DT_YAKAN_WARIMASHI_RT] = DBNull.Value;
            }
            else
            {
                // The record value is non-null here, so nullDecToZero only unwraps it before the
                // multiplication.
                row[DT_YAKAN_WARIMASHI_RT] = nullDecToZero(record.YAKAN_WARIMASHI_RT) * get100IfPercentDisp;
            }
            if (record.MEISAI_KIN_UCHI_KBN == null)
            {
                row[DT_MEISAI_KIN_UCHI_KBN] = DBNull.Value;
            }
            else
            {
                row[DT_MEISAI_KIN_UCHI_KBN] = record.MEISAI_KIN_UCHI_KBN;
            }
            row[DT_KINGAKU_TAISHOGAI_CD] = record.KINGAKU_TAISHOGAI_CD;
            row[DT_KINGAKU_TAISHOGAI_NM] = record.KINGAKU_TAISHOGAI_NM;

            if (record.KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null)
            {
                row[DT_KINGAKU_TAISHOGAI_BUGAKARI_KEISU] = DBNull.Value;
            }
            else
            {
                row[DT_KINGAKU_TAISHOGAI_BUGAKARI_KEISU] = record.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
            }
            if (record.INITIAL_YAKAN_WARIMASHI_RT == null)
            {
                row[DT_INITIAL_YAKAN_WARIMASHI_RT] = DBNull.Value;
            }
            else
            {
                row[DT_INITIAL_YAKAN_WARIMASHI_RT] = record.INITIAL_YAKAN_WARIMASHI_RT;
            }
            if (record.INITIAL_TO_KAKE_RT == null)
            {
                row[DT_INITIAL_TO_KAKE_RT] = DBNull.Value;
            }
            else
            {
                row[DT_INITIAL_TO_KAKE_RT] = record.INITIAL_TO_KAKE_RT;
            }
            if (record.INITIAL_TO_ROMU_TANKA == null)
            {
                row[DT_INITIAL_TO_ROMU_TANKA] = DBNull.Value;
            }
            else
            {
                row[DT_INITIAL_TO_ROMU_TANKA] = record.INITIAL_TO_ROMU_TANKA;
            }
            if (record.KIN_UCHI_FLG == null)
            {
                row[DT_KIN_UCHI_FLG] = DBNull.Value;
            }
            else
            {
                row[DT_KIN_UCHI_FLG] = record.KIN_UCHI_FLG;
            }

            // The grid column DT_KOHI_SHUBETSU is filled from the record's KOSU_SHUBETSU_NM.
            if (record.KOSU_SHUBETSU_NM == null)
            {
                row[DT_KOHI_SHUBETSU] = DBNull.Value;
            }
            else
            {
                row[DT_KOHI_SHUBETSU] = record.KOSU_SHUBETSU_NM;
            }

            // Builds a "name:percent" label from the initial rate, not the current one; for
            // example a rate of 0.255 becomes 25.5 before EffectiveDigit trims it with zero digits
            // in CUT mode, and a "%" sign is appended.
            if (record.DISP_YAKAN_NM == null)
            {
                row[DT_YAKAN_KBN] = DBNull.Value;
            }
            else
            {
                row[DT_YAKAN_KBN] = record.DISP_YAKAN_NM + ":"
                    + CommonUtility.EffectiveDigit(record.INITIAL_YAKAN_WARIMASHI_RT * 100, 0, CommonUtility.EFFECTIVE_TYPE.CUT) + "%";
            }

            // Same label pattern as the night label, using KINGAKU_TAISHOGAI_BUGAKARI_KEISU times
            // 100.
            if (record.DISP_KINGAKU_TAISHOGAI_NM == null)
            {
                row[DT_KG_TAISHOGAI] = DBNull.Value;
            }
            else
            {
                row[DT_KG_TAISHOGAI] = record.DISP_KINGAKU_TAISHOGAI_NM + ":"
                    + CommonUtility.EffectiveDigit(record.KINGAKU_TAISHOGAI_BUGAKARI_KEISU * 100, 0, CommonUtility.EFFECTIVE_TYPE.CUT) + "%";
            }

            // From here on, a null numeric field goes through nullDecToZero instead of becoming
            // DBNull, so these amount, rate and unit-price columns are filled from the record even
            // when the record has no value.
            if (record.FROM_KG == null)
            {
                row[DT_KINGAKU_A] = nullDecToZero(record.FROM_KG);
            }
            else
            {
                row[DT_KINGAKU_A] = record.FROM_KG;
            }
            if (record.FROM_KAKE_RT == null)
            {
                row[DT_KGA_KAKERITSU] = nullDecToZero(record.FROM_KAKE_RT);
            }
            else
            {
                row[DT_KGA_KAKERITSU] = record.FROM_KAKE_RT;
            }

            if (record.TEIKA_KG_KG == null)
            {
                row[DT_TEIKA] = nullDecToZero(record.TEIKA_KG_KG);
            }
            else
            {
                row[DT_TEIKA] = record.TEIKA_KG_KG;
            }
            if (record.KOUSU == null)
            {
                row[DT_KOSU] = nullDecToZero(record.KOUSU);
            }
            else
            {
                row[DT_KOSU] = record.KOUSU;
            }

            // The rate shown is scaled by get100IfPercentDisp and cut to one digit, while the
            // stored DT_KINGAKU_B computation below uses the raw, unscaled rate.
            if (record.TO_KAKE_RT == null)
            {
                row[DT_KGB_KAKERITSU] = nullDecToZero(record.TO_KAKE_RT);
            }
            else
            {
                CommonUtility.EffectiveDigit(record.TO_KAKE_RT, 1, CommonUtility.EFFECTIVE_TYPE.UP);
                row[DT_KGB_KAKERITSU] = CommonUtility.EffectiveDigit(record.TO_KAKE_RT * get100IfPercentDisp, 1, CommonUtility.EFFECTIVE_TYPE.CUT);
            }
            if (record.TO_KG == null)
            {
                row[DT_KINGAKU_B] = nullDecToZero(record.TO_KG);
            }
            else
            {
                // DT_KINGAKU_B is TO_KG times TO_KAKE_RT, with a zero or null rate replaced by 1;
                // for example TO_KG 1000 with rate 0.8 gives 800, and with rate 0 gives 1000
                // unchanged.
                Decimal? ToKakeRt = 0;
                if (record.TO_KAKE_RT == 0 || record.TO_KAKE_RT == null)
                {
                    ToKakeRt = 1;
                }
                else
                {
                    ToKakeRt = record.TO_KAKE_RT;
                }

                row[DT_KINGAKU_B] = record.TO_KG * ToKakeRt;
            }
            if (record.TO_ROMU_TANKA == null)
            {
                row[DT_ROMU_TN] = nullDecToZero(record.TO_ROMU_TANKA);
            }
            else
            {
                row[DT_ROMU_TN] = record.TO_ROMU_TANKA;
            }

            // The detail count is the only trailing field left as DBNull when absent rather than
            // zeroed.
            if (record.MEISAI_COUNT_SU == null)
            {
                row[DT_MEISAI_CNT] = DBNull.Value;
            }
            else
            {
                row[DT_MEISAI_CNT] = record.MEISAI_COUNT_SU;
            }

        }

        /// <summary>
        /// Row 0 is locked entirely and keeps its default background; every later row is coloured
        /// LightCyan and locked, then columns 8, 18 and 20 are made white and unlocked again.
        /// </summary>
        private void setBackground()
        {
            for (var i = 0; i < spd_ishikiMonoJoho_Kohi.RowCount; i++)
            {
                // The row-level lock must come before the cell-level unlock so that the cell
                // settings override it for the three editable columns.
                if (i > 0)
                {
                    spd_ishikiMonoJoho_Kohi.Rows[i].Background = Brushes.LightCyan;
                    spd_ishikiMonoJoho_Kohi.Rows[i].Locked = true;
                    spd_ishikiMonoJoho_Kohi[i, 8].Background = Brushes.White;
                    spd_ishikiMonoJoho_Kohi[i, 8].Locked = false;

                    spd_ishikiMonoJoho_Kohi[i, 18].Background = Brushes.White;
                    spd_ishikiMonoJoho_Kohi[i, 18].Locked = false;
                    spd_ishikiMonoJoho_Kohi[i, 20].Background = Brushes.White;
                    spd_ishikiMonoJoho_Kohi[i, 20].Locked = false;
                }
                else
                {
                    spd_ishikiMonoJoho_Kohi.Rows[i].Locked = true;
                }
            }
        }

        /// <summary>
        /// Shows or hides the whole grid with the given WPF Visibility value.
        /// </summary>
        private void setVisibility(Visibility value)
        {
            spd_ishikiMonoJoho_Kohi.Visibility = value;
        }

        /// <summary>
        /// Appends one DataTable row per record to spreadTable without clearing it first, and
        /// records the raw values of the editable fields before any edit so they can later be
        /// compared or restored from the old* lists.
        /// </summary>
        private void setrowValue(IEnumerable<UdtSetsubiSimIshikiKohi> simIshikiKohi)
        {

            DataTable dt;
            dt = spreadTable;


            // Keys count from 1 in the order the records are enumerated; they match a DataTable
            // row index plus one only when spreadTable started out empty.
            int i = 1;

            foreach (UdtSetsubiSimIshikiKohi record in simIshikiKohi)
            {
                // setrowdata must fill the new row before it is added, so the table never holds a
                // half-filled row.
                var hogename = dt.NewRow();
                this.setrowdata(hogename, record);
                dt.Rows.Add(hogename);
                // The saved values are the record's raw values, not the scaled or zero-substituted
                // values written to the row, so a null here stays null.
                oldToKakeRt.Add(new KeyValuePair<int, decimal?>(i, record.TO_KAKE_RT));
                oldToRomuTn.Add(new KeyValuePair<int, decimal?>(i, record.TO_ROMU_TANKA));
                oldKingakuB.Add(new KeyValuePair<int, decimal?>(i, record.TO_KG));
                oldWarimashiRt.Add(new KeyValuePair<int, decimal?>(i, record.YAKAN_WARIMASHI_RT));

                i = i + 1;
            }
        }

        /// <summary>
        /// Draws a thin black right border after columns 4, 8, 12, 15, 17, 20 and 21 to split the
        /// grid into column groups.
        /// </summary>
        private void setBorder()
        {
            // Each column needs two calls, one for the body cells and one for the column header,
            // because the header is a separate area with its own borders.
            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[4].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[4].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[8].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[8].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[12].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[12].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);


            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[15].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[15].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[17].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[17].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[20].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[20].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

            spd_ishikiMonoJoho_Kohi.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[21].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);
            spd_ishikiMonoJoho_Kohi.ColumnHeader.SetBorder(spd_ishikiMonoJoho_Kohi.Columns[21].ToCellRange(),
                new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thin),
                GrapeCity.Windows.SpreadGrid.SetBorderOptions.Right);

        }
        /// <summary>
        /// Returns the sequence built by createIshikiJoho_Data; the sequence is passed through
        /// unchanged, with no filtering or copying here.
        /// </summary>
        private IEnumerable<UdtSetsubiSimIshikiKohi> getIshiki_Kohi(WsSimulationData simulationData)
        {
            //スプレット格納用データセット
            IEnumerable<UdtSetsubiSimIshikiKohi> data = null;
            IEnumerable<UdtSetsubiSimIshikiKohi> createData = createIshikiJoho_Data();
            data = createData;
            return data;
        }
    }
}
