/*
 * Builds the simulation grid from spreadTable and the screen's combo and checkbox choices, then
 * fills the three summary grids. Each column gets a binding, header, lock, width and default
 * visibility by fixed index, and a two-row header is built with spans and colors. Only then is the
 * table bound and copied into spreadTableBeforeData. One pass over the rows sizes comment rows,
 * swaps cell editors, may insert one unbound labour row and hyphenates rate cells, and isOil
 * tracks the resulting one-row offset. Finally the last column becomes the ROOT group key of a
 * frozen total row, and bukenSpread, kaisouSpread and targetSpread all bind one simSumData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Data;
using System.Text.RegularExpressions;
using System.Linq;

using GrapeCity.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;

using Infragistics.Windows.Controls;


using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common;


using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// スプレッドのデータ設定
        /// </summary>
        private void setspreaddata()
        {
            //スプレッドグループヘッダーにコンボボックスの名称を挿入
            bMotoKingaku.Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_1_01, (source as System.Windows.Controls.ComboBox).Text, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            bSimuKingaku.Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_1_02, (dest as System.Windows.Controls.ComboBox).Text, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // Each group header is filled from a Display template. The b-headers also insert the
            // property caption from CaptionChangeUtility, while the k-headers insert only the
            // combo text. source labels the original side and dest the simulated side, and the
            // same two combo texts later label header cells 4, 11, 16 and 24.
            kMotoKingaku.Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_2_01, (source as System.Windows.Controls.ComboBox).Text);
            kSimuKingaku.Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_2_02, (dest as System.Windows.Controls.ComboBox).Text);

            //スプレッドデータ設定
            Binding bind = new Binding(selectedKeyName[2]) { };
            // Columns 0, 1 and 2 bind to entries 2, 3 and 4 of selectedKeyName, so the chosen
            // summary keys decide which table fields show as code, name and name-2. A new binding
            // is created on every call, so a changed key takes effect the next time this method
            // runs.
            simulationSpread.Columns[0].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CODE;
            // The code column stays locked whatever IsHaitaOn says.
            simulationSpread.Columns[0].Locked = true;
            simulationSpread.Columns[0].Width = 42;

            bind = new Binding(selectedKeyName[3]) { };
            simulationSpread.Columns[1].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            // Name, maker, coefficient, input amount, list-price rate and rate columns can be
            // edited only when IsHaitaOn is true. The comment column (29) is always editable.
            simulationSpread.Columns[1].Locked = !IsHaitaOn;
            simulationSpread.Columns[1].Width = 180;

            bind = new Binding(selectedKeyName[4]) { };
            simulationSpread.Columns[2].DataField = new BindingDataField { Binding = bind };
            // The name-2 header repeats the text the second summary-key combo shows at the time of
            // the call.
            simulationSpread.Columns[2].Header = summaryKey2.Text;
            simulationSpread.Columns[2].Locked = true;
            simulationSpread.Columns[2].Width = 100;
            // The name-2 column is shown only when a second summary key is chosen.
            simulationSpread.Columns[2].IsVisible = summaryKey2.SelectedValue == null ? false : true; //名称2が選択された場合のみ表示する

            bind = new Binding(DT_MAKER_NM) { };
            simulationSpread.Columns[3].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_01;
            simulationSpread.Columns[3].Locked = !IsHaitaOn;
            simulationSpread.Columns[3].Width = 150;

            bind = new Binding(DT_IN_TEIKA_RT) { };
            // Column 4 holds the original-side list-price rate and reuses the header text of
            // column 14, the simulated-side rate. It is locked and starts hidden, and in the
            // header it opens the three-column original-side span over columns 4 to 6.
            simulationSpread.Columns[4].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_03;
            simulationSpread.Columns[4].Locked = true;
            simulationSpread.Columns[4].Width = 70;
            simulationSpread.Columns[4].IsVisible = false;

            bind = new Binding(DT_IN_KG) { };
            // Column 5 is the original amount. setDataRow fills DT_IN_KG with the sum of the
            // original detail weights, the total row gets an integer editor in this column, and
            // grid row 0 of this column seeds KaisouMoto near the end of the method.
            simulationSpread.Columns[5].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_KGA;
            simulationSpread.Columns[5].Locked = true;
            simulationSpread.Columns[5].Width = 120;

            bind = new Binding(DT_IN_RT) { };
            simulationSpread.Columns[6].DataField = new BindingDataField { Binding = bind };
            // Column 6 is the original rate. For BH_ESCOMPASS with decimal rate display, the row
            // loop can turn cells here into centered text and attach HyphenConverter to this
            // column's binding.
            simulationSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_RATE;
            simulationSpread.Columns[6].Locked = true;
            simulationSpread.Columns[6].Width = 55;

            bind = new Binding(DT_IN_KEISU) { };
            // Columns are not configured in index order: column 16, the coefficient, is set up
            // between columns 6 and 7. It starts hidden, unlocks only under IsHaitaOn, and gets
            // its own row-0 header cell with the source combo text, outside the five-column span
            // over 11 to 15.
            simulationSpread.Columns[16].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[16].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEISU;
            simulationSpread.Columns[16].Locked = !IsHaitaOn;
            simulationSpread.Columns[16].Width = 55;
            simulationSpread.Columns[16].IsVisible = false;

            bind = new Binding(DT_TEIKA_KG) { };
            // Column 7 is the list-price base. On the inserted labour row it becomes a text cell
            // holding the formula label.
            simulationSpread.Columns[7].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            simulationSpread.Columns[7].Locked = true;
            simulationSpread.Columns[7].Width = 120;

            bind = new Binding(DT_KIJUN_TANKA) { };
            // Column 8 carries the most per-row overrides. Auto-created detail-kind 1 rows get a
            // four-decimal editor, the "*" row found by the labour search and the row above it get
            // another decimal editor, and the labour row shows 人工 or 工数 as text. Summary numbers
            // 100 and 200 can hyphenate it. Its header is a literal string rather than a Display
            // resource.
            simulationSpread.Columns[8].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[8].Header = "基準単価";
            simulationSpread.Columns[8].Locked = true;
            simulationSpread.Columns[8].Width = 120;

            bind = new Binding(DT_TEIKA_KG_SUM) { };
            // No width is set for column 9, so it keeps the grid's default width.
            simulationSpread.Columns[9].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_04;
            simulationSpread.Columns[9].Locked = true;
            simulationSpread.Columns[9].IsVisible = false;

            bind = new Binding(DT_INPUT_KG) { };
            simulationSpread.Columns[10].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_INPUT_KIN;
            simulationSpread.Columns[10].Width = 100;
            simulationSpread.Columns[10].IsVisible = false;
            // Column 10 starts hidden, but its lock still follows IsHaitaOn; column 33 further
            // down uses the same pairing.
            simulationSpread.Columns[10].Locked = !IsHaitaOn;

            bind = new Binding(DT_OUT_TEIKA_RT) { };
            // Column 14 is bound to DT_OUT_TEIKA_RT, the simulated list-price rate. The row loop
            // may give single cells here a FORMAT8 or FORMAT1 editor, and on the labour row the
            // text 労務単価.
            simulationSpread.Columns[14].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[14].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_03;   //定価率
            simulationSpread.Columns[14].Width = 70;
            simulationSpread.Columns[14].Locked = !IsHaitaOn;

            bind = new Binding(DT_ISHIKI_JOUHOU) { };
            simulationSpread.Columns[15].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[15].Header = "一式物情報";    //一式物情報
            simulationSpread.Columns[15].Width = 210;
            simulationSpread.Columns[15].Locked = true;

            bind = new Binding(DT_OUT_TANKA_KAKE_RT) { };
            // Column 12 is the simulated rate and is editable under IsHaitaOn. On BH_ESCOMPASS
            // decimal display, rows that pass the "*" and group-1 test get centered text here and
            // the hyphen converter on the column binding.
            simulationSpread.Columns[12].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[12].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_RATE;
            simulationSpread.Columns[12].Width = 55;
            simulationSpread.Columns[12].Locked = !IsHaitaOn;

            bind = new Binding(DT_OUT_SU_RT) { };
            // Column 11 opens the five-column simulated-side header span over 11 to 15, but it is
            // itself hidden and locked.
            simulationSpread.Columns[11].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_07;
            simulationSpread.Columns[11].Width = 55;
            simulationSpread.Columns[11].IsVisible = false;
            simulationSpread.Columns[11].Locked = true;

            bind = new Binding(DT_OUT_KG) { };
            // Column 13 is the simulated amount that setDataRow fills from the simulated detail
            // weights. The total row gets an integer editor here, and grid row 0 of this column
            // seeds KaisouSaki.
            simulationSpread.Columns[13].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[13].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_KGB;
            simulationSpread.Columns[13].Width = 120;
            simulationSpread.Columns[13].Locked = true;

            bind = new Binding(DT_OUT_INPUT_KG) { };
            // Column 33 shares the input-amount header text with column 10 but sits on the
            // simulated side. Like column 10, it starts hidden and unlocks only under IsHaitaOn.
            simulationSpread.Columns[33].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[33].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_INPUT_KIN;
            simulationSpread.Columns[33].Width = 120;
            simulationSpread.Columns[33].IsVisible = false;
            simulationSpread.Columns[33].Locked = !IsHaitaOn;

            bind = new Binding(DT_OUT_GROUP_CD) { };
            simulationSpread.Columns[25].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[25].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_GROUP_CD;
            simulationSpread.Columns[25].Width = 120;
            simulationSpread.Columns[25].IsVisible = false;
            simulationSpread.Columns[25].Locked = true;

            bind = new Binding(DT_OUT_GROUP_KG) { };
            // Columns 25 to 27 hold group code, group amount and group name under one three-column
            // header. setDataRow writes the simulated total into DT_OUT_GROUP_KG as well as
            // DT_OUT_KG, so after setDataRow column 26 holds the same total as column 13.
            simulationSpread.Columns[26].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[26].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_04;
            simulationSpread.Columns[26].Width = 120;
            simulationSpread.Columns[26].IsVisible = false;
            simulationSpread.Columns[26].Locked = true;

            bind = new Binding(DT_OUT_GROUP_NM) { };
            simulationSpread.Columns[27].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[27].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            simulationSpread.Columns[27].Width = 120;
            simulationSpread.Columns[27].IsVisible = false;
            simulationSpread.Columns[27].Locked = true;

            bind = new Binding(DT_ZOUGEN) { };
            // DT_ZOUGEN is filled by setDataRow as simulated minus original amount, so 1,200
            // against 1,000 shows 200 here.
            simulationSpread.Columns[22].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[22].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_SAGAKU_BA;
            simulationSpread.Columns[22].Locked = true;
            simulationSpread.Columns[22].Width = 120;

            bind = new Binding(DT_MEISAI_LINE_CNT) { };
            // Column 28 shows DT_MEISAI_LINE_CNT, which setDataRow copies from the calculation
            // data.
            simulationSpread.Columns[28].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[28].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_10;
            simulationSpread.Columns[28].Locked = true;
            simulationSpread.Columns[28].Width = 45;

            bind = new Binding(DT_RIRONVAL) { };
            simulationSpread.Columns[24].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[24].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_RIRONTI;
            simulationSpread.Columns[24].Locked = true;
            simulationSpread.Columns[24].Width = 120;

            bind = new Binding(DT_RIRONVAL_SAGAKU) { };
            simulationSpread.Columns[23].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[23].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_RIRONTI_SAGAKU;
            simulationSpread.Columns[23].Locked = true;
            simulationSpread.Columns[23].Width = 80;

            bind = new Binding(DT_WARIKAKE) { };
            // Column 30 shows DT_WARIKAKE, the simulated-to-original ratio from setDataRow. Rows
            // whose original amount is 0 hold DBNull there.
            simulationSpread.Columns[30].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[30].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_WARIKAKE;
            simulationSpread.Columns[30].Locked = true;
            simulationSpread.Columns[30].Width = 77;

            bind = new Binding(DT_COMMENT) { };
            // Column 29 is the only column unlocked in every case. The row-height pass below reads
            // its text by index 29.
            simulationSpread.Columns[29].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[29].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COMMENT;
            simulationSpread.Columns[29].Locked = false; //編集可
            simulationSpread.Columns[29].Width = 180;

            bind = new Binding(DT_ROW_NO) { };
            // Column 31 carries DT_ROW_NO and has no header. executePaste reads DT_ROW_NO from
            // each written row and stores it in the undo record.
            simulationSpread.Columns[31].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[31].IsVisible = false;

            bind = new Binding(DT_GROUP_NO) { };
            // Column 32 holds the group number. The BH_ESCOMPASS branch below casts the
            // DT_GROUP_NO cell value to int on "*" rows, and the inserted labour row gets 1 in
            // this column.
            simulationSpread.Columns[32].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[32].Locked = true;    //編集不可
            simulationSpread.Columns[32].IsVisible = false;

            bind = new Binding(DT_HJ_RT) { };
            // Columns 17 to 21 show the standard, large, medium and small rates plus a reference
            // value side by side under one five-column 掛率 header. All five are read-only.
            simulationSpread.Columns[17].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[17].Header = "標準";
            simulationSpread.Columns[17].Width = 52;
            simulationSpread.Columns[17].Locked = true;    //編集不可
            bind = new Binding(DT_L_RT) { };
            simulationSpread.Columns[18].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[18].Width = 52;
            simulationSpread.Columns[18].Header = "大";
            simulationSpread.Columns[18].Locked = true;    //編集不可

            bind = new Binding(DT_M_RT) { };
            simulationSpread.Columns[19].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[19].Width = 52;
            simulationSpread.Columns[19].Header = "中";
            simulationSpread.Columns[19].Locked = true;    //編集不可
            bind = new Binding(DT_S_RT) { };
            simulationSpread.Columns[20].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[20].Width = 52;
            simulationSpread.Columns[20].Header = "小";
            simulationSpread.Columns[20].Locked = true;    //編集不可
            bind = new Binding(DT_REF) { };
            simulationSpread.Columns[21].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[21].Width = 52;
            simulationSpread.Columns[21].Header = "参考";
            simulationSpread.Columns[21].Locked = true;    //編集不可

            // 一式・施工の定価差違判定用
            bind = new Binding(DT_DIFF_RT_ISHIKI_KONKYO_INI) { };
            // Columns 34, 35 and 37 are bound but locked and hidden. The row loop reads
            // DT_SHOKEIHI_SHUBETSU_KBN from spreadTable rather than from column 35.
            simulationSpread.Columns[34].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[34].Locked = true; // 編集不可
            simulationSpread.Columns[34].IsVisible = false; // 非表示
            bind = new Binding(DT_SHOKEIHI_SHUBETSU_KBN) { };
            simulationSpread.Columns[35].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[35].Locked = true; // 編集不可
            simulationSpread.Columns[35].IsVisible = false; // 非表示
            // 掛率欄のスタイルを変えるという用途に用いるだけなので DataBinding は行わない
            simulationSpread.Columns[36].Locked = true; // 編集不可
            simulationSpread.Columns[36].IsVisible = false; // 非表示
            // 一式・施工情報の編集区分
            bind = new Binding(DT_ISHIKI_EDIT_KBN) { };
            simulationSpread.Columns[37].DataField = new BindingDataField { Binding = bind };
            simulationSpread.Columns[37].Locked = true; // 編集不可
            simulationSpread.Columns[37].IsVisible = false; // 非表示
            //ヘッダを設定
            ((simulationSpread.ColumnHeader as SpreadGridArea)[0, 0]) //明細
                .Value = CaptionChangeUtility.CaptionChange(8650, 0, (summaryKey1 as System.Windows.Controls.ComboBox).Text);

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 4]
                .Value = string.Format((source as System.Windows.Controls.ComboBox).Text);

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 7] //定価基準単価
                .Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KIJUNTANKA;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 11] //シミュレーション基準
                .Value = string.Format((dest as System.Windows.Controls.ComboBox).Text);

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 24] //理論値
                .Value = string.Format((dest as System.Windows.Controls.ComboBox).Text);
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 16]
                .Value = string.Format((source as System.Windows.Controls.ComboBox).Text);
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 25] //グループ
                .Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_GROUP_CD;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 17] //掛率
                .Value = "掛率";

            (simulationSpread.ColumnHeader as SpreadGridArea).RowCount = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 0].ColumnSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 2].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 3].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 4].ColumnSpan = 3;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 7].ColumnSpan = 4;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 11].ColumnSpan = 5;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 17].ColumnSpan = 5;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 22].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 23].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 25].ColumnSpan = 3;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 28].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 29].RowSpan = 2;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 30].RowSpan = 2;

            //ヘッダ色付
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 2].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 3].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 4].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 4].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 5].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 6].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 16].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 7].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 7].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 10].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 11].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 12].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 14].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 15].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 11].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 13].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 33].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 25].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 25].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 26].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 27].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 22].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 28].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 24].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 24].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 23].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 30].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 29].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 16].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 16].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 14].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 15].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 8].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 8].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 17].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 17].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 18].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 19].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 20].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 21].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            //色付（文字色を黒）
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 0].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 0].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 1].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 2].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 3].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 4].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 4].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 5].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 6].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 16].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 7].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 7].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 8].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 10].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 12].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 12].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 14].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 15].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 11].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 13].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 33].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 25].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 25].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 26].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 27].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 22].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 28].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 24].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 24].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 23].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 30].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 29].Foreground = System.Windows.Media.Brushes.Black;

            (simulationSpread.ColumnHeader as SpreadGridArea)[0, 17].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 17].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 18].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 19].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 20].Foreground = System.Windows.Media.Brushes.Black;
            (simulationSpread.ColumnHeader as SpreadGridArea)[1, 21].Foreground = System.Windows.Media.Brushes.Black;
            //重要列色変更
            simulationSpread.Columns[0].Background = System.Windows.Media.Brushes.LightCyan;
            // Every column tinted here is locked above. The columns that can follow IsHaitaOn (1,
            // 3, 10, 12, 14, 16, 33), comment column 29 and hidden columns 9 and 31 keep the
            // default background.
            simulationSpread.Columns[2].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[4].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[5].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[6].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[7].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[8].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[11].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[13].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[25].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[26].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[27].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[22].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[28].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[24].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[23].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[30].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[32].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[15].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[17].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[18].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[19].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[20].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[21].Background = System.Windows.Media.Brushes.LightCyan;

            //SimulationSpreadにSimulationDataバインド
            simulationSpread.ItemsSource = spreadTable.DefaultView;
            // This snapshot of the data is taken right after binding and before any cells are
            // hyphenated or rows inserted. It therefore holds the values as loaded.
            spreadTableBeforeData = spreadTable.Copy();

            //現在設定されている集計行を削除
            if (simulationSpread.GroupDescriptions.Count > 0)
            {
                // Only the first group description is removed, and the ROOT grouping is added back
                // near the end, so the row loop below runs without the grouping this method
                // creates.
                simulationSpread.GroupDescriptions.RemoveAt(0);
            }

            // isOil and isKeigan start false on every call and stay true once set. row_height and
            // rtn_cnt are overwritten for each commented row, and their starting values are never
            // read.
            double row_height = 0.0;    // スプレッドの行の高さ
            int rtn_cnt = 1;            // 改行数
            bool isOil = false;         // オイルフラグ
            bool isKeigan = false;      // 経含フラグ

            // The loop runs from 1 and works on row i - 1, so the last grid row is never visited
            // by the per-row checks. spreadTable.Rows[i - 1] and simulationSpread row i - 1 stay
            // aligned only until an unbound row is inserted.
            for (int i = 1; i < simulationSpread.RowCount; i++)
            {
                // A null comment leaves the height as it is. A DBNull comment becomes empty text
                // with no line breaks, so its row also keeps its height.
                if (simulationSpread.Cells[i - 1, 29].Value != null)
                {
                    // 行の高さを設定
                    row_height = simulationSpread.Rows[i - 1].Height;
                    // Count is the number of CRLF pairs in the comment. A lone "\n" is not counted
                    // and does not grow the row.
                    rtn_cnt = Regex.Matches(simulationSpread.Cells[i - 1, 29].Value.ToString(), "\r\n").Count;
                    // Example: a row 20 units high whose comment has two CRLF pairs becomes 20 × 3
                    // − 2 × 2 = 56.
                    if (rtn_cnt > 0)
                    {
                        // 改行数分だけ加算
                        simulationSpread.Rows[i - 1].Height = row_height * (rtn_cnt + 1) - rtn_cnt * 2;
                    }
                }

                // Rows that are auto-created and flagged "1" for bulk processing get an
                // integer-format editor (FORMAT8) in column 14. Once a labour row has been
                // inserted above (isOil), grid rows sit one below their spreadTable rows, so the
                // target is i rather than i - 1.
                if (((bool)spreadTable.Rows[i - 1][DT_JIDO_SAKUSEI_FLG] == true) && spreadTable.Rows[i - 1][DT_SHIJIZAI_IKATSU_SHORI_KBN].ToString() == "1")
                {
                    // Example: before any insertion, i = 5 targets grid row 4, which is table row
                    // 4. After the labour row is inserted above it, table row 4 sits in grid row
                    // 5, so ln = i = 5.
                    int ln = 0;
                    if (isOil == true)
                    {
                        ln = i;
                    }
                    else
                    {
                        ln = i - 1;
                    }
                    // MaxValue and MinValue limit entry to twelve digits in either direction. The
                    // spin button stays visible while AllowSpin is set to false below.
                    NumberCellType nct = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                        AllowDeleteToNull = false,
                        FieldSet = new NumberFieldSet(FORMAT8),
                        MaxValue = 999999999999,
                        MinValue = -999999999999
                    };
                    nct.AllowSpin = false;
                    simulationSpread.Cells[ln, 14].CellType = nct;
                }
                //オイルセル入力域判定
                if (((bool)spreadTable.Rows[i - 1][DT_JIDO_SAKUSEI_FLG] == true) && spreadTable.Rows[i - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "1")
                {
                    // A row that matches both this check and the one above ends with the FORMAT1
                    // editor in column 14, because this check runs second and replaces the FORMAT8
                    // editor. Column 8 gets a FORMAT7 editor with a four-decimal display within
                    // ±999999999999.9999.
                    int ln = 0;
                    if (isOil == true)
                    {
                        ln = i;
                    }
                    else
                    {
                        ln = i - 1;
                    }
                    NumberCellType nct = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                        AllowDeleteToNull = false,
                        FieldSet = new NumberFieldSet(FORMAT7),
                        DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),
                        MaxValue = 999999999999.9999M,
                        MinValue = -999999999999.9999M
                    };
                    nct.AllowSpin = false;
                    simulationSpread.Cells[ln, 8].CellType = nct;
                    NumberCellType cdt4 = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                        AllowDeleteToNull = false,
                        FieldSet = new NumberFieldSet(FORMAT1),
                        MaxValue = 999999999999,
                        MinValue = -999999999999
                    };
                    cdt4.AllowSpin = false;
                    simulationSpread.Cells[ln, 14].CellType = cdt4;

                    // This walks upward from the current row to the first earlier row whose rate
                    // code starts with "*". It inserts one unbound labour header row there and
                    // then sets isOil. After that, no later row triggers another insertion.
                    while (ln > 0 && isOil == false)
                    {
                        // The search tests ln, then ln − 1, and so on down to 1. Row 0 is never
                        // tested, and the current row can match itself. Example: starting at ln 6
                        // with a code beginning "*" at row 4, the labour row is inserted at grid
                        // row 4, the "*" row moves to 5 and the current row to 7.
                        if (spreadTable.Rows[ln][DT_TEI_KAKERITSU_CD].ToString().StartsWith("*"))
                        {
                            NumberCellType nct2 = new NumberCellType()
                            {
                                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                                AllowDeleteToNull = false,
                                FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,"),
                                DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),
                                MaxValue = 999999999999.9999M,
                                MinValue = -999999999999.9999M
                            };
                            nct2.AllowSpin = false;
                            simulationSpread.Cells[ln, 8].CellType = nct2;
                            // The decimal editor is set on both the "*" row and the row above it
                            // before the insert. After the insert, the original "*" row moves to
                            // ln + 1.
                            simulationSpread.Cells[ln - 1, 8].CellType = nct2;
                            // InsertUnboundRow shifts every grid row from ln downward by one. Any
                            // later index into the grid for a spreadTable row must add 1, which is
                            // why ln and ln2 use i instead of i - 1 once isOil is true.
                            simulationSpread.Rows.InsertUnboundRow(ln, 1);
                            // Being unbound, the new row has no spreadTable row behind it, which
                            // is why later table rows sit one index below their grid rows. Each
                            // label is written into a text cell type set just before it.
                            simulationSpread.Cells[ln, 0].Value = "*";
                            simulationSpread.Cells[ln, 7].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            // The wording depends on the option code. BH_ESCOMPASS uses the 人工
                            // labels and every other option uses 工数. Column 32 (group no) is set
                            // to 1 on the inserted row.
                            simulationSpread.Cells[ln, 7].Value = (System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.BH_ESCOMPASS ? "人工×労務単価" : "工数×労務単価";
                            simulationSpread.Cells[ln, 8].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            simulationSpread.Cells[ln, 8].Value = (System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.BH_ESCOMPASS ? "人工" : "工数";
                            simulationSpread.Cells[ln, 14].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            simulationSpread.Cells[ln, 14].Value = "労務単価";
                            simulationSpread.Cells[ln, 32].Value = 1;
                            isOil = true;
                        }
                        ln--;
                    }
                }
                //原価定価の「経含」判定
                if (spreadTable.Rows[i - 1][DT_SHOKEIHI_SHUBETSU_KBN].ToString().Trim() == "1")
                {
                    int ln = 0;
                    if (isKeigan == true)
                    {
                        ln = i;
                    }
                    else
                    {
                        ln = i - 1;
                    }
                    // This only looks for an earlier "*" row that is not itself of kind "1" and
                    // latches isKeigan once it finds one. The flag then makes ln equal i, although
                    // ln is not used after the loop.
                    while (ln > 0 && isKeigan == false)
                    {
                        // Example: a kind-1 row at ln 8 and a "*" row of kind 0 at ln 3 set
                        // isKeigan; a "*" row of kind 1 is passed over. Here the code must equal
                        // "*" exactly, while the labour search accepts any code that starts with
                        // "*".
                        if (spreadTable.Rows[ln][DT_TEI_KAKERITSU_CD].ToString() == "*" && spreadTable.Rows[ln][DT_SHOKEIHI_SHUBETSU_KBN].ToString().Trim() != "1")
                        {
                            isKeigan = true;
                        }
                        ln--;
                    }
                }
                //理論値のセルを変更する。
                if ((System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.BH_ESCOMPASS && TeikaRtDispType == TEIKA_RT_DISP_TYPE.DECIMAL)
                {
                    //行がオイルの場合 理論値を[-]とする。
                    if (simulationSpread.Cells[i - 1, DT_TEI_KAKERITSU_CD].Value as string == "*" && (int)simulationSpread.Cells[i - 1, DT_GROUP_NO].Value == 1)
                    {
                        // `as int?` yields null when the cell holds DBNull or a non-int type, so
                        // such rows never match 100 or 200.
                        if (spreadTable.Rows[i - 1][DT_GENKASHUKEI_NO] as int? == 100
                            || spreadTable.Rows[i - 1][DT_GENKASHUKEI_NO] as int? == 200)
                        {
                            // On a "*" group-1 row with summary number 100 or 200, columns 6, 8
                            // and 12 become centered text cells with their values set to DBNull.
                            // For other "*" group-1 rows, the else branch below leaves column 8
                            // alone and handles only columns 6 and 12.
                            simulationSpread.Cells[i - 1, 6].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            simulationSpread.Cells[i - 1, 6].HorizontalAlignment = CellHorizontalAlignment.Center;
                            // The HyphenConverter is attached to the binding shared by the whole
                            // column, not just this cell. Every row in columns 6, 8 and 12 is
                            // therefore rendered through it once any single row matches.
                            var bind6Ex = (simulationSpread.Columns[6].DataField as BindingDataField).Binding;
                            bind6Ex.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                            simulationSpread.Cells[i - 1, 6].Value = DBNull.Value;

                            simulationSpread.Cells[i - 1, 8].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            var bind8Ex = (simulationSpread.Columns[8].DataField as BindingDataField);
                            simulationSpread.Cells[i - 1, 8].HorizontalAlignment = CellHorizontalAlignment.Center;
                            bind8Ex.Binding.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                            simulationSpread.Cells[i - 1, 8].Value = DBNull.Value;

                            simulationSpread.Cells[i - 1, 12].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            var bind12Ex = (simulationSpread.Columns[12].DataField as BindingDataField);
                            simulationSpread.Cells[i - 1, 12].HorizontalAlignment = CellHorizontalAlignment.Center;
                            bind12Ex.Binding.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                            simulationSpread.Cells[i - 1, 12].Value = DBNull.Value;
                        }
                        else
                        {
                            simulationSpread.Cells[i - 1, 6].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            simulationSpread.Cells[i - 1, 6].HorizontalAlignment = CellHorizontalAlignment.Center;
                            var bind6Ex = (simulationSpread.Columns[6].DataField as BindingDataField).Binding;
                            bind6Ex.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                            simulationSpread.Cells[i - 1, 6].Value = DBNull.Value;

                            simulationSpread.Cells[i - 1, 12].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                            var bind12Ex = (simulationSpread.Columns[12].DataField as BindingDataField);
                            simulationSpread.Cells[i - 1, 12].HorizontalAlignment = CellHorizontalAlignment.Center;
                            bind12Ex.Binding.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                            simulationSpread.Cells[i - 1, 12].Value = DBNull.Value;
                        }
                    }
                    else if (spreadTable.Rows[i - 1][DT_GENKASHUKEI_NO] as int? == 100
                        || spreadTable.Rows[i - 1][DT_GENKASHUKEI_NO] as int? == 200)
                    {
                        // For other rows with summary number 100 or 200, only column 8 is
                        // hyphenated. The row index is shifted by one when the labour row has
                        // already been inserted.
                        int ln2 = isOil == false ? i - 1 : i - 1 + 1;
                        // Example: after the labour row is inserted, table row 9 with summary
                        // number 200 is hyphenated at grid row 10.
                        simulationSpread.Cells[ln2, 8].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                        var bind7Ex = (simulationSpread.Columns[8].DataField as BindingDataField);
                        simulationSpread.Cells[ln2, 8].HorizontalAlignment = CellHorizontalAlignment.Center;

                        bind7Ex.Binding.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.HyphenConverter();
                        simulationSpread.Cells[ln2, 8].Value = DBNull.Value;
                    }
                }
                //工数（or人工）を太字にする
                if ((System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.BH_ESCOMPASS)
                {
                    // This bolds row i, not i - 1, so it is the row after the one being processed.
                    // With BH_ESCOMPASS, column 13 of rows 1 to RowCount - 1 ends up bold.
                    simulationSpread.Cells[i, 13].FontWeight = FontWeights.Bold;
                }
            }

            //集計行
            int index = simulationSpread.ColumnCount - 1;
            // The last column is renamed ROOT and used as the single grouping key. Every row
            // shares it, so the group header becomes the grand-total row frozen at the top.
            simulationSpread.Columns[index].Name = ROOT; //ルートカラムとしてグループレベル判定に使用
            // The ROOT column and its group footer are both hidden, so the grouping shows only as
            // the header row. Its second cell reads TOTAL, and its amount cells get the editor
            // below.
            simulationSpread.Columns[ROOT].IsVisible = false;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupFooter).IsVisible = false;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 1].Value = TOTAL; //見出し

            //集計書式設定
            NumberCellType cdt = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                AllowDeleteToNull = false,
                FieldSet = new NumberFieldSet(FORMAT1),
                MaxValue = 999999999999,
                MinValue = -999999999999
            };
            // One integer editor instance serves all eight total-row cells, in columns 5, 7, 8,
            // 13, 22, 23, 24 and 28.
            cdt.AllowSpin = false;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 5].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 13].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 7].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 8].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 28].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 22].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 24].CellType = cdt;
            ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 23].CellType = cdt;
            //集計最下部に集計行表示
            setTotalKingaku();
            //明細集計値を集計行に表示
            var gds = simulationSpread.GroupDescriptions;
            // The grouping is added only after setTotalKingaku has run, and FrozenRowCount 1 is
            // set right after it.
            gds.Add(new SpreadGroupDescription { ColumnName = ROOT });
            simulationSpread.FrozenRowCount = 1;
            //シミュレーションデータ
            if (simSumData == null)
            {
                // simSumData is created only on the first call and reused afterwards, so a
                // TargetKingaku set earlier survives a rebuild. The property and renovation totals
                // are recomputed each time.
                simSumData = new VmSimulationData();
            }
            // Null values are skipped by Sum, so an empty table gives 0 for both property totals.
            simSumData.BukenMoto = spreadTable.AsEnumerable().Select(x => x[DT_IN_KG] as decimal?).Sum();
            // Example: DT_OUT_KG values of 700, null and 500 give BukenSaki 1,200. A value stored
            // as a type other than decimal also reads as null through as and is left out of the
            // sum.
            simSumData.BukenSaki = spreadTable.AsEnumerable().Select(x => x[DT_OUT_KG] as decimal?).Sum();
            simSumDataList = new List<VmSimulationData> { simSumData };

            // bukenSpread keeps this first list. kaisouSpread and targetSpread get a second list,
            // built below around the same simSumData.
            bukenSpread.ItemsSource = simSumDataList;
            // The difference is computed as simulated minus original. For example, 1,200,000 −
            // 1,000,000 = 200,000.
            bukenSpread.Columns[2].Formula = String.Format("{0}-{1}", SIM_BUKENSAKI, SIM_BUKENMOTO);

            bukenSpread.ColumnHeader[0, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            bukenSpread.ColumnHeader[0, 1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            bukenSpread.ColumnHeader[0, 2].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            bukenSpread.ColumnHeader[0, 0].Foreground = System.Windows.Media.Brushes.White;
            bukenSpread.ColumnHeader[0, 1].Foreground = System.Windows.Media.Brushes.White;
            bukenSpread.ColumnHeader[0, 2].Foreground = System.Windows.Media.Brushes.White;

            //列のグループ化
            int? spnGroup1 = null;
            // Passing null to groupkeisum means no group number is picked out.
            groupkeisum(spnGroup1);

            // 非表示列設定を設定
            columnVisibleChange(0, false);

            // Option 0 is always switched off, and options 1 to 5 follow their checkboxes. All of
            // these calls run after the per-column IsVisible defaults set above.
            columnVisibleChange(1, allColDisp.IsChecked);
            columnVisibleChange(2, rirontiIshikimonokonkyoDisp.IsChecked);
            columnVisibleChange(3, kakeritsuDisp.IsChecked);
            columnVisibleChange(4, groupkeidisp.IsChecked);
            columnVisibleChange(5, suryoTeikaikkatuDisp.IsChecked);

            setBackground();

            //改装額初期値設定
            simSumData.KaisouMoto = 0;
            simSumData.KaisouSaki = 0;
            // Grid row 0's columns 5 and 13 seed KaisouMoto and KaisouSaki. Each stays 0 when the
            // text does not parse as a decimal, so a blank or non-numeric cell leaves its
            // renovation amount at 0.
            decimal bukenMoto;
            // Value.ToString() throws if row 0's cell is null. The TryParse fallback only covers
            // text that is not a number.
            if (simulationSpread.RowCount > 0 && decimal.TryParse(simulationSpread.Rows[0].Cells[5].Value.ToString(), out bukenMoto))
            {
                simSumData.KaisouMoto = bukenMoto;
            }
            decimal bukenSaki;
            if (simulationSpread.RowCount > 0 && decimal.TryParse(simulationSpread.Rows[0].Cells[13].Value.ToString(), out bukenSaki))
            {
                simSumData.KaisouSaki = bukenSaki;
            }

            bind = new Binding(SIM_KAISOMOTO) { };
            kaisouSpread.Columns[0].DataField = new BindingDataField { Binding = bind };
            bind = new Binding(SIM_KAISOSAKI) { };
            kaisouSpread.Columns[1].DataField = new BindingDataField { Binding = bind };
            // The impact on the renovation amount is simulated minus original: KaisouSaki
            // 1,050,000 and KaisouMoto 1,000,000 show 50,000.
            kaisouSpread.Columns[2].Formula = String.Format("{0}-{1}", SIM_KAISOSAKI, SIM_KAISOMOTO); //改装額への影響
            kaisouSpread.ColumnHeader[0, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            kaisouSpread.ColumnHeader[0, 1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            kaisouSpread.ColumnHeader[0, 2].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            kaisouSpread.ColumnHeader[0, 0].Foreground = System.Windows.Media.Brushes.White;
            kaisouSpread.ColumnHeader[0, 1].Foreground = System.Windows.Media.Brushes.White;
            kaisouSpread.ColumnHeader[0, 2].Foreground = System.Windows.Media.Brushes.White;

            // A null target is replaced with 0 so the target formula always has a number. Example:
            // 1,500,000 − 0 = 1,500,000 to go.
            simSumData.TargetKingaku = simSumData.TargetKingaku ?? 0;
            bind = new Binding(SIM_TARGETKINGAKU) { };
            targetSpread.Columns[0].DataField = new BindingDataField { Binding = bind };
            bind = new Binding(SIM_KAISOSAKI) { };
            targetSpread.Columns[2].DataField = new BindingDataField { Binding = bind };
            // The remainder to the target is KaisouSaki minus TargetKingaku, so 1,200,000
            // simulated against a 1,500,000 target shows −300,000.
            targetSpread.Columns[1].Formula = String.Format("{0}-{1}", SIM_KAISOSAKI, SIM_TARGETKINGAKU);  //目標コストUPまで
            // The list is rebuilt with the same simSumData instance. All three summary grids share
            // one object, so an edit to the target shows up in the others.
            simSumDataList = new List<VmSimulationData> { simSumData };
            // Column 2 of targetSpread also binds KaisouSaki, so it shows the same shared value as
            // column 1 of kaisouSpread.
            kaisouSpread.ItemsSource = simSumDataList;
            targetSpread.ItemsSource = simSumDataList;
            targetSpread.ColumnHeader[0, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            targetSpread.ColumnHeader[0, 1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            targetSpread.ColumnHeader[0, 0].Foreground = System.Windows.Media.Brushes.White;
            targetSpread.ColumnHeader[0, 1].Foreground = System.Windows.Media.Brushes.White;
            //各スプレッドヘッダ非表示
            bukenSpread.RowHeader.IsVisible = false;
            kaisouSpread.RowHeader.IsVisible = false;
            targetSpread.RowHeader.IsVisible = false;
        }
    }
}
