/*
 * Builds the display layout for the G_spread_H grid as part of the partial window class. It
 * empties the grid, defines 22 template columns and 3 template rows, and binds each cell template
 * to a data column name. It then switches the grid to template layout. Each record is drawn as a
 * three-row block: some cells are wide and span the upper rows, and narrower per-column values sit
 * in the bottom row below them.
 */
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using BRATEFEN;

using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        /// <summary>
        /// A new LayoutTemplate is built from scratch on each call and replaces the grid's current
        /// one, so calling this again rebuilds the same layout rather than adding to it.
        /// </summary>
        private void spreadSet_H()
        {
            // The grid's own ColumnCount of 52 is set separately from the 22 template columns
            // defined below. RowCount 0 leaves the grid with no records until rows are added.
            G_spread_H.ColumnCount = 52;
            G_spread_H.RowCount = 0;

            // Column definitions are positional: the Nth Add becomes template column N-1, and the
            // ColumnIndex values in the cell templates refer to that index. Inserting or removing
            // a definition therefore shifts every later cell. Every index from 0 to 21 is covered
            // by at least one cell below.
            var layout = new LayoutTemplate();
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 30 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 30 });
            // Columns 2, 4 and 19 take their widths from the width_3, width_5 and width_20 fields.
            // All other columns use fixed pixel values.
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_3 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 200 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_5 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_20 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 55 });
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 200 });

            layout.RowTemplate = new RowTemplate();
            // Row 0 takes its height from width_3, and rows 1 and 2 are fixed at 25 and 20. Every
            // RowIndex plus RowSpan below stays inside these three rows; for example, RowIndex 1
            // with RowSpan 2 covers rows 1 and 2.
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = width_3 });
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 25 });
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
            // The period, category and name cells span all three rows, so each fills the full
            // height of the record; the total cost sits in row 0 above its gross-margin rate.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 0, DataColumnName = "JYUTYUKI", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 1, DataColumnName = "KANKOKI", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 2, DataColumnName = "JYUTYU_KBN", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 3, DataColumnName = "KOJI_NM", RowSpan = 3 });
            // Column 4 has no cell in row 2, so that part of the record stays empty.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 4, DataColumnName = "SOKOJI_MONEY" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 4, DataColumnName = "TYAKO_ARARI_RT" });
            // SYOKADAKA_2 covers rows 0 and 1 and columns 5 through 9 (5 + 5 - 1 = 9). It sits
            // above the five SEKISAN cells in row 2 and ends just before the next group at column
            // 10.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 5, DataColumnName = "SYOKADAKA_2", RowSpan = 2, ColumnSpan = 5 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 5, DataColumnName = "SEKISAN_EISEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 6, DataColumnName = "SEKISAN_KUTYO" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 7, DataColumnName = "SEKISAN_DENKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 8, DataColumnName = "SEKISAN_SYOKOUKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 9, DataColumnName = "SEKISAN_GOKEI" });
            // JYOTYUGENBA_AMMOUNT covers only row 0 of columns 10 to 14. Below it, each column
            // holds a KAMOKU *_RT value in row 1 and the matching amount in row 2, in the same
            // order as the SEKISAN cells.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 10, DataColumnName = "JYOTYUGENBA_AMMOUNT", ColumnSpan = 5 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 10, DataColumnName = "KAMOKU_EISEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 10, DataColumnName = "KAMOKU_EISEI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 11, DataColumnName = "KAMOKU_KUTYO" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 11, DataColumnName = "KAMOKU_KUTYO_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 12, DataColumnName = "KAMOKU_DENKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 12, DataColumnName = "KAMOKU_DENKI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 13, DataColumnName = "KAMOKU_SYOKOKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 13, DataColumnName = "KAMOKU_SYOKOKI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = 14, DataColumnName = "KAMOKU_GOKEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 14, DataColumnName = "KAMOKU_GOKEI_RT" });
            // GENBATANTOSYA_AMMOUNT spans columns 15 to 17 in row 0. Each PROGRESS cell under it
            // starts at row 1 with RowSpan 2 to fill the two remaining rows.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 15, DataColumnName = "GENBATANTOSYA_AMMOUNT", ColumnSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 15, DataColumnName = "PROGRESS_LAST_MONTH_RT", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 16, DataColumnName = "PROGRESS_THIS_MONTH_RT", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 17, DataColumnName = "PROGRESS_KOJIDAKA", RowSpan = 2 });
            // Columns 18 to 21 each hold a single value spanning all three rows, in the same way
            // as columns 0 to 3.
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 18, DataColumnName = "VE_MONEY", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 19, DataColumnName = "VE_RT", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 20, DataColumnName = "TUIKA_KOJI_MONEY", RowSpan = 3 });
            layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 21, DataColumnName = "BIKOU", RowSpan = 3 });
            // The template is assigned first and LayoutMode is switched to Template afterwards.
            // The grid uses the template's columns, rows and cells only when LayoutMode is
            // Template.
            G_spread_H.LayoutTemplate = layout;
            G_spread_H.LayoutMode = LayoutMode.Template;
        }
    }
}
