/*
 * Lays out the fee-type spread grid from spreadTable, with one grid column per table column. Each
 * column is bound to a named field and set hidden or visible with a caption and width. Each column
 * then gets a text cell type or a numeric cell type with its own range and format. The rate
 * columns switch between two sets of numeric limits depending on the owner window's rate display
 * type. Finally the two-row header is merged, its group captions are chosen from sourceKbn,
 * destKbn and the first detail record with MOTO_TEI_KBN 0, the grid is bound to table.DefaultView,
 * and the header colours are queued on the dispatcher.
 */
using K_ESCOMPASS_COMMON_LIB;

using Infragistics.Windows.Ribbon;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_050_IshikimonoJoho_Kohi.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// スプレッドにデータの設定を行います。
        /// </summary>
        /// <param name="spd">KSpreadGrid</param>
        private void setspread_data(GC_CLIENT_CUSTOM.KSpreadGrid spd)
        {
            // The owner window is expected to be an F010_010_SimulationNew, because its
            // TeikaRtDispType is read further down to choose the rate cell types.
            var mainWindow = this.Owner as F010_010_SimulationNew;
            // ColumnCount comes from the table, but the code below addresses columns 0 to 25
            // directly, so the table is expected to have at least 26 columns in this order.
            var table = spreadTable;
            //スプレッドのColumnCount設定
            spd.ColumnCount = table.Columns.Count;           
            //ColumnHeaderの設定
            spd.ColumnHeader.RowCount = 2;


            //アイテム設定
            Binding item;

            //最初の四行は表示しない
            item = new Binding() { Path = new PropertyPath(DT_TEI_KAKERITSU_CD) };
            // Every column gets a BindingDataField whose path is a field-name constant; the paths
            // resolve against the rows of table.DefaultView once ItemsSource is set at the end.
            // Columns 0 to 3 carry codes and flags that stay in the row but are never shown.
            spd.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[0].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_TOTAL_FLG) };
            spd.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[1].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_JIDO_SAKUSEI_FLG) };
            spd.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[2].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_KOSU_SHUBETSU_CD) };
            spd.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[3].IsVisible = false;

            // Column 4 is the first visible column; its header cell is later merged over both
            // header rows.
            item = new Binding() { Path = new PropertyPath(DT_KOHI_SHUBETSU) };
            spd.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[4].Header = Resource.Display.TXT_KOHI_SHUBETSU;
            spd.Columns[4].IsVisible = true;
            spd.Columns[4].Width = 100;

            // Columns 5 and 6 stay hidden, while column 7 shows the night class under the caption
            // 標準割増率.
            item = new Binding() { Path = new PropertyPath(DT_YAKAN_CD) };
            spd.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[5].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_YAKAN_NM) };
            spd.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[6].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_YAKAN_KBN) };
            spd.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[7].Header = "標準割増率";
            spd.Columns[7].IsVisible = true;
            spd.Columns[7].Width = 90;

            // Column 8 is the editable surcharge rate, whose numeric limits depend on refineFix.
            item = new Binding() { Path = new PropertyPath(DT_YAKAN_WARIMASHI_RT) };
            spd.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[8].Header = "割増率";
            spd.Columns[8].IsVisible = true;
            spd.Columns[8].Width = 90;

            // Columns 9 to 11 are hidden; column 9 still receives a rate cell type below.
            item = new Binding() { Path = new PropertyPath(DT_MEISAI_KIN_UCHI_KBN) };
            spd.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[9].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_KINGAKU_TAISHOGAI_CD) };
            spd.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[10].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_KINGAKU_TAISHOGAI_NM) };
            spd.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[11].IsVisible = false;

            // Column 12 is the visible 支給品等 column, later merged over both header rows.
            item = new Binding() { Path = new PropertyPath(DT_KG_TAISHOGAI) };
            spd.Columns[12].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[12].Header = "支給品等";
            spd.Columns[12].IsVisible = true;
            spd.Columns[12].Width = 120;

            item = new Binding() { Path = new PropertyPath(DT_KINGAKU_TAISHOGAI_BUGAKARI_KEISU) };
            spd.Columns[13].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[13].IsVisible = false;

            // Columns 14 to 21 form the visible calculation block: amount A and its rate, list
            // price, man-hours, rate B, amount B, labour unit price and a count. The header spans
            // further down group them in the upper header row.
            item = new Binding() { Path = new PropertyPath(DT_KINGAKU_A) };
            spd.Columns[14].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[14].Header = Resource.Display.TXT_F010_KGA;
            spd.Columns[14].IsVisible = true;
            spd.Columns[14].Width = 80;

            item = new Binding() { Path = new PropertyPath(DT_KGA_KAKERITSU) };
            spd.Columns[15].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[15].Header = Resource.Display.TXT_KAKERITSU;
            spd.Columns[15].IsVisible = true;
            spd.Columns[15].Width = 55;

            item = new Binding() { Path = new PropertyPath(DT_TEIKA) };
            spd.Columns[16].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[16].Header = Resource.Display.TXT_F010_4_02;
            spd.Columns[16].IsVisible = true;
            spd.Columns[16].Width = 80;

            item = new Binding() { Path = new PropertyPath(DT_KOSU) };
            spd.Columns[17].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[17].Header = "工数";
            spd.Columns[17].IsVisible = true;
            spd.Columns[17].Width = 80;

            item = new Binding() { Path = new PropertyPath(DT_KGB_KAKERITSU) };
            spd.Columns[18].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[18].Header = Resource.Display.TXT_KAKERITSU;
            spd.Columns[18].IsVisible = true;
            spd.Columns[18].Width = 55;

            item = new Binding() { Path = new PropertyPath(DT_KINGAKU_B) };
            spd.Columns[19].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[19].Header = Resource.Display.TXT_F010_KGB;
            spd.Columns[19].IsVisible = true;
            spd.Columns[19].Width = 90;

            item = new Binding() { Path = new PropertyPath(DT_ROMU_TN) };
            spd.Columns[20].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[20].Header = Resource.Display.TXT_ROMUTANKA_1;
            spd.Columns[20].IsVisible = true;
            spd.Columns[20].Width = 90;

            item = new Binding() { Path = new PropertyPath(DT_MEISAI_CNT) };
            spd.Columns[21].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[21].Header = Resource.Display.TXT_F010_4_10;
            spd.Columns[21].IsVisible = true;
            spd.Columns[21].Width = 45;

            // Columns 22 to 25 are hidden columns holding initial values and a flag; they still
            // receive numeric cell types below.
            item = new Binding() { Path = new PropertyPath(DT_INITIAL_YAKAN_WARIMASHI_RT) };
            spd.Columns[22].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[22].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_INITIAL_TO_KAKE_RT) };
            spd.Columns[23].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[23].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_INITIAL_TO_ROMU_TANKA) };
            spd.Columns[24].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[24].IsVisible = false;

            item = new Binding() { Path = new PropertyPath(DT_KIN_UCHI_FLG) };
            spd.Columns[25].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = item };
            spd.Columns[25].IsVisible = false;


            //セルのタイプ作成
                       
            var bool_type1 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = true,//入力された値が削除できる
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1),//フォーマット
                MaxValue = 999999999999,//最大値
                MinValue = -999999999999//最小値
            };
            // Together with bool_type1 above (whole numbers within ±999999999999, clearable to
            // null, used for the amount and price columns), this type accepts ±9999.99 and may be
            // cleared to null; it is used only for hidden column 22.
            var bool_type2 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = true,//入力された値が削除できる
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT2),//フォーマット
                MaxValue = 9999.99m,//最大値
                MinValue = -9999.99m//最小値
            };
            // Types 3 and 4 cannot be cleared to null and allow values up to ±9999.9 and ±9999;
            // they are picked for the rate columns when the display type is PERCENT.
            var bool_type3 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = false,//入力された値が削除できない
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT3),//フォーマット
                MaxValue = 9999.9m,//最大値
                MinValue = -9999.9m//最小値
            };
            var bool_type4 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = false,//入力された値が削除できない
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT4),//フォーマット
                MaxValue = 9999,//最大値
                MinValue = -9999//最小値
            };
            // Used for the man-hours column: the spin button is shown but AllowSpin is false, and
            // the display format groups digits and shows up to four decimals within
            // ±999999999999.9999.
            var bool_type5 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = false,//入力された値が削除できない
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT5),//フォーマット
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),
                MaxValue = 999999999999.9999m,//最大値
                MinValue = -999999999999.9999m,//最小値
                AllowSpin = false
            };
            // Types 6 and 7 allow only ±99.99 and ±99.999 and cannot be cleared; they are picked
            // for the rate columns when the display type is not PERCENT.
            var bool_type6 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = false,//入力された値が削除できない
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT9),//フォーマット
                MaxValue = 99.99m,//最大値
                MinValue = -99.99m,//最小値
                AllowSpin = false
            };
            var bool_type7 = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible,//スピンボタン表示
                AllowDeleteToNull = false,//入力された値が削除できない
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT10),//フォーマット
                MaxValue = 99.999m,//最大値
                MinValue = -99.999m,//最小値
                AllowSpin = false
            };
            //セルのタイプ設定
            var text_type1 = new GrapeCity.Windows.SpreadGrid.TextCellType();

            text_type1.Multiline = false;
            // For example, with PERCENT a rate of 150.0 fits bool_type3 (up to 9999.9), while
            // under the other display type the same rate exceeds bool_type7's 99.999 limit.
            bool refineFix = mainWindow.TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT;

            // Columns 0 to 7 and 10 to 13 share one single-line text cell type.
            spd.Columns[0].CellType = text_type1;
            spd.Columns[1].CellType = text_type1;
            spd.Columns[2].CellType = text_type1;
            spd.Columns[3].CellType = text_type1;
            spd.Columns[4].CellType = text_type1;
            spd.Columns[5].CellType = text_type1;
            spd.Columns[6].CellType = text_type1;
            spd.Columns[7].CellType = text_type1;
            // Column 8 uses the integer type in PERCENT mode and the two-decimal type otherwise.
            spd.Columns[8].CellType = refineFix ? bool_type4 : bool_type6;
            // Columns 9, 15, 18 and 23 all take the same rate type, one decimal in PERCENT mode
            // and three decimals otherwise.
            spd.Columns[9].CellType = refineFix ? bool_type3 : bool_type7;
            spd.Columns[10].CellType = text_type1;
            spd.Columns[11].CellType = text_type1;
            spd.Columns[12].CellType = text_type1;
            spd.Columns[13].CellType = text_type1;
            // Amount, price, labour unit price and count columns share bool_type1.
            spd.Columns[14].CellType = bool_type1;
            spd.Columns[15].CellType = refineFix ? bool_type3 : bool_type7;
            spd.Columns[16].CellType = bool_type1;
            // Only the man-hours column uses bool_type5.
            spd.Columns[17].CellType = bool_type5;
            spd.Columns[18].CellType = refineFix ? bool_type3 : bool_type7;
            spd.Columns[19].CellType = bool_type1;
            spd.Columns[20].CellType = bool_type1;
            spd.Columns[21].CellType = bool_type1;
            spd.Columns[22].CellType = bool_type2;
            spd.Columns[23].CellType = refineFix ? bool_type3 : bool_type7;
            spd.Columns[24].CellType = bool_type1;
            spd.Columns[25].CellType = bool_type1;

            //ヘッダのRowSpanとColumnSpanの設定
            spd.ColumnHeader[0, 4].RowSpan = 2;
            // Columns 4, 12 and 21 span both header rows, so their caption fills the full header
            // height.
            spd.ColumnHeader[0, 12].RowSpan = 2;

            // The upper-row spans group the header: 7 over 7–8, 14 over 14–15, 16 over 16–17, and
            // 18 over 18–20.
            spd.ColumnHeader[0, 7].ColumnSpan = 2;
            spd.ColumnHeader[0, 14].ColumnSpan = 2;
            spd.ColumnHeader[0, 16].ColumnSpan = 2;
            spd.ColumnHeader[0, 18].ColumnSpan = 3;
            spd.ColumnHeader[0, 21].RowSpan = 2;
            
            //ヘッダ～データのデータ設定            
            //ヘッダーをセット
            var header = NET_HEADER;
            // The amount-A caption defaults to NET_HEADER and is replaced by HYOJIYO_RETSU_MEISHO
            // of the first detail record whose MOTO_TEI_KBN is 0. When the list is empty or no
            // record matches, the default is kept.
            var bufMoto_tei_kbn = bukenSeteiDetail.Any() ? bukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0)
                                            : null;
            if (bufMoto_tei_kbn != null)
            {
                header = bufMoto_tei_kbn.HYOJIYO_RETSU_MEISHO;
            }
            spd.ColumnHeader[0, 7].Value = "夜間区分";
            // The caption over amount A follows sourceKbn: 0 uses the chosen header, 1 uses
            // TEISHUTSU_HEADER, and any other value uses GAIBU_HEADER.
            if (this.sourceKbn == 0)
            {
                spd.ColumnHeader[0, 14].Value = header;
            }
            else if (this.sourceKbn == 1)
            {
                spd.ColumnHeader[0, 14].Value = TEISHUTSU_HEADER;
            }
            else
            {

                spd.ColumnHeader[0, 14].Value = GAIBU_HEADER;
            }
            spd.ColumnHeader[0, 16].Value = "定価・基準単価";
            // The caption over rate B, amount B and labour unit price follows destKbn: only 1
            // gives TEISHUTSU_HEADER; 0 and every other value fall back to the same chosen header.
            if (this.destKbn == 1)
            {
                spd.ColumnHeader[0, 18].Value = TEISHUTSU_HEADER;
            }
            else if (this.destKbn == 0)
            {
                spd.ColumnHeader[0, 18].Value = header;
            }
            else
            {
                spd.ColumnHeader[0, 18].Value = header;
            }
           
            // Binding happens after all columns, cell types and headers are configured, so rows
            // load into the finished layout.
            spd.ItemsSource = table.DefaultView;


            //ヘッダーの色設定
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                // These colour settings run from a dispatcher queue after this method has
                // returned, not at this point, making both header rows white with black text.
                spd.ColumnHeader.Rows[0].Background = Brushes.White;
                spd.ColumnHeader.Rows[1].Background = Brushes.White;
                spd.ColumnHeader.Rows[0].Foreground = Brushes.Black;
                spd.ColumnHeader.Rows[1].Foreground = Brushes.Black;
            });           
        }
    }
}
