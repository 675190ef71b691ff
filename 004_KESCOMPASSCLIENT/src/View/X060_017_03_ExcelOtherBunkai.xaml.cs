/*
 * Splits the first cell of each row of spreadData at the first occurrence of a delimiter and shows
 * the result in a second grid. The constructor sets up both grids and shows the unsplit text in
 * each. Preview_Click replaces only the second grid's source, and OK_Click stores the same split
 * in finallist for the caller to read. datasrc always keeps the unsplit text, so previews can be
 * repeated with other delimiters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using SYMETEC_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;

using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 列分解: 選択したセルの文字列を区切り文字の前と後に分け、後ろを指定した列へ移す
    /// </summary>
    public partial class X060_017_03_ExcelOtherBunkai : KXamRibbonWindow
    {
        List<List<String>> spreadData { get; set; }
        /// <summary>
        /// Holds the unsplit rows; makePreviewData reads this list and never changes it.
        /// </summary>
        public List<spreadContent> datasrc = new List<spreadContent>();
        /// <summary>
        /// Stays empty until OK_Click runs, and an empty delimiter also leaves it empty.
        /// </summary>
        public List<spreadContent> finallist = new List<spreadContent>();
        X060_011_ExcelKakoShoriNew Win { get; set; }

        public X060_017_03_ExcelOtherBunkai(
            List<List<String>> spreadData,
            X060_011_ExcelKakoShoriNew Win
        )
        {
            InitializeComponent();
            this.Win = Win;
            this.spreadData = spreadData;

            // 移し先の列 (A～Z)
            columnList.ItemsSource = Enumerable.Range('A', 26).Select(c => ((char)c).ToString()).ToList();
            columnList.SelectedIndex = 0;

            // spread shows one column with the text before splitting; spread2 shows two columns
            // with the split result.
            spreadTemplate(spread, false);
            spreadTemplate(spread2, true);
            spreadSetData();
        }

        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RETSU_BUNKAI;
            Preview.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PREVIEW; //プレビュー
            OK.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_EXECUTION;   //実行
            Cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE; //閉じる
            lKugiri.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKUTEI_KIGO; //区切り文字
            lRetsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_2_RETSU_SHITEI; //移し先の列
        }

        /// <summary>
        /// 「閉じる」押下時
        /// </summary>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// スプレッドの設定 (分解後は2列)
        /// </summary>
        private void spreadTemplate(KSpreadGrid spd, bool bunkaiGo)
        {
            spreadContent tmp = new spreadContent();

            spd.RowHeader.IsVisible = false;
            spd.ItemsSource = null;
            spd.RowCount = 0;
            spd.LayoutMode = LayoutMode.Cell;
            spd.Columns.Clear();
            spd.Columns.Add(bunkaiGo ? 2 : 1);
            // The whole grid is read-only, so both grids only display data.
            spd.Locked = true;

            spd.Columns[0].DataField = new BindingDataField { Binding = new Binding(CommonUtility.GetPropertyName(() => tmp.kikaku1)) };
            spd.ColumnHeader[0, 0].Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            if (bunkaiGo)
            {
                spd.Columns[1].DataField = new BindingDataField { Binding = new Binding(CommonUtility.GetPropertyName(() => tmp.kikaku2)) };
                // Both columns share the same header text.
                spd.ColumnHeader[0, 1].Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            }
        }

        /// <summary>
        /// スプレッドに値設定 (各行の先頭のセル)
        /// </summary>
        private void spreadSetData()
        {
            // Only the first row's cell count is checked. With no rows, both grids stay empty.
            if (spreadData.Count > 0 && spreadData.ElementAt(0).Count > 0)
            {
                // A null first cell becomes an empty string, so makePreviewData can call IndexOf
                // without a null check.
                datasrc = spreadData.Select(list => new spreadContent { kikaku1 = list.ElementAt(0) ?? string.Empty, kikaku2 = string.Empty }).ToList();
                spread.ItemsSource = datasrc;
                // Both grids share this list until a preview replaces the source of spread2.
                spread2.ItemsSource = datasrc;
            }
        }

        /// <summary>
        /// 分解前(kikaku1)と分解後の後ろ(kikaku2)
        /// </summary>
        public struct spreadContent
        {
            public string kikaku1 { get; set; }
            public string kikaku2 { get; set; }
        }

        /// <summary>
        /// プレビューデータ作成: 最初の区切り文字の前を kikaku1、後ろを kikaku2 にする (区切り文字のない行はそのまま)
        /// </summary>
        private List<spreadContent> makePreviewData()
        {
            List<spreadContent> tmp = new List<spreadContent>();
            var kugiri = tKugiri.Text;

            // An empty delimiter returns an empty list, which clears the preview grid and
            // finallist.
            if (!string.IsNullOrEmpty(kugiri))
            {
                foreach (var v in datasrc)
                {
                    // The ordinal search finds only the first match: "D10-300-A" with "-" gives
                    // "D10" and "300-A". A row with no match keeps its text and gets an empty
                    // kikaku2.
                    int idx = v.kikaku1.IndexOf(kugiri, StringComparison.Ordinal);
                    tmp.Add(idx < 0
                        ? new spreadContent { kikaku1 = v.kikaku1, kikaku2 = string.Empty }
                        : new spreadContent { kikaku1 = v.kikaku1.Substring(0, idx), kikaku2 = v.kikaku1.Substring(idx + kugiri.Length) });
                }
            }

            return tmp;
        }

        /// <summary>
        /// 「実行」クリック (呼び出し元が finallist をシートに書く)
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // The window stays open here; this handler only stores the result.
            finallist = makePreviewData();
        }

        /// <summary>
        /// プレビュークリック
        /// </summary>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            spread2.ItemsSource = makePreviewData();
        }
    }
}
