/*
 * Moves cell data between an xlsx workbook opened through XlsxCreator and KSpreadGrid controls,
 * and sends grid rows to a service. EditSpreadView loads a workbook sheet into a grid, shows
 * formula results as plain values, trims the grid to the sheet extent from getMaxData and protects
 * it. setExcelToSpread copies selected columns from a start row into a grid and keeps each formula
 * as a cell tip. setSpreadToExcel writes those tip formulas back to sheet 0. editDeleteKuhakumoji
 * strips spaces and tabs from selected columns, and writeToDb sends one request for each bound
 * cell under a T/No header.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;

using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.IO;
using Point = System.Drawing.Point;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// G090 参照比較モデル
    /// </summary>
    public partial class G090_Bunseki
    {
        /// <summary>
        /// Excel書式(G/標準)
        /// </summary>
        readonly String EXCEL_FORMAT_HYOJUN = "G/標準";

        /// <summary>
        /// 半角スペース
        /// </summary>
        readonly String STRING_HANKAKU_SPACE = " ";

        /// <summary>
        /// Full-width space, removed by editDeleteKuhakumoji together with the half-width space and
        /// the tab.
        /// </summary>
        readonly String STRING_ZENKAKU_SPACE = "　";

        /// <summary>
        /// Tab character, the third string that editDeleteKuhakumoji removes.
        /// </summary>
        readonly String STRING_TAB = "\t";

        /// <summary>
        /// キーワード文言(#NULL!)
        /// </summary>
        readonly String STRING_ERROR_NULL = "#NULL!";

        /// <summary>
        /// キーワード文言(#DIV/0!)
        /// </summary>
        /// <remarks>一般的にゼロ除算エラー</remarks>
        readonly String STRING_ERROR_DIV = "#DIV/0!";

        /// <summary>
        /// キーワード文言(#VALUE!)
        /// </summary>
        /// <remarks>誤った値の使用</remarks>
        readonly String STRING_ERROR_VALUE = "#VALUE!";

        /// <summary>
        /// キーワード文言(#REF!)
        /// </summary>
        /// <remarks>不正なセル参照(削除した場合等)</remarks>
        readonly String STRING_ERROR_REF = "#REF!";

        /// <summary>
        /// キーワード文言(#NAME?)
        /// </summary>
        /// <remarks>式の名前や関数名を間違えているなど</remarks>
        readonly String STRING_ERROR_NAME = "#NAME?";

        /// <summary>
        /// キーワード文言(#NUM!)
        /// </summary>
        readonly String STRING_ERROR_NUM = "#NUM!";


        /// <summary>
        /// 案件情報取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static async Task<UdtBukenInf> GetBukenInf(UdtBunsekiParam param)
        {
            // Sends the case number to the service and reads the status string from the response.
            var http = EsHttpClient.Instance;
            var res = await http.SendRequestAsync(null, "C030_BukenUpdate.svc/GetBukenInf", param.BUKEN_NO, "getBukenInf");
            var status = ServiceUtility.GetStatus(res);

            // Enum.Parse throws if the status is not a member name of C030_GET_BUKEN_INF. NoDetail
            // returns null, and any other status deserializes the response body.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) ==
                ServiceStatusConstant.C030_GET_BUKEN_INF.NoDetail)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<UdtBukenInf>(res);
        }

        /// <summary>
        /// スプレッドの内容をDBへ更新
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="spread">スプレッド</param>
        /// <param name="bindInfo">セルと備考の対応情報</param>
        public static async void writeToDb(string title, KSpreadGrid spread, Dictionary<G090_CellExtensions.Pair, UdtBunsekiHikakuBiko> bindInfo)
        {
            // Row 0 is read as the header row, so data rows start at 1.
            const int HEADER_ROW = 0;
            // Column 0 is never checked as a header, because it holds the withdrawal code read
            // below.
            for (var c = 1; c < spread.ColumnCount; c++)
            {
                var ht = spread[HEADER_ROW, c].Value;
                if (ht == null) continue;
                if (!(ht is string)) continue;
                // Only columns whose header text is exactly "T/No" or "TNO" are processed, and
                // every other column is skipped.
                if ((string)ht != "T/No" && (string)ht != "TNO") continue;

                for (var r = 1; r < spread.RowCount; r++)
                {
                    // bindInfo is keyed one row lower than the grid, so grid row 1 looks up
                    // Pair(0, c), and cells with no entry are skipped.
                    var key = new G090_CellExtensions.Pair(r-1, c);
                    if (!bindInfo.ContainsKey(key)) continue;

                    // Gives the same label on every pass; it marks the request as coming from the
                    // overview screen kind.
                    var hajimeScreenId = EnumUtility.GetLabel(C04_BunsekiModel.BunsekiScreenKbnKey, C04_BunsekiModel.BunsekiScreen.GAIKAN);

                    // KOJI_NO is nullable and is unwrapped with .Value below, so rows without it
                    // are skipped and only logged.
                    if (bindInfo[key].KOJI_NO == null)
                    {
                        Debug.WriteLine("KOJI_NO が取得できませんでした");
                        continue;
                    }

                    // Column 0 text becomes TaikyakuKbn through ChangeStringToKbn, and column 1
                    // becomes TorihikiKbn only if it holds a boxed int; otherwise it is null.
                    var param = new UdtIOBunsekiSubject()
                    {
                        COLUMN = spread[r, c].Value as string,
                        TaikyakuKbn = UdtUpdTekiyoDto.ChangeStringToKbn((string)spread[r, 0].Value),
                        TorihikiKbn = spread[r, 1].Value as int?,
                        BUKEN_NO = bindInfo[key].BUKEN_NO,
                        KOJI_NO = bindInfo[key].KOJI_NO.Value,
                        BIKO_SYUBETSU_CD = bindInfo[key].BIKO_SYUBETSU_CD,
                        HajimeScreenId = hajimeScreenId
                    };

                    // Requests are awaited one at a time in row order. Because the method is async
                    // void, callers cannot await the whole run.
                    await DoExecAsync(param);
                }
            }
        }

        /// <summary>
        /// エクセルファイルを取得してスプレッド表示に設定(参照比較画面)
        /// </summary>
        /// <param name="excelCreator">エクセルクリエイター</param>
        /// <param name="fileFullName">ファイル名</param>
        /// <param name="spread">スプレッド</param>
        /// <param name="sentakuColumnInfo">選択情報</param>
        /// <returns>読込結果</returns>
        /// <remarks>
        /// ここではコミットしない
        /// ・スプレッドシートの表示状態のみ</remarks>
        public static Boolean EditSpreadView(XlsxCreator excelCreator, String fileFullName, KSpreadGrid spread, UdtExcelKakoInfo sentakuColumnInfo)
        {
            Boolean ret = true;

            // The extent used below comes from the sheet this XlsxCreator book has open, while the
            // grid itself loads DOWNLOAD_FILE_PATH.
            excelCreator.OpenBook(fileFullName, string.Empty);

            //作成ファイルの最大行取得
            Point makeFileMaxData = getMaxData(excelCreator);

            // Of this object, only SHEET_NO and DOWNLOAD_FILE_PATH are read.
            var drawData = CommonUtility.DeepCopy(sentakuColumnInfo);

            ExcelOpenSettings opts = new ExcelOpenSettings();
            // Chooses which sheet of the file the grid opens.
            opts.SheetIndex = drawData.SHEET_NO;
            //スプレッドシートで作成ファイルの開く
            spread.OpenExcel(drawData.DOWNLOAD_FILE_PATH, opts);

            foreach (Row row in spread.Rows)
            {
                // The extent is used as a last index, so Y = 9 processes rows 0 to 9 and skips the
                // rest.
                if (row.Index >= makeFileMaxData.Y + 1)
                {
                    //作成ファイルの最大行以上は何もしない。
                    continue;
                }

                foreach (GrapeCity.Windows.SpreadGrid.Cell cel in row.Cells)
                {
                    CellPosition pos = cel.Position;

                    if (pos.Column >= makeFileMaxData.X + 1)
                    {
                        //作成ファイルの最大列以上は何もしない。
                        continue;
                    }

                    // Every cell inside the extent is unlocked, so after protection is switched on
                    // at the end these cells can still be edited.
                    spread.Cells[cel.Position.Row, cel.Position.Column].Locked = false;
                    string formula = spread.Cells[cel.Position.Row, cel.Position.Column].Formula;
                    object value = spread.Cells[cel.Position.Row, cel.Position.Column].Value;

                    // For a cell that has a formula, the grid value is replaced with the value
                    // XlsxCreator reads at the same position. Pos takes the column first, then the
                    // row.
                    if (!string.IsNullOrWhiteSpace(formula) && !string.IsNullOrEmpty(formula))
                    {
                        spread.Cells[cel.Position.Row, cel.Position.Column].Value =
                            excelCreator.Pos(cel.Position.Column, cel.Position.Row).Value;
                    }
                }
            }

            //作成ファイルの最大行を超える行を削除
            if (spread.RowCount>makeFileMaxData.Y + 1)
            {
                // Rows past the extent are removed, so with Y = 9 the grid keeps exactly 10 rows.
                spread.RowCount = makeFileMaxData.Y + 1;
            }

            //作成ファイルの最大列を超える列を削除
            if (spread.ColumnCount > makeFileMaxData.X + 1)
            {
                spread.ColumnCount = makeFileMaxData.X + 1;
            }

            // Protection applies only to cells still marked Locked; every cell kept after trimming
            // was unlocked above.
            spread.Protected = true;
            // The result is always true.
            return ret;
        }

        /// <summary>
        /// EditSpreadViewで使用する最大行取得
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <returns></returns>
        public static Point getMaxData(XlsxCreator excelCreator)
        {
            // Takes the larger of the used-data extent and the page-setup extent, separately for
            // each axis.
            Point _maxData = excelCreator.GetMaxData(MaxEndPoint.Row);

            // ページ設定の最大取得
            Point _maxArea = excelCreator.GetMaxArea(MaxEndPoint.Row);

            // 最大数を求める
            Point maxData = new Point();
            // Worked example: data (5, 20) and area (8, 15) give (8, 20). This point may be the
            // corner of neither range.
            maxData.X = _maxData.X > _maxArea.X ? _maxData.X : _maxArea.X;
            maxData.Y = _maxData.Y > _maxArea.Y ? _maxData.Y : _maxArea.Y;

            return maxData;
        }

        /// <summary>
        /// 空白文字の削除
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKuhakumoji(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // 対象のシートを読む
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // Row bound for the cleanup, taken from the sheet just selected.
            Point kazeiKeisangohanteiCreateExcelMaxRow = getMaxData(excelCreator);

            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                // Columns whose logical name is unit price or amount are left as they are.
                if (column.LOGICAL_NAME == Display.TXT_TANKA ||
                    column.LOGICAL_NAME == Display.TXT_KINGAKU)
                {
                    // 単価、金額は何もしない
                    continue;
                }
                // Visits sheet rows from START_ROW through Y + 1 inclusive, the same range that
                // setExcelToSpread loads.
                for (int i = sentakuInfo.START_ROW.Value; i <= kazeiKeisangohanteiCreateExcelMaxRow.Y + 1; i++)
                {
                    // Builds an A1 address from the column letters and the row number, for example
                    // "C" and 5 give "C5", and Alphabet2Point turns it into coordinates.
                    string convTarget = column.COLUMN_NAME.TrimEnd() + i;
                    Point point = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(convTarget);

                    //文字列が入っている場合半角及び全角スペースを削除。
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(point.X, point.Y).Str))
                    {
                        // Blank or whitespace-only cells are skipped rather than cleared.
                        string str = excelCreator.Pos(point.X, point.Y).Str;
                        string replacePrePrStr =  str.Replace(STRING_HANKAKU_SPACE, "");
                        string replacePrePrStr2 = replacePrePrStr.Replace(STRING_ZENKAKU_SPACE, "");
                        string replacePrePrStr3 = replacePrePrStr2.Replace(STRING_TAB, "");

                        excelCreator.Pos(point.X, point.Y).Value = replacePrePrStr3;
                    }
                }
            }

            // The result is always true.
            return true;
        }

        /// <summary>
        /// 作成済みExcelシートのスプレッドシート化
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="spread"></param>
        /// <param name="spd_kaiso"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool setExcelToSpread(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // 対象のシートを読む
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // The extent is read from the first selected sheet, which the line above makes
            // current.
            Point kazeiKeisangohanteiCreateExcelMaxRow = getMaxData(excelCreator);

            // Each selected column becomes one grid column, in list order.
            spread.ColumnCount = sentakuInfo.SELECT_COLUMN_LIST.Count();
            // Row count covers START_ROW through Y + 1. For example, Y = 29 and START_ROW = 5 give
            // 26 rows, and grid row i maps to sheet row i + 5.
            spread.RowCount = (kazeiKeisangohanteiCreateExcelMaxRow.Y + 1) - sentakuInfo.START_ROW.Value + 1;

            int cellCol2 = 0;
            cellCol2 = 0;

            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                // The column header shows the logical name instead of the sheet's column letter.
                spread.Columns[cellCol2].Header = column.LOGICAL_NAME;
                for (int i = 0; i < spread.RowCount ; i++)
                {
                    string convTarget = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                    Point point = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(convTarget);
                    string Formula03 = excelCreator.Pos(point.X, point.Y).FormulaString;

                    if (!string.IsNullOrWhiteSpace(Formula03)) //計算式がある場合はセルチップに保持
                    {
                        spread.Cells[i, cellCol2].ShowCellTip = true;
                        spread.Cells[i, cellCol2].CellTipContent = Formula03;
                        // For formulas that contain LENB, the grid formula is cleared, so the grid
                        // does not evaluate them.
                        if (Formula03.Contains("LENB("))
                        {
                            spread.Cells[i, cellCol2].Formula = string.Empty;
                        }
                    }
                    else
                    {
                        // Clearing the tip matters because setSpreadToExcel uses ShowCellTip to
                        // decide which cells get a formula back.
                        spread.Cells[i, cellCol2].ShowCellTip = false;
                        spread.Cells[i, cellCol2].CellTipContent = null;
                    }

                    // Stores the sheet's formatted text, so the grid holds strings as Excel
                    // displays them, not raw numbers.
                    spread.Cells[i, cellCol2].Value = excelCreator.Pos(point.X, point.Y).FormattedString;
                }
                cellCol2++;

            }

            // The result is always true.
            return true;
        }

        /// <summary>
        /// スプレッドの内容をエクセルへ反映
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="spread"></param>
        /// <param name="spd_kaiso"></param>
        /// <param name="sentakuInfo"></param>
        private void setSpreadToExcel(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // Always writes to the first sheet, whichever sheet setExcelToSpread read from.
            excelCreator.SheetNo = 0;

            Point kazeiKeisangohanteiCreateExcelMaxRow = getMaxData(excelCreator);

            int startRow = sentakuInfo.START_ROW.Value;

            int i;

            var cellCol = 0;

            cellCol = 0;
            foreach (var column in sentakuInfo.SELECT_COLUMN_LIST)
            {
                // Sets the headers again to the logical names, using the same column order as
                // setExcelToSpread.
                spread.Columns[cellCol].Header = column.LOGICAL_NAME;
                // Runs one row past the grid. With RowCount 26 and START_ROW 5, sheet rows 5 to 30
                // are handled and row 31 is blanked.
                for (i = 0; i <= spread.RowCount; i++)
                {
                    string convTarget = column.COLUMN_NAME.TrimEnd() + (i + sentakuInfo.START_ROW.Value);
                    Point point = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(convTarget);

                    // The extra row after the last grid row is written as an empty string.
                    if (spread.RowCount-1 < i)
                    {
                        excelCreator.Pos(point.X, point.Y).Value = "";
                        continue;
                    }

                    // Only cells loaded with a formula get it written back through Func. Plain
                    // values edited in the grid are not written here.
                    if (spread.Cells[i, cellCol].ShowCellTip == true)
                    {
                        var Formula03 = (string)spread.Cells[i, cellCol].CellTipContent;
                        excelCreator.Pos(point.X, point.Y).Func(Formula03);
                    }
                }

                cellCol++;
            }
        }


        /// <summary>
        /// ディレクトリの削除
        /// </summary>
        /// <param name="delDir"></param>
        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {
                // Deletes the folder and everything under it. Any exception is caught and dropped,
                // so callers get no sign of failure.
                delDir.Delete(true);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 退却工、初期工それぞれのセルの式を抜いて式を返す
        /// </summary>
        /// <param name="colPos">ExcelのA1形式から</param>
        /// <param name="rowPos"></param>
        /// <param name="taiDaiKbn">タブからもらった退却工()</param>
        /// <param name="taiShoKbn">タブからもらった退却工()</param>
        /// <returns></returns>
        private static String getFormula(int colPos, int rowPos, int? taiDaiKbn, int? taiShoKbn)
        {
            // Picks a base column from taiDaiKbn, then adds an offset from taiShoKbn. An unknown
            // code in either switch returns an empty string.
            int offsetPos = 0;
            switch (taiDaiKbn)
            {
                case 1:
                    // Code 1 returns column 3 right away, without looking at taiShoKbn.
                    return G090_CellExtensions.ConvertR1C1ToA1(rowPos + 1, 3);

                case 100:
                    // Base columns are 8, 19, 30 and 41 for codes 100, 300, 200 and 400, each
                    // block 11 columns apart.
                    offsetPos = 8;
                    break;

                case 300:
                    offsetPos = 19;
                    break;

                case 200:
                    offsetPos = 30;
                    break;

                case 400:
                    offsetPos = 41;
                    break;

                default :
                    return string.Empty;
            }

            switch (taiShoKbn)
            {
                case 1:
                    // Sub-codes 1, 2, 500, 600, 700 and 800 add 0 to 5 to the base column.
                    break;

                case 2:
                    offsetPos = offsetPos + 1;
                    break;

                case 500:
                    offsetPos = offsetPos + 2;
                    break;

                case 600:
                    offsetPos = offsetPos + 3;
                    break;

                case 700:
                    offsetPos = offsetPos + 4;
                    break;

                case 800:
                    offsetPos = offsetPos + 5;
                    break;

                default:
                    return string.Empty;
            }

            // Worked example: taiDaiKbn 300 and taiShoKbn 600 give column 19 + 3 = 22, passed with
            // row rowPos + 1.
            return G090_CellExtensions.ConvertR1C1ToA1(rowPos + 1, offsetPos);
        }

        /// <summary>
        ///  Struct CrllIndexDelIns
        /// </summary>
        public struct CrllIndexDelIns
        {
            /// <summary>編集用列番号</summary>
            public Int32 editRenban { get; set; }

            /// <summary>行番号</summary>
            public Int32 rowIdx { get; set; }

            /// <summary>列番号</summary>
            public Int32 colIdx { get; set; }

            /// <summary>行削除アリ</summary>
            public Boolean delFlg { get; set; }

            /// <summary>行挿入アリ</summary>
            public Boolean insFlg { get; set; }

            /// <summary>文字色</summary>
            public xlColor foreColor { get; set; }

            /// <summary>背景色</summary>
            public xlColor backColor { get; set; }

            /// <summary>値を更新するアリ</summary>
            public Boolean editValFlg { get; set; }

            /// <summary>値</summary>
            public Object editVal { get; set; }

            /// <summary>サイズ計算フラグ</summary>
            public Boolean editByteSetFlg { get; set; }
        }

        /// <summary>
        /// デバック用
        /// </summary>
        /// <param name="obj"></param>
        [Conditional("DEBUG")]
        public static void DebugWriteLine(Object obj) // デバッグ
        {
            // Because of Conditional("DEBUG"), calls to this method and their argument expressions
            // are dropped wherever DEBUG is not defined. Output goes to the console, not the
            // debugger.
            Console.WriteLine(obj);
        }
    }
}
