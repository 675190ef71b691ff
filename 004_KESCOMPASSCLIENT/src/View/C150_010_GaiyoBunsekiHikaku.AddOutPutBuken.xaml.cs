/*
 * Appends grid columns for each building in viewModel.SelectedBukenList that the selectedBuken
 * grid does not yet show. It takes the number of blocks already present as ColumnCount /
 * columnHeaderCount and reads list entries from that index onward, so the first blocks are assumed
 * to match the first list entries in order. Each building gets a block of columnHeaderCount
 * columns. Its values span the first two columns and units sit in the third, and its header
 * carries delete and left/right buttons wired to the window's deleteCommand and moveCommand. Call
 * it after entries are appended to the list, because only the surplus over the existing blocks is
 * drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C150_010_GaiyoBunsekiHikaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        /// <summary>
        /// 建物ヘッダに選択した建物のデータを挿入する
        /// </summary>
        private void addOutPutBuken()
        {
            // The list length minus the number of whole blocks already in the grid, i.e. the
            // buildings still to draw. Example: columnHeaderCount 3, ColumnCount 6 and 5 selected
            // buildings give 5 - 2 = 3.
            var addBukenCount = viewModel.SelectedBukenList.Count - (selectedBuken.ColumnCount / columnHeaderCount);
            // This works out to the existing block count, which is the list index of the first
            // building without columns (2 in the example above).
            var count = viewModel.SelectedBukenList.Count - addBukenCount;

            // A negative start index is clamped so the list lookup in the loop never uses a
            // negative index.
            if (count < 0)
            {
                count = 0;
            }

            // New blocks are appended after every existing column, so the first new block starts
            // at the current column count.
            int column_count = selectedBuken.Columns.Count;
            // The total number of columns to add. When the list is no longer than the drawn blocks
            // this is zero or negative and the loop body never runs.
            int OutPutsettingcount = addBukenCount * columnHeaderCount;

            // i is the first column of the current block and advances one block per pass. With the
            // example numbers, i takes 6, 9 and 12 while count takes 2, 3 and 4.
            for (int i = column_count; i < column_count + OutPutsettingcount; i += columnHeaderCount)
            {
                // count and i move in step, so this is the building that belongs to the block
                // starting at column i.
                UdtIOProjectBukenInf u = viewModel.SelectedBukenList[count];

                // 建物1件分のカラムを追加する。
                selectedBuken.Columns.Add(columnHeaderCount);

                // Header row 1 holds the building name, joined from its two name parts with null
                // parts treated as empty. Its span is widened to the whole block near the end of
                // the loop.
                selectedBuken.ColumnHeader[1, i].Text = (u.BUKEN_NM_1 ?? string.Empty) + (u.BUKEN_NM_2 ?? string.Empty);

                // 建物　年月
                selectedBuken.Cells[0, i].CellType = new GeneralCellType { IsReadOnly = true };
                // Rows 0 to 10 of column i hold this building's values and are all read-only. The
                // matching unit for each row goes in column i + 2 of the same row.
                selectedBuken.Cells[0, i].Value = u.NENGAPI_1;

                // 建物　支店
                selectedBuken.Cells[1, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[1, i].Value = u.SHITEN_NM;

                // 建物　所在地
                selectedBuken.Cells[2, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[2, i].Value = u.KENCHIKUCHI_NM;

                // 建物　主用途
                selectedBuken.Cells[3, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[3, i].Value = u.TATEMONO_YOUTO_NM_1;

                // 建物　敷地面積
                selectedBuken.Cells[4, i].CellType = new NumberCellType
                {
                    DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                    FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"),
                    IsReadOnly = true,
                    SpinButtonVisibility = CellButtonVisibility.Never
                };
                // The three area rows (4, 5 and 6) share one number field pattern for display and
                // entry, and their spin buttons are hidden.
                selectedBuken.Cells[4, i].Value = u.SHIKICHI_MENSEKI;

                // 建物　建築面積
                selectedBuken.Cells[5, i].CellType = new NumberCellType
                {
                    DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                    FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"),
                    IsReadOnly = true,
                    SpinButtonVisibility = CellButtonVisibility.Never
                };
                selectedBuken.Cells[5, i].Value = u.KENCHIKU_MENSEKI;

                // 建物　延床面積
                selectedBuken.Cells[6, i].CellType = new NumberCellType
                {
                    DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                    FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"),
                    IsReadOnly = true,
                    SpinButtonVisibility = CellButtonVisibility.Never
                };
                selectedBuken.Cells[6, i].Value = u.NOBEYUKA_MENSEKI;

                // 建物　地上階数
                selectedBuken.Cells[7, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[7, i].Value = u.CHIJO_KAI_SU;

                // 建物　地下階数
                selectedBuken.Cells[8, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[8, i].Value = u.CHIKA_KAI_SU;

                // 建物　構造体の耐用年数
                selectedBuken.Cells[9, i].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[9, i].Value = u.KOKI_KIKAN_TSUKI;

                // 建物　自社見積再調達価格
                selectedBuken.Cells[10, i].CellType = new GeneralCellType { IsReadOnly = true };
                // The replacement cost is stored as formatted text, not as a number. The custom
                // format "#,#" adds group separators, so 1234567 becomes "1,234,567", and a zero
                // value becomes an empty string.
                selectedBuken.Cells[10, i].Value = string.Format("{0:#,#}", u.MOTO_KG);

                // Each value cell spans columns i and i + 1, so column i + 1 of the block carries
                // no value of its own.
                selectedBuken.Cells[0, i].ColumnSpan = 2;
                selectedBuken.Cells[1, i].ColumnSpan = 2;
                selectedBuken.Cells[2, i].ColumnSpan = 2;
                selectedBuken.Cells[3, i].ColumnSpan = 2;
                selectedBuken.Cells[4, i].ColumnSpan = 2;
                selectedBuken.Cells[5, i].ColumnSpan = 2;
                selectedBuken.Cells[6, i].ColumnSpan = 2;
                selectedBuken.Cells[7, i].ColumnSpan = 2;
                selectedBuken.Cells[8, i].ColumnSpan = 2;
                selectedBuken.Cells[9, i].ColumnSpan = 2;
                selectedBuken.Cells[10, i].ColumnSpan = 2;

                // 建物　単位
                selectedBuken.Cells[0, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                // Rows 0 and 2 get an empty unit cell. Every other row gets a unit text from the
                // display resources that matches the value beside it.
                selectedBuken.Cells[0, i + 2].Value = "";
                selectedBuken.Cells[0, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[1, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[1, i + 2].Value = Resource.Display.TXT_BRANCH;
                selectedBuken.Cells[1, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[2, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[2, i + 2].Value = "";
                selectedBuken.Cells[2, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[3, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[3, i + 2].Value = Resource.Display.TXT_SHITSU_TANI;
                selectedBuken.Cells[3, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[4, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[4, i + 2].Value = Resource.Display.TXT_HEIHO_METER;
                selectedBuken.Cells[4, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[5, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[5, i + 2].Value = Resource.Display.TXT_HEIHO_METER;
                selectedBuken.Cells[5, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[6, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[6, i + 2].Value = Resource.Display.TXT_HEIHO_METER;
                selectedBuken.Cells[6, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[7, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[7, i + 2].Value = Resource.Display.TXT_KAI_TANI;
                selectedBuken.Cells[7, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[8, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[8, i + 2].Value = Resource.Display.TXT_KAI_TANI;
                selectedBuken.Cells[8, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[9, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[9, i + 2].Value = Resource.Display.TXT_KAGETSU;
                selectedBuken.Cells[9, i + 2].ColumnSpan = 1;

                // 建物　単位
                selectedBuken.Cells[10, i + 2].CellType = new GeneralCellType { IsReadOnly = true };
                selectedBuken.Cells[10, i + 2].Value = Resource.Display.TXT_YEN;
                selectedBuken.Cells[10, i + 2].ColumnSpan = 1;

                // Unit cells and value cells of all eleven rows are centred.
                selectedBuken.Cells[0, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[1, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[2, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[3, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[4, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[5, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[6, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[7, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[8, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[9, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[10, i + 2].HorizontalAlignment = CellHorizontalAlignment.Center;

                selectedBuken.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[1, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[2, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[3, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[4, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[5, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[6, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[7, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[8, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[9, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                selectedBuken.Cells[10, i].HorizontalAlignment = CellHorizontalAlignment.Center;

                // 区切線
                selectedBuken.Columns[i].BorderLeft = new BorderLine { Color = Colors.Black, Style = BorderLineStyle.Thin };
                // A thin black left border on the block's first column, in both the body and the
                // header, draws the divider from the block to its left.
                selectedBuken.ColumnHeader.Columns[i].BorderLeft = new BorderLine { Color = Colors.Black, Style = BorderLineStyle.Thin };
                // This border and the row 0 height apply to whole header rows, so each pass sets
                // the same values again.
                selectedBuken.ColumnHeader.Rows[2].BorderBottom = new BorderLine { Color = Colors.Black, Style = BorderLineStyle.Thin };
                selectedBuken.ColumnHeader[0, i].ColumnSpan = 1;
                // Header row 0 holds three single-column buttons: delete over column i, and left
                // and right over columns i + 1 and i + 2.
                selectedBuken.ColumnHeader[0, i].CellType = new ButtonCellType { Content = Resource.Display.BTN_DELETE, Command = deleteCommand};
                selectedBuken.ColumnHeader.Rows[0].Height = 30D;
                selectedBuken.ColumnHeader[0, i + 1].ColumnSpan = 1;
                // Both move buttons use the same moveCommand and the same "ButtonContent"
                // template; they differ only in Content. The as cast gives a null template if that
                // resource entry is not a DataTemplate.
                selectedBuken.ColumnHeader[0, i + 1].CellType = new ButtonCellType { Content = Resource.Display.BTN_LEFT, ContentTemplate = Resources["ButtonContent"] as DataTemplate, Command = moveCommand};
                selectedBuken.ColumnHeader[0, i + 2].ColumnSpan = 1;
                selectedBuken.ColumnHeader[0, i + 2].CellType = new ButtonCellType { Content = Resource.Display.BTN_RIGHT, ContentTemplate = Resources["ButtonContent"] as DataTemplate, Command = moveCommand};
                // The building name spans the full block. Because the code writes to column i + 2,
                // columnHeaderCount must be at least 3 for each block's writes to stay inside its
                // own columns.
                selectedBuken.ColumnHeader[1, i].ColumnSpan = columnHeaderCount;

                // Header row 2 labels the two-column value area and the single unit column,
                // matching the body spans set above.
                selectedBuken.ColumnHeader[2, i].Text = Resource.Display.TXT_NAIYO;
                selectedBuken.ColumnHeader[2, i].ColumnSpan = 2;
                selectedBuken.ColumnHeader[2, i + 2].Text = Resource.Display.TXT_TANI;
                selectedBuken.ColumnHeader[2, i + 2].ColumnSpan = 1;
                // Move to the next list entry for the next block.
                count += 1;
            }
        }
    }
}
