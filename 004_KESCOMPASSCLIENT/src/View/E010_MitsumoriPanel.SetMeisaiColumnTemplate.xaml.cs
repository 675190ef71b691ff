/*
 * Builds a template layout for the shitaSpread grid that shows each detail record as two stacked
 * 20-pixel rows under a three-row column header. Six fixed visual columns come first and are bound
 * to data columns 0 to 6. After them comes one block of six visual columns for each entry in
 * ShitaMitControl.GyoshaList, and each block is bound to its own run of thirteen data columns.
 * Widths come from ShitaSpreadWidthMeisai, and cells are bound by the names of the grid's existing
 * columns looked up by position. The finished template is assigned at the end and the six fixed
 * columns are frozen.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB;

using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// setMeisaiColumnTemplate
        /// </summary>
        private void setMeisaiColumnTemplate()
        {
            // Position in dcol is the only link between a template cell and its data, so every
            // binding below depends on the grid's column order: data columns 0 to 6 for the fixed
            // part, then 13 for each entry in GyoshaList. For n entries, dcol must hold at least 7
            // + 13n columns.
            GcSpreadGrid sp_grd = shitaSpread;
            var dcol = sp_grd.Columns;
            LayoutTemplate ltemp = new LayoutTemplate();
            // The six fixed visual columns take their widths from entries 0 to 5 of
            // ShitaSpreadWidthMeisai, one entry per visual column.
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[0] //ItemIndex
            });
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[1] //EighoSKBN
            });
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[2] //Siji
            });
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[3] //ShieBz
            });
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[4] //ItemBz
            });
            ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
            {
                Width = ShitaSpreadWidthMeisai[5] //Zouka or Genka
            });
            // Each entry adds six visual columns, and every block reuses the same width entries,
            // so all blocks are the same width. The count of six here must match the cLeft step of
            // 6 in both cell loops below. With an empty list no block columns are added, and only
            // the fixed part remains.
            for (Int32 grpCount = 0; grpCount < ShitaMitControl.GyoshaList.Count(); grpCount++)
            {
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[6]
                });
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[7]
                });
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[8]
                });
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[9]
                });
                // The fifth and sixth widths of a block are looked up with the same two constants
                // that choose the data offsets for the top row of visual columns cLeft + 4 and
                // cLeft + 5 in the item rows.
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[ELLEZA_COL_SAGAKU_NUMBER]
                });
                ltemp.ColumnDefinitions.Add(new TemplateColumnDefinition
                {
                    Width = ShitaSpreadWidthMeisai[WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO]
                });
            }
            // Each record uses two rows of equal height. A cell with RowSpan 2 fills both rows,
            // while a cell placed in row 0 or row 1 lets two data columns share one visual column.
            ltemp.RowTemplate = new RowTemplate();
            ltemp.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition
            {
                Height = 20
            });
            ltemp.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition
            {
                Height = 20
            });
            // Seven data columns fit into six visual columns: visual column 2 stacks dcol[2] over
            // dcol[3], and every other fixed column spans both rows.
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 0,
                DataColumnName = dcol[0].Name, //ItemIndex
                RowSpan = 2
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 1,
                DataColumnName = dcol[1].Name, //EighoSKBN
                RowSpan = 2
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 2,
                DataColumnName = dcol[2].Name, //Siji
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 1,
                ColumnIndex = 2,
                DataColumnName = dcol[3].Name //SnieHosyo
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 3,
                DataColumnName = dcol[4].Name, //ShieBz
                RowSpan = 2
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 4,
                DataColumnName = dcol[5].Name, //ItemBz
                RowSpan = 2
            });
            ltemp.RowTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 5,
                DataColumnName = dcol[6].Name, //Zouka or Genka
                RowSpan = 2
            });
            // cLeft is the visual column where the current block starts, and cMeisaiLeft is the
            // data column where its run of thirteen starts. For the first entry they are 6 and 7,
            // because data columns 0 to 6 already feed the fixed visual columns.
            Int32 cLeft = 6;
            Int32 cMeisaiLeft = 7;
            foreach (UdtShitamitsumoriGyoshaInf grp in ShitaMitControl.GyoshaList)
            {
                // Within a block, the item rows pair offsets by visual column (top over bottom).
                // cLeft holds offset 9 over 0, cLeft + 1 holds 1 over 2, cLeft + 2 holds 3 over 4,
                // and cLeft + 3 holds 5 over 6. cLeft + 4 and cLeft + 5 hold the two
                // constant-chosen offsets over 7 and 8.
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft,
                    DataColumnName = dcol[cMeisaiLeft].Name //MitsumoriTanka
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft + 1,
                    DataColumnName = dcol[cMeisaiLeft + 1].Name //MitsumoriHinmokuGokeiKingaku
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 1,
                    DataColumnName = dcol[cMeisaiLeft + 2].Name //WariKakeShoriKbnMatsu
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft + 2,
                    DataColumnName = dcol[cMeisaiLeft + 3].Name //MitsumoriHinmokuTaniKingaku
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 2,
                    DataColumnName = dcol[cMeisaiLeft + 4].Name //WariKakeShoriKbnSiire
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft + 3,
                    DataColumnName = dcol[cMeisaiLeft + 5].Name //MitsumoriHinmokuHinmokuGokeiKingaku
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 3,
                    DataColumnName = dcol[cMeisaiLeft + 6].Name //GenkaCtlSuryo
                });

                // The data offset for this cell comes from WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO (11).
                // The cell under it uses offset 7.
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft + 4,
                    DataColumnName = dcol[cMeisaiLeft + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name //MitsumoriHinmokuHinmokuSagakuGaku
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 4,
                    DataColumnName = dcol[cMeisaiLeft + 7].Name //MitsumoriHinmokuHinmokuSagakuGaku
                });
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 5,
                    DataColumnName = dcol[cMeisaiLeft + 8].Name //Mibarai
                });
                // This cell fills the top half of the block's first visual column, above offset 0.
                // It is added last, but RowIndex and ColumnIndex alone decide where it appears.
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft,
                    DataColumnName = dcol[cMeisaiLeft + 9].Name //CkCode
                });
                // Offset 10 comes from ELLEZA_COL_SAGAKU_NUMBER. Offset 12 is not bound in the
                // item rows; the header uses it as the block title.
                ltemp.RowTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft + 5,
                    DataColumnName = dcol[cMeisaiLeft + ELLEZA_COL_SAGAKU_NUMBER].Name
                });

                // Both counters step to the next block. For the second entry, cLeft becomes 12 and
                // cMeisaiLeft becomes 20, so its cells bind dcol[20] onward and its header title
                // later binds dcol[32].
                cLeft = cLeft + 6;
                cMeisaiLeft = cMeisaiLeft + 13;
            }

            // The column header has three rows: row 0 holds the block titles, and rows 1 and 2
            // hold the per-column captions. Each fixed column's caption spans all three rows.
            ltemp.ColumnHeaderTemplate = new RowTemplate();

            ltemp.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition
            {
                Height = 20
            });
            ltemp.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition
            {
                Height = 20
            });
            ltemp.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition
            {
                Height = 20
            });
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 0,
                DataColumnName = dcol[0].Name, //ItemIndex
                RowSpan = 3
            });
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 1,
                DataColumnName = dcol[1].Name, //EighoSKBN
                RowSpan = 3
            });
            // The caption for visual column 2 spans all three rows with dcol[2] alone, so dcol[3],
            // which sits in that column's lower item row, gets no caption.
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 2,
                DataColumnName = dcol[2].Name, //Siji
                RowSpan = 3
            });
            // Visual column 3 is captioned from dcol[4], keeping the header bound to the same data
            // column as the item cell in that position.
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 3,
                DataColumnName = dcol[4].Name, //ShieBz
                RowSpan = 3
            });
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 4,
                DataColumnName = dcol[5].Name, //ItemBz
                RowSpan = 3
            });
            ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
            {
                RowIndex = 0,
                ColumnIndex = 5,
                DataColumnName = dcol[6].Name, //Zouka or Genka
                RowSpan = 3
            });
            // Both counters must be reset because the item loop left them past the last block. The
            // header loop then walks the same blocks with the same steps, so each header block
            // lines up over its item block.
            cLeft = 6;
            cMeisaiLeft = 7;
            foreach (UdtShitamitsumoriGyoshaInf gkm in ShitaMitControl.GyoshaList)
            {
                // Each block's title is a single cell spanning all six of the block's visual
                // columns.
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 0,
                    ColumnIndex = cLeft,
                    ColumnSpan = 6,
                    DataColumnName = dcol[cMeisaiLeft + 12].Name //GrpName title
                });
                // Offsets 2, 6 and 9, and the offset chosen by ELLEZA_COL_SAGAKU_NUMBER, get no
                // caption. They share their visual columns with offsets 1, 5, 0 and 8, whose
                // captions span both header rows.
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft,
                    DataColumnName = dcol[cMeisaiLeft].Name, //MitsumoriTanka 
                    RowSpan = 2
                });
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 1,
                    DataColumnName = dcol[cMeisaiLeft + 1].Name, //MitsumoriHinmokuGokeiKingaku
                    RowSpan = 2
                });
                // Only visual columns cLeft + 2 and cLeft + 4 split their captions over header
                // rows 1 and 2. This matches the two data columns stacked in those columns in the
                // item rows.
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 2,
                    DataColumnName = dcol[cMeisaiLeft + 3].Name //MitsumoriHinmokuTaniKingaku
                });
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 2,
                    ColumnIndex = cLeft + 2,
                    DataColumnName = dcol[cMeisaiLeft + 4].Name //WariKakeShoriKbnSiire
                });
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 3,
                    DataColumnName = dcol[cMeisaiLeft + 5].Name, //MitsumoriHinmokuHinmokuGokeiKingaku
                    RowSpan = 2
                });
                // The header pairs offset 11 over offset 7 in this column, as the item rows do.
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 4,
                    DataColumnName = dcol[cMeisaiLeft + WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO].Name //MitsumoriHinmokuHinmokuSagakuGaku
                });
                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 2,
                    ColumnIndex = cLeft + 4,
                    DataColumnName = dcol[cMeisaiLeft + 7].Name //MitsumoriHinmokuHinmokuSagakuGaku
                });

                ltemp.ColumnHeaderTemplate.Cells.Add(new CellTemplate
                {
                    RowIndex = 1,
                    ColumnIndex = cLeft + 5,
                    DataColumnName = dcol[cMeisaiLeft + 8].Name, //Mibarai
                    RowSpan = 2
                });
                // These steps must stay equal to those in the item loop, or header blocks drift
                // away from the columns they label.
                cLeft = cLeft + 6;
                cMeisaiLeft = cMeisaiLeft + 13;
            }
            // A new LayoutTemplate is built on every call, so calling this again after GyoshaList
            // changes replaces the whole layout rather than adding to the old one.
            sp_grd.LayoutTemplate = ltemp;
            sp_grd.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.Template;
            // The count 6 matches the fixed part built above. Freezing keeps that part in place
            // while the per-entry blocks to its right scroll.
            sp_grd.FrozenColumnCount = 6;
        }
    }
}
