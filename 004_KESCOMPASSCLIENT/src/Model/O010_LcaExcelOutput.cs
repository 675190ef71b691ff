/*
 * Writes LCA setting rows into an Excel workbook built from a template, and separately checks an
 * existing workbook's revision. MakeExcel opens a book at the given path using the template path
 * from settings. It fills the sheet named 作業シート from row 21, with one outPutRow call per item, and
 * closes the book with full recalculation on load. outPutRow maps each item's fields to fixed
 * columns, writes a unit-conversion coefficient as a formula when units differ, colours certain
 * rows and adjusts the row height. SelectOutPutFile opens a chosen file and reports whether cell
 * B16 of its 改版履歴 sheet reads 1.34.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using JalvoRia.ExcelCreator;
    using JalvoRia.ExcelCreator.Xlsx;
    using BRATEFEN.Utility;
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using Point = System.Drawing.Point;
    
    /// <summary>
    /// LCAエクセル出力。
    /// </summary>
    public class O010_LcaExcelOutput
    {
        #region 定数

        /// <summary>
        /// 明細名(2)の列番号
        /// </summary>
        private const int COLUMN_MEISAI_NM = 1;

        /// <summary>
        /// 摘要の列番号
        /// </summary>
        private const int COLUMN_TEKIYO_NM = 2;

        /// <summary>
        /// 明細数の列番号
        /// </summary>
        private const int COLUMN_MEISAI_SU = 3;

        /// <summary>
        /// 明細単位の列番号
        /// </summary>
        private const int COLUMN_MEISAI_TANI = 4;

        /// <summary>
        /// LCA部位
        /// </summary>
        private const int COLUMN_LCA_BUI = 5;

        /// <summary>
        /// カテゴリ
        /// </summary>
        private const int COLUMN_CATEGORY = 8;

        /// <summary>
        /// LCA部材
        /// </summary>
        private const int COLUMN_LCA_BUZAI = 9;

        /// <summary>
        /// 明細単位（2個目）
        /// </summary>
        private const int COLUMN_MEISAI_TANI_2 = 10;

        /// <summary>
        /// 単位変更の列番号
        /// </summary>
        private const int COLUMN_TANI_HENKO = 12;

        /// <summary>
        /// 厚み変更の列番号
        /// </summary>
        private const int COLUMN_ATSU_HENKO = 14;

        /// <summary>
        /// 長の列番号
        /// </summary>
        private const int COLUMN_NAGASA = 19;

        /// <summary>
        /// 面積の列番号
        /// </summary>
        private const int COLUMN_MENSEKI = 20;

        /// <summary>
        /// 体積の列番号
        /// </summary>
        private const int COLUMN_TAISEKI = 21;

        /// <summary>
        /// 重量の列番号
        /// </summary>
        private const int COLUMN_JURYO = 22;

        /// <summary>
        /// 個の列番号
        /// </summary>
        private const int COLUMN_TANI = 23;

        /// <summary>
        /// 比重の列番号
        /// </summary>
        private const int COLUMN_HIJU = 24;

        /// <summary>
        /// BIMTAX資材CD
        /// </summary>
        private const int COLUMN_ZAIRYO = 25;

        #endregion

        #region フィールド

        /// <summary>
        /// Rows to write, in output order. The constructor sets them once, and MakeExcel enumerates
        /// them twice, once for Count and once in the foreach, so the sequence should give the same
        /// items both times.
        /// </summary>
        private IEnumerable<UdtOneClickLCASetting> dataList;

        #endregion

        #region プロパティ

        /// <summary>
        /// エクセルデータ出力
        /// </summary>
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// エクセル出力テンプレートファイル名
        /// </summary>
        private string TEMPLATE_FILE_NAME { get; set; }

        /// <summary>
        /// エクセル出力テンプレートファイルパス
        /// </summary>
        private string MST_EXCEL_TEMPLATE_PATH { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="data"></param>
        public O010_LcaExcelOutput(IEnumerable<UdtOneClickLCASetting> data)
        {
            this.dataList = data;

            this.excelCreator = new XlsxCreator();
        }

        #endregion

        /// <summary>
        /// エクセルへ出力する。
        /// </summary>
        internal bool MakeExcel(string pathName)
        {

            bool result = false;

            try
            {
                // A new creator is made on each call because the finally block disposes the one it
                // used.
                this.excelCreator = new XlsxCreator();  // エクセルデータ出力
                // The book is created at pathName from the template whose path comes from
                // application settings.
                this.excelCreator.OpenBook(pathName, Settings.Default.LCA_TEMPLATE_PATH);

                // A nonzero ErrorNo means the book could not be opened. The user is warned and
                // false is returned, and the finally block still runs.
                if (this.excelCreator.ErrorNo != 0)
                {
                    MessageBox.Show(Message.ED040_003, Display.DLG_OPEN_FILE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                // Data rows start at sheet row 21 and advance by one per item.
                int rowIndex = 21;

                this.excelCreator.SheetNo = this.excelCreator.SheetNo2("作業シート");
                int rowCount = this.dataList.Count();
                // copyIndex is the number of whole thousands in the row count. For example, 2500
                // rows give 2, and the loop then makes 2000 RowCopy calls. With 1000 rows or
                // fewer, nothing is copied.
                int copyIndex = rowCount / 1000;
                if (rowCount > 1000)
                {
                    for (int copyLength = 0; copyLength < (copyIndex * 1000); copyLength++)
                    {
                        this.excelCreator.RowCopy(30, 31);
                    }
                }

                foreach (var item in this.dataList)
                {
                    this.outPutRow(item, rowIndex);
                    rowIndex++;
                }

                ////サイズ取得
                Point xlsMaxCell = this.getMaxData(this.excelCreator);
                string cellAddress = ExcelUtility.Int2Alphabet(xlsMaxCell.X + 1);

                // result becomes true only when every row was written without an exception.
                result = true;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user as its message, and MakeExcel returns false.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Set before closing so that Excel recalculates the formulas outPutRow wrote when
                // the file is next opened. CloseBook(true) and Dispose run on every path,
                // including the early return.
                this.excelCreator.FullCalcOnLoad = true;
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
            }

            return result;

        }

        /// <summary>
        /// データ行の最大表示位置を取得する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <returns></returns>
        private Point getMaxData(XlsxCreator excelCreator)
        {
            // Takes the larger column and the larger row independently from the last data cell and
            // the last used area. For example, data ending at (10,50) and an area ending at
            // (37,40) give (37,50).
            Point retPoint;

            Point point1 = excelCreator.GetMaxData(MaxEndPoint.Default);
            Point point2 = excelCreator.GetMaxArea(MaxEndPoint.Default);

            retPoint = new Point()
            {
                X = Math.Max(point1.X, point2.X),
                Y = Math.Max(point1.Y, point2.Y)
            };

            return retPoint;
        }

        /// <summary>
        /// 明細行を出力する
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="rowIndex"></param>
        private void outPutRow(UdtOneClickLCASetting dataItem, int rowIndex)
        {
            string cellNo;

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_MEISAI_NM);
            string meisaiNm;
            // Items with LCA_DISP_NO above 1 are shown as children, indented with full-width
            // spaces and a branch mark.
            if (dataItem.LCA_DISP_NO > 1)
            {
                meisaiNm = "\u3000┗\u3000" + dataItem.MEISAI_NM;
            }
            else
            {
                meisaiNm = dataItem.MEISAI_NM;
            }
            this.excelCreator.Cell(cellNo + rowIndex).Value = meisaiNm;
            cellNo = ExcelUtility.Int2Alphabet(COLUMN_TEKIYO_NM);
            this.excelCreator.Cell(cellNo + rowIndex).Value = dataItem.TEKIYO_NM;

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_MEISAI_SU);
            this.excelCreator.Cell(cellNo + rowIndex).Value = dataItem.MEISAI_SU;

            string meisai_tani = dataItem.TANI_NM;
            // The full-width unit symbols ㎡, ㎥ and ｍ become m2, m3 and m, so the later comparison
            // with LCA units and the switch on henko_tani can match them. Any other unit passes
            // through unchanged.
            switch (meisai_tani)
            {
                case "㎡":
                    meisai_tani = "m2";
                    break;
                case "㎥":
                    meisai_tani = "m3";
                    break;
                case "ｍ":
                    meisai_tani = "m";
                    break;
            }

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_MEISAI_TANI);
            this.excelCreator.Cell(cellNo + rowIndex).Value = meisai_tani;

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_LCA_BUI);
            // Rows whose UPDATE_CD equals UPDATE_CD_SHUKEI_KAISO leave the LCA part cell blank.
            if (dataItem.UPDATE_CD != VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO)
            {
                this.excelCreator.Cell(cellNo + rowIndex).Value = dataItem.LCA_BUI;
            }

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_CATEGORY);
            // The category column is always filled with the fixed text 全て.
            this.excelCreator.Cell(cellNo + rowIndex).Value = "全て";

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_LCA_BUZAI);
            // A null name becomes an empty string before trimming, so Trim never sees null.
            this.excelCreator.Cell(cellNo + rowIndex).Value = (dataItem.LCA_BUZAI_NM ?? string.Empty).Trim();

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_TANI_HENKO);
            this.excelCreator.Cell(cellNo + rowIndex).Value = (dataItem.LCA_TANI_HENKO ?? string.Empty).Trim();

            cellNo = ExcelUtility.Int2Alphabet(COLUMN_ATSU_HENKO);
            this.excelCreator.Cell(cellNo + rowIndex).Value = dataItem.LCA_ATSU_HENKO;

            // The effective LCA unit is the trimmed override when LCA_TANI_HENKO is non-empty, and
            // LCA_TANI otherwise.
            string henko_tani = string.IsNullOrEmpty(dataItem.LCA_TANI_HENKO)
                                    ? dataItem.LCA_TANI
                                    : dataItem.LCA_TANI_HENKO.Trim();

            // A conversion cell is needed when the effective LCA unit differs from the normalised
            // detail unit. With neither LCA unit set, it stays false. For example, a detail unit
            // of ㎡ (now m2) with override kg gives true, while detail m with base m and no
            // override gives false.
            bool chikanKSCell = false;

            // 単位変換と単位が異なる場合
            if (string.IsNullOrEmpty(dataItem.LCA_TANI_HENKO) && string.IsNullOrEmpty(dataItem.LCA_TANI))
            {
                chikanKSCell = false;
            }
            else if (!string.IsNullOrEmpty(dataItem.LCA_TANI_HENKO) && meisai_tani != henko_tani)
            {
                chikanKSCell = true;
            }
            else if (string.IsNullOrEmpty(dataItem.LCA_TANI_HENKO) && meisai_tani != dataItem.LCA_TANI)
            {
                chikanKSCell = true;
            }

            if (chikanKSCell)
            {
                // An unlisted unit clears cellNo, so no coefficient formula is written.
                switch (henko_tani)
                {
                    case "m":
                        cellNo = ExcelUtility.Int2Alphabet(COLUMN_NAGASA);
                        break;
                    case "m3":
                        cellNo = ExcelUtility.Int2Alphabet(COLUMN_TAISEKI);
                        break;
                    case "kg":
                        cellNo = ExcelUtility.Int2Alphabet(COLUMN_JURYO);
                        break;
                    case "m2":
                        cellNo = ExcelUtility.Int2Alphabet(COLUMN_MENSEKI);
                        break;
                    case "unit":
                        cellNo = ExcelUtility.Int2Alphabet(COLUMN_TANI);
                        break;
                    default:
                        cellNo = null;
                        break;
                }


                // The coefficient is written as a formula by prefixing "=", so Excel evaluates it
                // when recalculating. An empty coefficient writes nothing.
                if (cellNo != null && !string.IsNullOrEmpty(dataItem.LCA_TANI_KANSAN_KEISU))
                {
                    this.excelCreator.Cell(cellNo + rowIndex).Value = "=" + dataItem.LCA_TANI_KANSAN_KEISU;
                }

                cellNo = ExcelUtility.Int2Alphabet(COLUMN_HIJU);
                cellNo = ExcelUtility.Int2Alphabet(COLUMN_ZAIRYO);
            }

            // 集計改装はセルを黄緑にする
            if (dataItem.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO)
            {
                // Every column from 1 to 37 of the row gets a yellow-green background.
                for (int index = 1; index <= 37; index++)
                {
                    cellNo = ExcelUtility.Int2Alphabet(index);
                    this.excelCreator.Cell(cellNo + rowIndex).Attr.BackColor = System.Drawing.Color.YellowGreen;
                }
            }

            // 行の高さ調整
            int linesMeisai = (dataItem.MEISAI_NM ?? string.Empty).Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length;
            // Line counts use Environment.NewLine for the name and summary but a bare "\n" for the
            // LCA part name. An empty or null field counts as one line.
            int linesTekiyo = (dataItem.TEKIYO_NM ?? string.Empty).Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length;
            int linesLcaBuzai = (dataItem.LCA_BUZAI_NM ?? string.Empty).Split(new[] { "\n" }, StringSplitOptions.None).Length;
            var maxHeight = Math.Max(linesMeisai, linesTekiyo);
            maxHeight = Math.Max(maxHeight, linesLcaBuzai);

            // Height is only changed for multi-line rows and grows as (15 + lines) × lines. For
            // example, 3 lines give 18 × 3 = 54.
            if (maxHeight > 1)
            {
                this.excelCreator.Cell(cellNo + rowIndex).RowHeight = (15 + maxHeight) * maxHeight;
            }
        }

        /// <summary>
        /// 出力ファイルの選択
        /// </summary>
        internal static bool SelectOutPutFile(string path)
        {
            // メインエクセル出力処理
            XlsxCreator excelCreator = new XlsxCreator();  // エクセルデータ出力

            try
            {
                // An empty or null path returns false without opening any book.
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }

                // The chosen file is passed as both the output path and the template path.
                excelCreator.OpenBook(path, path);
                if (excelCreator.ErrorNo != 0)
                {
                    MessageBox.Show(Message.ED040_003, Display.DLG_OPEN_FILE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                // The check reads only the 改版履歴 sheet. Cell B16, trimmed, must equal the text 1.34
                // exactly, and a null cell string counts as empty, which fails.
                excelCreator.SheetNo = excelCreator.SheetNo2("改版履歴");
                if ((excelCreator.Cell("B16").Str ?? string.Empty).Trim() == "1.34")
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and treated as a non-matching file.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Closed with CloseBook(false), unlike MakeExcel's CloseBook(true), then disposed
                // on every path.
                excelCreator.CloseBook(false);
                excelCreator.Dispose();
            }
        }
    }
}
