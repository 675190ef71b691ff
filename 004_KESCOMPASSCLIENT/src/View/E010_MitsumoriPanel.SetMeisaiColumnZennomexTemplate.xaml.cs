/*
 * Builds a GrapeCity SpreadGrid layout template for the shitaSpread grid and switches the grid to
 * template mode, but only when SHORI_CODE is SHEETBETSU or KAMOKUBETSU; any other code leaves the
 * grid as it was. The layout has six fixed template columns followed by repeated blocks of nine
 * template columns: one block per GyoshaList entry under SHEETBETSU, and one per distinct
 * MOTO_TEI_KBN value under KAMOKUBETSU. Each record is drawn as two stacked rows and the header as
 * four. Every template cell is bound by name to a data column the grid already has, and each block
 * consumes 22 of those data columns. The width loop, the record-cell loop and the header-cell loop
 * must yield the same number of blocks.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        #region 専用処理関連処理

        /// <summary>
        /// 専用処理のスプレッド情報設定
        /// </summary>
        private void setMeisaiColumnZennomexTemplate()
        {
            // The template is built against the grid's existing data columns, so shitaSpread must
            // already hold all of its data columns before this is called.
            GcSpreadGrid grid = shitaSpread;
            // Cells below take DataColumnName from col[n].Name, which binds each template cell to
            // data column n. With n blocks the literal offsets reach data index 6 + 22*n (for
            // example 28 for one block, 50 for two), so the collection needs at least that many
            // columns.
            ColumnCollection col = grid.Columns;
            // A fresh template is built on each call and only assigned to the grid at the end of a
            // branch, so a partially built layout is never shown.
            LayoutTemplate layout = new LayoutTemplate();

            // SHEETBETSU: one nine-column block per GyoshaList entry, with widths optionally
            // hidden by Sateiretsu_Flg.
            if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.SHEETBETSU)
            {
                #region 掛率列情報を動的に作成
                // Template columns 0 to 5 take widths 0 to 5 and stay fixed across blocks. They
                // carry data columns 0 to 6, because template column 2 stacks two data columns.
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[0]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[1]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[2]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[3]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[4]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[5]
                });

                // The iteration count must equal the number of passes of the two foreach loops
                // over GyoshaList below; otherwise cells would point at template columns that have
                // no width definition.
                for (int i = 0; i < ShitaMitControl.GyoshaList.Count(); i++)
                {
                    // Only under this OptionCode can Sateiretsu_Flg shrink columns; both branches
                    // add the same nine width indexes in the same order, so the block shape never
                    // changes, only the widths.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.二見)
                    {
                        // 査定列非表示の場合、該当列の幅を0にする
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[6]
                        });
                        // Block position +1 (width index 7) holds the cells at data offsets 19 and
                        // ELLEZA_COL_COLOR_2_NUMBER; a zero width hides both.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = Sateiretsu_Flg ? 0 : ShitaSpreadWidthMeisai[7]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[8]
                        });
                        // Block position +3 (width index 9) holds data offsets 20 and 16.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = Sateiretsu_Flg ? 0 : ShitaSpreadWidthMeisai[9]
                        });
                        // Block position +4 uses ELLEZA_COL_SAGAKU_NUMBER as a width index and
                        // holds data offsets 3 and 4.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = Sateiretsu_Flg ? 0 : ShitaSpreadWidthMeisai[ELLEZA_COL_SAGAKU_NUMBER]
                        });
                        // Block position +5 uses WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO as a width
                        // index and holds data offsets 21 and 18.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = Sateiretsu_Flg ? 0 : ShitaSpreadWidthMeisai[WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[12]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[13]
                        });
                        // Block position +8 uses ELLEZA_COL_COLOR_2_NUMBER as a width index and
                        // holds data offsets ELLEZA_COL_SAGAKU_NUMBER and 8. Positions +0, +2, +6
                        // and +7 keep their widths in every case.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = Sateiretsu_Flg ? 0 : ShitaSpreadWidthMeisai[ELLEZA_COL_COLOR_2_NUMBER]
                        });
                    }
                    else
                    {
                        // Same nine widths as above without the zero-width option, so the block
                        // layout matches the cell mapping below.
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[6]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[7]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[8]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[9]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[ELLEZA_COL_SAGAKU_NUMBER]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[12]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[13]
                        });
                        layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                        {
                            Width = ShitaSpreadWidthMeisai[ELLEZA_COL_COLOR_2_NUMBER]
                        });
                    }
                }

                #endregion

                #region 行情報を動的に作成

                // Each record occupies two template rows of 20 each; every data cell is placed at
                // row 0 (top) or row 1 (bottom) of a template column.
                layout.RowTemplate = new RowTemplate();
                layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition()
                {
                    Height = 20
                });
                layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition()
                {
                    Height = 20
                });

                // Data columns 0 and 1 span both rows of template columns 0 and 1.
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name, RowSpan = 2 });
                // Template column 2 stacks data column 2 on top and data column 3 below. From here
                // on, each data index runs one ahead of its template column index.
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 2, DataColumnName = col[3].Name });
                // Data columns 4 to 6 span both rows of template columns 3 to 5, finishing the six
                // frozen columns.
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[4].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 4, DataColumnName = col[5].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[6].Name, RowSpan = 2 });
                // loopCol is the first template column of the current block and loopRow is the
                // first data column index of the block, not a row. They start at 6 and 7 because
                // template columns 0 to 5 and data columns 0 to 6 are already used.
                int loopCol = 6;
                int loopRow = 7;
                // The block's cells depend only on the running offsets, not on the entry's
                // contents, so only the list's length shapes the layout.
                foreach (var item in ShitaMitControl.GyoshaList)
                {
                    // Bottom-row cells of the block are added first, left to right, with offsets
                    // 0, ELLEZA_COL_COLOR_2_NUMBER, 2, 16, 4, 18, 6, 7 and 8 across positions +0
                    // to +8.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol, DataColumnName = col[loopRow].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + ELLEZA_COL_COLOR_2_NUMBER].Name });
                    // Template columns +2, +4 and +6 get both a top and a bottom cell here,
                    // stacking offset pairs 1/2, 3/4 and 5/6.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 1].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 2].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 16].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 3].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 4].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 18].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 5].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 6].Name });
                    // Position +7 stacks the WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO offset over offset
                    // 7.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + 7].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + 8].Name });

                    // Top cells for positions +0 and +8, which already have bottom cells above,
                    // are filled after the main run; position +8 shows the
                    // ELLEZA_COL_SAGAKU_NUMBER offset over offset 8.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol, DataColumnName = col[loopRow + 9].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + ELLEZA_COL_SAGAKU_NUMBER].Name });

                    // Offsets 19, 20 and 21 fill the remaining top slots of positions +1, +3 and
                    // +5. After this each of the nine template columns has both rows bound, 18
                    // cells per block.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + 19].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 20].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 21].Name });

                    // Each block advances 9 template columns and 22 data columns. For example, the
                    // second block starts at template column 15 and data column 29, and the third
                    // at 24 and 51.
                    loopCol = loopCol + 9;
                    loopRow = loopRow + 22;
                }
                #endregion

                #region 列名
                // The header has four rows of 20, twice the record height, so each block can show
                // a spanning title row above three rows of sub-headers.
                layout.ColumnHeaderTemplate = new RowTemplate();
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });

                // The fixed header cells span all four rows and mirror the fixed record cells,
                // except that data column 3 gets no header cell: template column 2 carries only
                // data column 2's header.
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[4].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 4, DataColumnName = col[5].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[6].Name, RowSpan = 4 });
                // The counters restart at the same values as in the record loop, so each header
                // block sits over the same nine template columns as its data cells.
                loopCol = 6;
                loopRow = 7;
                // This loop must run the same number of times as the width loop and the
                // record-cell loop above.
                foreach (var item in ShitaMitControl.GyoshaList)
                {
                    // Header row 0 takes data offset 12 as a title spanning all nine columns of
                    // the block. Offsets 12, 13 and 17 are not among the literal offsets bound in
                    // the record template.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol, DataColumnName = col[loopRow + 12].Name, ColumnSpan = 9 });
                    // Position +0 shows offset 0 across header rows 1 and 2 and offset 13 in row
                    // 3; in the record it shows offsets 9 over 0.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol, DataColumnName = col[loopRow].Name, RowSpan = 2 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol, DataColumnName = col[loopRow + 13].Name });
                    // Positions +1, +3, +5, +7 and +8 each have a single header cell spanning rows
                    // 1 to 3, while their record columns stack two data cells.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + ELLEZA_COL_COLOR_2_NUMBER].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 1].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 2].Name });
                    // Position +2 stacks offsets 1, 2 and ELLEZA_COL_TSUBO_TN_NUMBER in header
                    // rows 1 to 3.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + ELLEZA_COL_TSUBO_TN_NUMBER].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 16].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 3].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 4].Name });
                    // Position +4 stacks offsets 3, 4 and 17, in the same pattern as +2 and +6.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 17].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 18].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 5].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 6].Name });
                    // The WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO offset is at header position +6 here,
                    // but at record position +7 in the row template.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + 7].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + 8].Name, RowSpan = 3 });
                    loopCol = loopCol + 9;
                    loopRow = loopRow + 22;
                }

                #endregion

                // The template is only used once LayoutMode is Template; until then the grid keeps
                // its previous layout.
                grid.LayoutTemplate = layout;
                grid.LayoutMode = LayoutMode.Template;
                // The first six template columns (the fixed part) stay visible while the blocks
                // scroll horizontally.
                grid.FrozenColumnCount = 6;
                // Ends the SHEETBETSU path so that the KAMOKUBETSU setup below does not run.
                return;
            }
            else if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                #region 科目別は元請区分ごとに作成
                // KAMOKUBETSU uses the same six fixed columns and widths as SHEETBETSU.
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[0]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[1]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[2]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[3]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[4]
                });
                layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[5]
                });

                // The number of column blocks here follows the number of MOTO_TEI_KBN groups, as
                // the cell loops below do.
                for (int i = 0; i < ShitaMitControl.GyoshaList.Select(x => x.MOTO_TEI_KBN).Distinct().Count(); i++)
                {
                    // Every width is used as given here; Sateiretsu_Flg and OptionCode play no
                    // part in this mode.
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[6]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[7]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[8]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[9]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[ELLEZA_COL_SAGAKU_NUMBER]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[12]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[13]
                    });
                    layout.ColumnDefinitions.Add(new TemplateColumnDefinition
                    {
                        Width = ShitaSpreadWidthMeisai[ELLEZA_COL_COLOR_2_NUMBER]
                    });
                }
                #endregion

                #region 行情報を動的に作成

                // The record template matches the SHEETBETSU one cell for cell; only the number of
                // blocks is counted differently.
                layout.RowTemplate = new RowTemplate();
                layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition()
                {
                    Height = 20
                });
                layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition()
                {
                    Height = 20
                });

                // Same fixed-cell mapping as above, with data column 3 stacked under data column 2
                // in template column 2.
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = 2, DataColumnName = col[3].Name });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[4].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 4, DataColumnName = col[5].Name, RowSpan = 2 });
                layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[6].Name, RowSpan = 2 });
                // Same meaning as in the SHEETBETSU branch: loopCol is a template column, loopRow
                // is a data column index.
                int loopCol = 6;
                int loopRow = 7;
                // GroupBy is deferred, so each foreach over motoTeiGroups regroups GyoshaList. The
                // number of groups equals the Distinct count used by the width loop, since both
                // compare MOTO_TEI_KBN with default equality.
                var motoTeiGroups = ShitaMitControl.GyoshaList.GroupBy(x => x.MOTO_TEI_KBN);
                // One 22-data-column block per MOTO_TEI_KBN group, in order of each key's first
                // appearance in GyoshaList.
                foreach (var item in motoTeiGroups)
                {
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol, DataColumnName = col[loopRow].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + ELLEZA_COL_COLOR_2_NUMBER].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 1].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 2].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 16].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 3].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 4].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 18].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 5].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 6].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + 7].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + 8].Name });

                    // Top cells for positions +0 and +8, as in the SHEETBETSU mapping.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol, DataColumnName = col[loopRow + 9].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + ELLEZA_COL_SAGAKU_NUMBER].Name });

                    // Offsets 19, 20 and 21 complete the top row of positions +1, +3 and +5.
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + 19].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 20].Name });
                    layout.RowTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 21].Name });

                    // With two groups, the blocks start at template columns 6 and 15 and at data
                    // columns 7 and 29.
                    loopCol = loopCol + 9;
                    loopRow = loopRow + 22;
                }
                #endregion

                #region 列名
                layout.ColumnHeaderTemplate = new RowTemplate();
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
                layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });

                // As before, data column 3 has no header cell of its own.
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[4].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 4, DataColumnName = col[5].Name, RowSpan = 4 });
                layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[6].Name, RowSpan = 4 });
                // Reset so the header blocks line up with the record blocks built from the same
                // groups.
                loopCol = 6;
                loopRow = 7;
                // Regrouping yields the same number of groups as above, provided GyoshaList is not
                // changed in between.
                foreach (var item in motoTeiGroups)
                {
                    // The block title comes from data offset 12 of the block's first data column
                    // and spans all nine template columns.
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 0, ColumnIndex = loopCol, DataColumnName = col[loopRow + 12].Name, ColumnSpan = 9 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol, DataColumnName = col[loopRow].Name, RowSpan = 2 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol, DataColumnName = col[loopRow + 13].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 1, DataColumnName = col[loopRow + ELLEZA_COL_COLOR_2_NUMBER].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 1].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + 2].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 2, DataColumnName = col[loopRow + ELLEZA_COL_TSUBO_TN_NUMBER].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 3, DataColumnName = col[loopRow + 16].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 3].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 4].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 4, DataColumnName = col[loopRow + 17].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 5, DataColumnName = col[loopRow + 18].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 5].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 2, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + 6].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 3, ColumnIndex = loopCol + 6, DataColumnName = col[loopRow + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 7, DataColumnName = col[loopRow + 7].Name, RowSpan = 3 });
                    layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate() { RowIndex = 1, ColumnIndex = loopCol + 8, DataColumnName = col[loopRow + 8].Name, RowSpan = 3 });
                    loopCol = loopCol + 9;
                    loopRow = loopRow + 22;
                }

                #endregion

                // Applies the finished template and switches the grid to render by it.
                grid.LayoutTemplate = layout;
                grid.LayoutMode = LayoutMode.Template;
                // This is the last branch, so no return is needed; for any other SHORI_CODE the
                // method returns without touching the grid.
                grid.FrozenColumnCount = 6;
            }
        }
        #endregion
    }
}
