/*
 * Shows the first cell of each row from a set of spreadsheet rows in two single-column grids and
 * previews replacing one substring with another across those values. The constructor loads the
 * given rows, and afterwards each selection change in the parent window's grid reloads the rows
 * from the selected cells, refreshes both grids and clears the two text boxes. Preview puts the
 * replaced values in the second grid only, while Execute stores them in finallist. Both read the
 * unmodified datasrc, so repeated previews never build on each other. Closing the window detaches
 * the selection handler from the parent grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.VisualBasic;

using SYMETEC_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;

using SYMETEC_CLIENT_CUSTOM;

using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_017_02_ExcelOtherKigo.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_017_02_ExcelOtherKigo : KXamRibbonWindow
    {
        /// <summary>
        /// Rows of cell text, outer list by row and inner list by column; only the first cell of
        /// each row is used.
        /// </summary>
        List<List<String>> spreadData { get; set; }
        /// <summary>
        /// Unmodified values shown in both grids; also the input to every preview.
        /// </summary>
        public List<spreadContent> datasrc = new List<spreadContent>();
        /// <summary>
        /// Result of the last Execute; empty if the search text was empty then.
        /// </summary>
        public List<spreadContent> finallist = new List<spreadContent>();
        X060_011_ExcelKakoShoriNew Win { get; set; }


        public X060_017_02_ExcelOtherKigo(
            List<List<String>> spreadData,
            X060_011_ExcelKakoShoriNew Win
        )
        {
            InitializeComponent();
            this.Win = Win;
            

            this.spreadData = spreadData;

            // Templates must be applied before loading data, because spreadTemplate clears
            // ItemsSource and the columns and would wipe bound rows.
            spreadTemplate(spread);
            spreadTemplate(spread2);
            spreadSetData();

            // Removing before adding keeps this window's handler attached at most once.
            Win.excelkakou.SelectionChanged -= excelkakou_SelectionChanged;
            Win.excelkakou.SelectionChanged += excelkakou_SelectionChanged;
            
        }

        public override void setWindowText() {
            
            this.Title=K_ESCOMPASS_CLIENT.Resource.Display.BTN_TOKUTEI_KIGO;
            Preview.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PREVIEW; //プレビュー
            OK.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_EXECUTION;   //実行
            Cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE; //閉じる
            lTokutei.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKUTEI_KIGO; //変換前文字列
            lChikan.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CHIKAN_MOJI; //変換後文字列


        }

        /// <summary>
        /// 「閉じる」押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        


        /// <summary>
        /// スプレッドの設定
        /// </summary>
        /// <param name="spd"></param>
        private void spreadTemplate(KSpreadGrid spd)
        { 
            spreadContent tmp = new spreadContent();

            Binding binding = new Binding();

            spd.RowHeader.IsVisible = false;
            spd.ItemsSource = null;
            spd.RowCount = 0;
            spd.LayoutMode = LayoutMode.Cell;
            spd.Columns.Clear(); //規格
            // One column is added, so COL.KIKAKU (0) is the only bound column.
            spd.Columns.Add(1);
            spd.Locked = true;

            binding = new Binding(CommonUtility.GetPropertyName(() => tmp.kikaku));
            spd.Columns[(int)COL.KIKAKU].DataField = new BindingDataField { Binding = binding };
            spd.ColumnHeader[0, (int)COL.KIKAKU].Text = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
        }

        /// <summary>
        /// スプレッドに値設定
        /// </summary>
        private void spreadSetData()
        {
            // With no rows, or an empty first row, both grids keep whatever they showed before.
            if (spreadData.Count > 0 && spreadData.ElementAt(0).Count > 0)
            {
                datasrc = new List<spreadContent>();
                foreach (List<string> list in spreadData)
                {
                    spreadContent tmp = new spreadContent();

                    // Empty or null cells become string.Empty, so later Replace calls never see
                    // null.
                    if (string.IsNullOrEmpty(list.ElementAt(0))){
                        tmp.kikaku = string.Empty;
                    }else{
                        tmp.kikaku = list.ElementAt(0);
                    }
                    
                    datasrc.Add(tmp);
                }

                spread.ItemsSource = datasrc;
                // Both grids share one list until a preview replaces spread2's source.
                spread2.ItemsSource = datasrc;
            }
        }

        /// <summary>
        /// Value type; only kikaku is bound to a grid column.
        /// </summary>
        public struct spreadContent
        {
            public string hinmei { get; set; }
            public string kikaku { get; set; }
        }

        /// <summary>
        /// プレビューデータ作成
        /// </summary>
        private List<spreadContent> makePreviewData()
        {
            List<spreadContent> tmp = new List<spreadContent>();
            var chikan = tChikan.Text;
            var tokutei = tTokutei.Text;

            //変換前文字列から入力判定
            if (!string.IsNullOrEmpty(tokutei))
            {
                foreach (var v in datasrc)
                {
                    spreadContent sc = new spreadContent();

                    // Every occurrence is replaced; for example "A-100" with "-" and "_" gives
                    // "A_100", and an empty replacement removes the matches.
                    sc.kikaku = v.kikaku.Replace(tokutei  ,chikan);
                    tmp.Add(sc);
                }
            }

            return tmp;
        }
        
        /// <summary>
        /// 「実行」クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            finallist = makePreviewData();
        }
        
        /// <summary>
        /// プレビュークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            // The first grid stays unchanged, so original and converted values can be compared.
            spread2.ItemsSource = makePreviewData();
        }
        


        /// <summary>
        /// セル選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_SelectionChanged(object sender, EventArgs e)
        {
            // Reads the new selection, rebuilds the grid rows from it, then clears the inputs so a
            // previous search doesn't carry over.
            getSelectedSpreadData();
            spreadSetData();
            tTokutei.Text = "";
            tChikan.Text = "";
        }

        /// <summary>
        /// 作業選択したスプレッドの値を取得
        /// </summary>
        private void getSelectedSpreadData()
        {
            // With no selection, spreadData is left as is and the grids reload the same rows.
            if (Win.excelkakou.SelectedRanges.Count > 0)
            {
                KSpreadGrid spd = Win.excelkakou;
                // Only the first selected range is read.
                CellRange vRng = spd.SelectedRanges.ElementAt(0);

                // Counts are raised to at least 1 and starts to at least 0, so a range at Row -1
                // is read from row 0.
                var colCount = vRng.ColumnCount < 1 ? 1 : vRng.ColumnCount;
                var rowCount = vRng.RowCount < 1 ? 1 : vRng.RowCount;
                var minimumCol = vRng.Column < 0 ? 0 : vRng.Column;
                var minimumRow = vRng.Row < 0 ? 0 : vRng.Row; 

                //配列を全消去
                this.spreadData = new List<List<string>>();

                for (int a = 0; a < rowCount; a++)
                {
                    List<string> row = new List<string>();

                    for (int b = 0; b < colCount; b++)
                    {
                        // For a range at row 3, column 2 spanning 2 rows and 1 column, this reads
                        // Cells[3,2] and Cells[4,2].
                        row.Add(spd.Cells[a + minimumRow, b + minimumCol].Text);
                    }
                    spreadData.Add(row);
                }
            }
        }

        
        /// <summary>
        /// 閉じた時のイベント削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void X060_017_02_ExcelOtherKigo_Closed(object sender, EventArgs e)
        {
            // Without this, the parent grid would keep calling into the closed window on every
            // selection change.
            Win.excelkakou.SelectionChanged -= excelkakou_SelectionChanged;
        }
        
        /// <summary>
        /// Specifies identifiers to use for referencing the columns in a ExcelKakoShoriNew.
        /// </summary>
        private enum COL
        {
            /// <summary>
            /// 規格
            /// </summary>
            KIKAKU = 0,

            /// <summary>
            /// 品名
            /// </summary>
            HINMEI = 1

        };
    }
}
