/*
 * Cleans up a spreadsheet chosen for import and shows it in grids. A selection object names the
 * sheet, the start row and which Excel columns hold which logical items, and a hierarchy list
 * holds one entry per data row. EditSpreadView opens the workbook in a grid, replaces formulas
 * with values from the workbook library, trims and locks the grid, and shows the warnings gathered
 * in messageString. Most private edit steps select the first chosen sheet, measure its extent and
 * visit every chosen column from START_ROW down, building A1 references from COLUMN_NAME plus the
 * row number. Steps that insert or delete rows adjust the hierarchy list so it stays aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Drawing;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject;
using GC_CLIENT_CUSTOM;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Holds the per-run state that every step shares: the selection, the processing settings, the
    /// hierarchy rows and the warning set. The hierarchy entries must stay index-aligned with the
    /// sheet's data rows, so kaisoInfo[0] belongs to Excel row START_ROW. EditSpreadView shows the
    /// warning set at its end.
    /// </summary>
    public class X060_ExcelKakoNew
    {
        // 値の最大長
        private const int SYSTEM_STRING_MAX = 1024;

        // ウィンドウのインスタンス
        private X060_011_ExcelKakoShoriNew Win;

        // 選択情報
        private UdtExcelKakoInfo sentakuColumnInfo { get; set; }

        // Excel加工情報
        private VmExcelKakoShori kakoInfo { get; set; }

        // 階層番号
        private ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo { get; set; }

        // メッセージ
        private HashSet<string> messageString { get; set; }

        // 文字列定数
        private readonly string EXCEL_FORMAT_HYOJUN = "G/標準";

        /// <summary>
        /// Only the first character of this string is used by splitCellString,
        /// getWhiteSpaceLastIndex and the split test in editCellBunkatsu, so it must stay a single
        /// character.
        /// </summary>
        private readonly string STRING_HANKAKU_SPACE = " ";

        /// <summary>
        /// This is the ideographic (full-width) space. editDeleteKuhakumoji removes it together
        /// with the half-width space, and the splitting and wrapping steps treat the two as
        /// equivalent separators.
        /// </summary>
        private readonly string STRING_ZENKAKU_SPACE = "　";

        /// <summary>
        /// Only editDeleteKuhakumoji removes tabs. The splitting and wrapping steps do not treat a
        /// tab as a separator.
        /// </summary>
        private readonly string STRING_TAB = "\t";

        /// <summary>
        /// The seven error literals are matched by IsErrorCellString against the whole cell text. A
        /// cell whose text merely contains one of them, such as "x#N/A", is not treated as an
        /// error.
        /// </summary>
        private readonly string STRING_ERROR_NULL = "#NULL!";

        private readonly string STRING_ERROR_DIV = "#DIV/0!";

        private readonly string STRING_ERROR_VALUE = "#VALUE!";

        private readonly string STRING_ERROR_REF = "#REF!";

        private readonly string STRING_ERROR_NAME = "#NAME?";

        private readonly string STRING_ERROR_NUM = "#NUM!";

        private readonly string STRING_ERROR_NA = "#N/A";

        /// <summary>
        /// Joins the texts that editMojiChushutsu moves out of the numeric columns, so a unit price
        /// of "lot" and an amount of "set" become "lot・set" in the spec cell.
        /// </summary>
        private readonly string MOJI_CHUSHUTU_IDO_RENKETSU_SEPARATOR = "・";

        private readonly string KAISO_MEISHO_SEPARATOR = "-";

        // Excel関数テーブル
        private List<Func<XlsxCreator, UdtExcelKakoInfo, bool>> excelFuncTable { get; set; }

        // 処理別順序テーブル
        private List<X060_011_ExcelKakoShoriNew.PROC_TYPE> excelFuncOrderNew { get; set; }

        /// <summary>
        /// 表示レイアウトのカラムクラス
        /// </summary>
        private enum COL
        {
            /// <summary>
            /// 連番
            /// </summary>
            RENBAN,

            /// <summary>
            /// Each member takes its position as its value, so MEISHO_SU is 17 and KIKAKU_SU is 18.
            /// chk_overbyte_flg casts these two to column indexes of the hierarchy grid.
            /// </summary>
            TEI_KAKE,

            /// <summary>
            /// 工数種別
            /// </summary>
            KOSU_SHUBETSU,

            /// <summary>
            /// 歩掛
            /// </summary>
            BUGAKARI,

            /// <summary>
            /// 階層
            /// </summary>
            KAISO,

            /// <summary>
            /// 名称
            /// </summary>
            MEISHO,

            /// <summary>
            /// 規格
            /// </summary>
            KIKAKU,

            /// <summary>
            /// 数量
            /// </summary>
            SURYO,

            /// <summary>
            /// 単位
            /// </summary>
            TANI,

            /// <summary>
            /// 単価
            /// </summary>
            TANKA,

            /// <summary>
            /// 金額
            /// </summary>
            KINGAKU,

            /// <summary>
            /// 定価
            /// </summary>
            TEIKA,

            /// <summary>
            /// 備考
            /// </summary>
            BIKO,

            /// <summary>
            /// 備考2
            /// </summary>
            BIKO2,

            /// <summary>
            /// 備考3
            /// </summary>
            BIKO3,

            /// <summary>
            /// 計算金額
            /// </summary>
            KEISAN_KINGAKU,

            /// <summary>
            /// 査額
            /// </summary>
            SAGAKU,

            // 名称バイト数
            MEISHO_SU,

            // 規格バイト数
            KIKAKU_SU,
        }

        /// <summary>
        /// kaisoInfo is the caller's own collection object, so rows that the steps insert into it
        /// or remove from it are visible to the caller. messageString is created here so that
        /// EditSpreadView can clear it at the start of each run.
        /// </summary>
        public X060_ExcelKakoNew(UdtExcelKakoInfo sentakuInfo, VmExcelKakoShori kakoInfo, ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo, X060_011_ExcelKakoShoriNew win)
        {
            sentakuColumnInfo = sentakuInfo;
            this.kakoInfo = kakoInfo;
            this.kaisoInfo = kaisoInfo;
            // Fills the processing-order list before any other member can read it.
            setExcelFuncTable();
            messageString = new HashSet<string>();
            Win = win;
        }

        /// <summary>
        /// Excelを開いてスプレッドに表示する
        /// </summary>
        /// <returns></returns>
        public bool EditSpreadView(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso)
        {
            bool ret = true;
            // Drops the warnings from any earlier run, so the message box at the end lists only
            // the problems found in this call.
            messageString.Clear();

            // The extent is measured on whichever sheet excelCreator currently has selected, while
            // the grid opens udts.SHEET_NO. The two must be the same sheet, or the cell-by-cell
            // value copy below reads values from the wrong positions.
            Point maxData = getMaxData(excelCreator);

            // ディープコピー
            UdtExcelKakoInfo udts = CommonUtility.DeepCopy(sentakuColumnInfo);

            // Excelを開く
            ExcelOpenSettings excelset = new ExcelOpenSettings();
            // The settings are taken from a deep copy of the selection, so changes the grid makes
            // while opening cannot reach sentakuColumnInfo.
            excelset.SheetIndex = udts.SHEET_NO;
            
                    // The grid loads the whole workbook file at DOWNLOAD_FILE_PATH, formulas
                    // included. The loop below replaces those formulas inside the data area.
                    spread.OpenExcel(udts.DOWNLOAD_FILE_PATH, excelset);



            // Both values start at 99999. chk_overbyte_flg overwrites them only when it reaches
            // the int.TryParse call, and a failed parse sets them to 0.
            int kaisoCol = 99999;
            int kiki_su = 99999;

            //名称・規格
            chk_overbyte_flg(spd_kaiso, (int)COL.MEISHO_SU, ref kaisoCol);
            chk_overbyte_flg(spd_kaiso, (int)COL.KIKAKU_SU, ref kiki_su);

            //数式を値に
            foreach (GrapeCity.Windows.SpreadGrid.Row row in spread.Rows)
            {
                // maxData is treated as the last zero-based index, so rows 0 to Y are processed.
                // With Y = 9, rows 0 through 9 are visited, and RowCount is later cut to 10.
                if (row.Index < maxData.Y + 1)
                {
                    foreach (GrapeCity.Windows.SpreadGrid.Cell cell in row.Cells)
                    {
                        CellPosition cpos = cell.Position;

                        if (cpos.Column < maxData.X + 1)
                        {
                            // Every cell in the data area is locked. This takes effect once
                            // Protected is set below, and from then on the user cannot edit the
                            // imported values.
                            spread.Cells[cell.Position.Row, cell.Position.Column].Locked = true;
                            var fml = spread.Cells[cell.Position.Row, cell.Position.Column].Formula;
                            var val = spread.Cells[cell.Position.Row, cell.Position.Column].Value;
                            // Only cells that carry a formula are rewritten. Their new value is
                            // the one excelCreator reports at the same column and row, not a
                            // result the grid recalculates itself.
                            if (!string.IsNullOrWhiteSpace(fml) && !string.IsNullOrEmpty(fml))
                            {
                                spread.Cells[cell.Position.Row, cell.Position.Column].Formula = string.Empty;
                                // The formula is cleared before the value is assigned, so the cell
                                // ends up holding the plain value taken from the workbook library.
                                spread.Cells[cell.Position.Row, cell.Position.Column].Value = excelCreator.Pos(cell.Position.Column, cell.Position.Row).Value;
                            }
                        }
                    }
                }
            }
            //行と列を整理
            if (spread.RowCount > maxData.Y + 1)
            {
                // The grid is only ever shrunk, never grown. With maxData (5, 9), a grid of 50
                // rows by 20 columns becomes 10 rows by 6 columns.
                spread.RowCount = maxData.Y + 1;
            }
            if (spread.ColumnCount > maxData.X + 1)
            {
                spread.ColumnCount = maxData.X + 1;
            }

            // Turning protection on is what makes the Locked flags set in the loop above take
            // effect.
            spread.Protected = true;

            // All collected warnings are shown in one dialog, one per line. Because messageString
            // is a HashSet, a message raised by many cells appears only once.
            if (messageString.Any())
            {
                System.Windows.MessageBox.Show(
                    string.Join(Environment.NewLine, messageString),
                    Resource.Display.DLG_EXCEL_KAKO,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Asterisk);
            }

            return ret;
        }

        /// <summary>
        /// Returns true only when three things hold: the hierarchy grid is wide enough, row 1 of
        /// targetcol holds an integer (which is written to d), and row 2 holds the matching label.
        /// For any other target column it returns false without touching d.
        /// </summary>
        private bool chk_overbyte_flg(KSpreadGrid spd_kaiso,int targetcol, ref int d)
        {
            bool chk = false;
            string col_str;
            int retu;
            if (targetcol == (int)COL.MEISHO_SU)
            {
                col_str = Resource.Display.TXT_MEISHO;
                // retu is targetcol + 1, the column count needed for index targetcol to exist.
                // MEISHO_SU (17) needs 18 columns and KIKAKU_SU (18) needs 19.
                retu = 18;
            }
            else if (targetcol == (int)COL.KIKAKU_SU)
            {
                col_str = Resource.Display.TXT_TEKIYO;
                retu = 19;
            }
            else
            {
                return false;
            }

            // Because of short-circuit evaluation, d keeps the caller's value when the grid is too
            // narrow or the row-1 cell is null. int.TryParse sets d to 0 when the text is not an
            // integer.
            if ((spd_kaiso.ColumnCount >= retu) && (spd_kaiso.Cells[1, targetcol].Value != null) && (int.TryParse(spd_kaiso.Cells[1, targetcol].Value.ToString(), out d)))
            {
                //スペースバイトチェック   
                if (spd_kaiso.Cells[2, targetcol].Value.ToString() == col_str)
                {
                    chk = true;
                }
            }
            return chk;
        }

        /// <summary>
        /// Writes =LENB(ref) into column bytecol of the same row, where ref is the A1 address of
        /// (col, row), so the byte column shows the byte length of the text cell beside it. The
        /// number format is "#", so a length of 0 displays as an empty cell. The cell is
        /// right-aligned with a black dash-dot border on all four sides.
        /// </summary>
        private void bytefomulaset(XlsxCreator excelCreatorbyte, int row, int col, int bytecol, object valuemei, double bytesu, XlsxCreator excelCreatormain = null)
        {
            string lenfml = string.Empty;
            string rangeval = string.Empty;

            Point cop = new Point();
            cop = new Point(col, row);

            rangeval = ExcelUtility.Point2Alphabet(cop);

            lenfml = "=LENB(" + rangeval + ")";
            // bytesu is passed to Func together with the formula text.
            excelCreatorbyte.Pos(bytecol, row).Func(lenfml, bytesu);

            excelCreatorbyte.Pos(bytecol, row).Attr.Format = "#";
            excelCreatorbyte.Pos(bytecol, row).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
            excelCreatorbyte.Pos(bytecol, row).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);

            // When a second workbook is passed in, it receives the same formula and styling at the
            // same position, so the two files stay identical in that column.
            if (excelCreatormain != null)
            {
                excelCreatormain.Pos(bytecol, row).Func(lenfml, bytesu);
                excelCreatormain.Pos(bytecol, row).Attr.Format = "#";
                excelCreatormain.Pos(bytecol, row).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                excelCreatormain.Pos(bytecol, row).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
                excelCreatormain.Pos(bytecol, row).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
                excelCreatormain.Pos(bytecol, row).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
                excelCreatormain.Pos(bytecol, row).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.XLS_MEDIUM_DASH_DOT, JalvoRia.ExcelCreator.xlColor.XLCOLOR_BLACK);
            }
        }

        /// <summary>
        /// Offers a save dialog for .xlsx files, then copies the already prepared excelForPrint
        /// file to the chosen path. Returns false only when the dialog is not confirmed with OK.
        /// </summary>
        public bool excelSheetSave(string iniFilename, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo,System.IO.FileInfo excelForPrint)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // The suggested name is the fixed prefix, then the base name of iniFilename passed
            // through UpdateExcelFileName, then ".xlsx". For "book.xls" the base name "book" is
            // what UpdateExcelFileName receives.
            sd.FileName = "【ES加工済】" + ExcelUtility.UpdateExcelFileName(Path.GetFileNameWithoutExtension(iniFilename)) + ".xlsx";
            if (sd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
         
            // Overwrite is allowed, so confirming an existing file in the dialog replaces it. A
            // failing copy throws from CopyTo and is not caught in this method.
            excelForPrint.CopyTo(sd.FileName, true);
            
            return true;
        }

        /// <summary>
        /// EXCEL関数テーブルを設定する
        /// </summary>
        private void setExcelFuncTable()
        {
            // Sets the order of nine processing types. Only excelFuncOrderNew is filled here.
            excelFuncOrderNew = new List<X060_011_ExcelKakoShoriNew.PROC_TYPE>
            {
                X060_011_ExcelKakoShoriNew.PROC_TYPE.KIHONSEIKEI,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.RETSU_SHITEI,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.MEISHO_HENKOU,                
                X060_011_ExcelKakoShoriNew.PROC_TYPE.MOJI_CHUSHUTSU,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.KAISO_NO_SETTEI,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.SONOTA,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.BLANK1,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.RENBAN_FURU,
                X060_011_ExcelKakoShoriNew.PROC_TYPE.KAISO_NO_FURU
            };
        }

        // 最大の行と列が返答される
        private Point getMaxData(XlsxCreator excelCreator)
        {
            // Two measures of the sheet's extent are combined component by component. If data
            // reaches (5, 3) and the area reaches (2, 8), the result is (5, 8), so neither measure
            // can cut off the other's cells.
            Point p1 = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.MAXPNT_DATA);
            Point p2 = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.MAXPNT_DATA);


            return new Point
            {
                // xとyそれぞれ大きい方の座標を設定
                X = p1.X > p2.X ? p1.X : p2.X,
                Y = p1.Y > p2.Y ? p1.Y : p2.Y,
            };
        }

        //システム上にエラーのみ含まれているか
        private bool IsErrorCellString(string input)
        {
            // The list is rebuilt on every call. Contains uses exact ordinal equality, so " #N/A"
            // with a leading space, "#n/a" and null all return false.
            List<string> errorCheckList = new List<string>
            {
                STRING_ERROR_NULL,
                STRING_ERROR_DIV,
                STRING_ERROR_VALUE,
                STRING_ERROR_REF,
                STRING_ERROR_NAME,
                STRING_ERROR_NUM,
                STRING_ERROR_NA
            };

            return errorCheckList.Contains(input);
        }

        //スプレッドシートへ転記
        private bool setExcelToSpread(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // Switches the workbook to the index of the first selected sheet. getMaxData and every
            // Pos call below read that sheet.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した列からスプレッドを作成
            spread.ColumnCount = sentakuInfo.SELECT_COLUMN_LIST.Count();
            // Covers Excel rows START_ROW through maxData.Y + 1, the last 1-based row. With
            // START_ROW 3 and Y 9, that gives 9 + 1 - 3 + 1 = 8 grid rows, for Excel rows 3 to 10.
            spread.RowCount = maxData.Y + 1 - sentakuInfo.START_ROW.Value + 1;

         

            //転記（階層）
            int i = 0;
            // The hierarchy grid is filled only when ShoriType is 1. For any other value,
            // spd_kaiso is left as it is.
            if (kakoInfo.ShoriType == 1)
            {
                foreach (var item2 in sentakuInfo.SELECT_COLUMN_KAISO_LIST)
                {

                    // Grid column i belongs to the i-th entry of SELECT_COLUMN_KAISO_LIST. The
                    // grid must already have at least that many columns, because this method never
                    // adds any.
                    spd_kaiso.Columns[i].Header = item2.LOGICAL_NAME;

                    for (int j = 0; j < spread.RowCount; j++)
                    {
                        // Grid row j maps to Excel row START_ROW + j. A COLUMN_NAME of "C " with
                        // START_ROW 3 gives "C3" at j = 0, because trailing spaces are trimmed
                        // first.
                        string rangeval = item2.COLUMN_NAME.TrimEnd() + (j + sentakuInfo.START_ROW.Value);

                        Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                        // Formula text is kept in the cell tip. setSpreadToExcel later reads
                        // ShowCellTip and CellTipContent to write formulas back, so the tip also
                        // serves as storage.
                        string formula = excelCreator.Pos(setPos.X, setPos.Y).FormulaString;

                        //階層の列に数式がある場合はツールチップを表示
                        if (!string.IsNullOrWhiteSpace(formula))
                        {
                            spd_kaiso.Cells[j, i].ShowCellTip = true;
                            spd_kaiso.Cells[j, i].CellTipContent = formula;
                        }
                        else
                        {
                            spd_kaiso.Cells[j, i].ShowCellTip = false;
                            spd_kaiso.Cells[j, i].CellTipContent = null;
                        }


                        // FormattedString stores the text as the workbook displays it. The grid
                        // therefore holds display text, such as "1,000", rather than raw numbers.
                        spd_kaiso.Cells[j, i].Value = excelCreator.Pos(setPos.X, setPos.Y).FormattedString;

                    }

                    i++;
                }
            }


            i = 0;
            foreach (var item1 in sentakuInfo.SELECT_COLUMN_LIST)
            {

                // The main columns are mapped the same way as the hierarchy columns, using
                // SELECT_COLUMN_LIST. The headers become the logical names that DispKaisoRow later
                // matches.
                spread.Columns[i].Header = item1.LOGICAL_NAME;

                for (int j = 0; j < spread.RowCount; j++)
                {
                    string rangeval = item1.COLUMN_NAME.TrimEnd() + (j + sentakuInfo.START_ROW.Value);

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    string formula = excelCreator.Pos(setPos.X, setPos.Y).FormulaString;

                    //数式がある場合はツールチップを表示
                    if (!string.IsNullOrWhiteSpace(formula))
                    {
                        spread.Cells[j, i].ShowCellTip = true;
                        spread.Cells[j, i].CellTipContent = formula;
                        // For LENB formulas only the grid's own formula is cleared. The tip still
                        // carries the formula text for setSpreadToExcel to write back.
                        if (formula.Contains("LENB("))
                        {
                            spread.Cells[j, i].Formula = string.Empty;
                        }
                    }
                    else
                    {
                        spread.Cells[j, i].ShowCellTip = false;
                        spread.Cells[j, i].CellTipContent = null;
                    }

                    spread.Cells[j, i].Value = excelCreator.Pos(setPos.X, setPos.Y).FormattedString;
                }

                i++;
            }

            return true;
        }

        /// <summary>
        /// Appends each CSV record as a new grid row, splitting fields on commas through
        /// TextFieldParser. Columns are added whenever a record is wider than any seen before:
        /// records of 3 and then 5 fields add 3 columns and then 2 more. columnCout starts at 0 and
        /// does not count columns the grid already has.
        /// </summary>
        private bool setCsvToSpread(KSpreadGrid spread, String pathnm)
        {
            bool ret = true;
            int columnCout = 0;
            int count= 1;
            int addrow = 0;
            int lastrowidx = spread.Rows.Count -1;

            using (TextFieldParser parser = new TextFieldParser(pathnm))
            {

                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");

                while (!parser.EndOfData)
                {
                    //1行読み込み
                    string[] fields = parser.ReadFields();

                    // 配列の長さが多かったらカラムを追加する
                    count = fields.Count();
                    // Only widening happens here. A shorter record leaves its trailing cells in
                    // the new row unset.
                    if (count > columnCout)
                    {
                        for (int i = 0; i < count - columnCout; i++)
                        {
                            spread.Columns.Add();
                        }

                        columnCout = count;
                    }

                    // 行を追加する
                    spread.Rows.AddNew();
                    //行数計算
                    addrow = 0;
                    // The newly added row is the last one, so its index is recomputed after each
                    // AddNew.
                    lastrowidx = spread.Rows.Count - 1;

                    //データを入れる
                    foreach (string field in fields)
                    {
                        // addrow is the column index within the current row. It restarts at 0 for
                        // each record.
                        spread.Cells[lastrowidx, addrow].Value = field;

                        addrow++;
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// 社内計算項目の場合は階層番号セルに情報を表示
        /// </summary>
        public void DispKaisoRow(KSpreadGrid spread, KSpreadGrid spd_kaiso)
        {
            // Visibility is decided per row, and hierarchy rows are hidden in step with main-grid
            // rows. Both grids are indexed by the same i, so spd_kaiso must have at least
            // spread.RowCount rows.
            for (int i = 0; i < spread.RowCount; i++)
            {
                // With ShoriType 1, a row with a non-blank hierarchy cell is shown. Otherwise it
                // is hidden when the name is blank or any of quantity, unit price or amount is
                // filled. A row that meets neither test keeps whatever visibility it already had.
                if (kakoInfo.ShoriType == 1)
                {
                    bool kaisoKomokuFlag = false;
                    for (int j = 0; j < spd_kaiso.ColumnCount; j++)
                    {
                        // Hierarchy columns are found by header text, which setExcelToSpread set
                        // from LOGICAL_NAME. A column titled differently is never examined.
                        if (spd_kaiso.Columns[j].Header == Resource.Display.TXT_KAISO)
                        {
                            if (spd_kaiso.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spd_kaiso.Cells[i, j].Value.ToString()))
                            {
                                spread.Rows[i].IsVisible = true;
                                spd_kaiso.Rows[i].IsVisible = true; 
                                kaisoKomokuFlag = true;
                                // One non-blank hierarchy cell is enough to show the row, so the
                                // scan stops there.
                                break;
                            }

                        }
                    }
                    if (!kaisoKomokuFlag)
                    {
                        for (int j = 0; j < spread.ColumnCount; j++)
                        {
                            // Each condition below can hide the row on its own. For example, a row
                            // with a name and an amount but a blank hierarchy cell is hidden
                            // because of the amount.
                            if (spread.Columns[j].Header == Resource.Display.TXT_NAME)
                            {
                                if (spread.Cells[i, j].Value == null || string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_SURYO)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_TANKA)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                            else if (spread.Columns[j].Header == Resource.Display.TXT_KINGAKU)
                            {
                                if (spread.Cells[i, j].Value != null && !string.IsNullOrWhiteSpace(spread.Cells[i, j].Value.ToString()))
                                {
                                    spread.Rows[i].IsVisible = false;
                                    spd_kaiso.Rows[i].IsVisible = false;
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Every other processing type shows every row in both grids.
                    spread.Rows[i].IsVisible = true;
                    spd_kaiso.Rows[i].IsVisible = true;
                }
            }

        }

        //スプレッドシートからExcelシートへすべてのデータを戻す
        private void setSpreadToExcel(XlsxCreator excelCreator, KSpreadGrid spread, KSpreadGrid spd_kaiso, UdtExcelKakoInfo sentakuInfo)
        {
            // Writes to sheet 0, not to the first selected sheet that the other steps use.
            excelCreator.SheetNo = 0;

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //転記（階層）
            int i = 0;
            foreach (var item2 in sentakuInfo.SELECT_COLUMN_KAISO_LIST)
            {

                // The header is set again from the selection, so the grid columns keep matching
                // SELECT_COLUMN_LIST and SELECT_COLUMN_KAISO_LIST positions.
                spd_kaiso.Columns[i].Header = item2.LOGICAL_NAME;

                // j runs to RowCount inclusive, so one Excel row past the grid's last row is set
                // to "". Eight grid rows starting at START_ROW 3 fill rows 3 to 10 and blank row
                // 11.
                for (int j = 0; j <= spd_kaiso.RowCount; j++)
                {
                    string rangeval = item2.COLUMN_NAME.TrimEnd() + (j + sentakuInfo.START_ROW.Value);

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    if (spd_kaiso.RowCount - 1 < j)
                    {
                        excelCreator.Pos(setPos.X, setPos.Y).Value = "";
                    }
                    else
                    {
                        // A cell tip marks a formula cell. The formula text is written back with
                        // Func instead of the displayed value.
                        if (spd_kaiso.Cells[j, i].ShowCellTip == true)
                        {
                            string formula = (string)spd_kaiso.Cells[j, i].CellTipContent;
                            excelCreator.Pos(setPos.X, setPos.Y).Func(formula);
                        }
                        else
                        {
                            // Hierarchy values are written back as the grid's object values. The
                            // main grid below casts its values to string instead.
                            excelCreator.Pos(setPos.X, setPos.Y).Value = spd_kaiso.Cells[j, i].Value;
                        }

                    }

                }

                i++;
            }

            i = 0;
            foreach (var item1 in sentakuInfo.SELECT_COLUMN_LIST)
            {

                spread.Columns[i].Header = item1.LOGICAL_NAME;

                // Same mapping as the hierarchy loop above. Grid row j goes to Excel row START_ROW
                // + j, and the extra row j = RowCount is blanked.
                for (int j = 0; j <= spread.RowCount; j++)
                {
                    string rangeval = item1.COLUMN_NAME.TrimEnd() + (j + sentakuInfo.START_ROW.Value);

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    if (spread.RowCount - 1 < j)
                    {
                        excelCreator.Pos(setPos.X, setPos.Y).Value = "";
                    }
                    else
                    {
                        if (spread.Cells[j, i].ShowCellTip == true)
                        {
                            string formula = (string)spread.Cells[j, i].CellTipContent;
                            excelCreator.Pos(setPos.X, setPos.Y).Func(formula);
                        }
                        else
                        {
                            excelCreator.Pos(setPos.X, setPos.Y).Value = (string)spread.Cells[j, i].Value;
                        }
                    }
                }

                i++;
            }
        }

        /// <summary>
        /// Uses decimal.TryParse with the current culture and its default number style. Thousands
        /// separators are accepted, so "1,234" is numeric, while exponents like "1e3", empty text
        /// and null are not.
        /// </summary>
        private bool IsNumeric(string value)
        {
            if (value == null) return false;

            decimal outVal;

            return decimal.TryParse(value, out outVal);
        }

        /// <summary>
        /// 全角/半角スペースを削除
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKuhakumoji(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                // Unit price and amount are skipped by logical name, so their formatted numbers
                // are not rewritten as text.
                if (item.LOGICAL_NAME == Resource.Display.TXT_TANKA || item.LOGICAL_NAME == Resource.Display.TXT_KINGAKU) continue;

                // The loop bound maxData.Y + 1 is the last 1-based row, matching the row range
                // used by setExcelToSpread.
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    // Cells that are empty or contain only whitespace are left alone, so a cell
                    // holding just spaces keeps them.
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(setPos.X, setPos.Y).Str))
                    {
                        //カレントの値の取得
                        string tmp_value = excelCreator.Pos(setPos.X, setPos.Y).Str;

                        //半角スペースを除去する
                        string temp = tmp_value.Replace(STRING_HANKAKU_SPACE, "");

                        //全角スペースを除去する
                        string temp1 = temp.Replace(STRING_ZENKAKU_SPACE, "");

                        //タブを除去する
                        string temp2 = temp1.Replace(STRING_TAB, "");

                        //Excelのセルへセットする
                        excelCreator.Pos(setPos.X, setPos.Y).Value = temp2;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// 全角英数記号を半角へ変換
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editChangeZenkakuHenkan(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Covers every selected column, including price and amount. Text that double.TryParse
            // accepts is stored as a number, and any other text is narrowed with the Japanese
            // locale (1041). "１２３" does not parse, so it becomes the text "123" rather than a
            // number, and full-width katakana also turn half-width.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            double doubleValue;

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(setPos.X, setPos.Y).Str))
                    {
                        //カレントの値の取得
                        string tmp_value = excelCreator.Pos(setPos.X, setPos.Y).Str;

                        //数値型に変更できれば変更して終わり
                        if (double.TryParse(tmp_value, out doubleValue) )
                        {
                            excelCreator.Pos(setPos.X, setPos.Y).Value = doubleValue;
                        }
                        else
                        {
                            //半角へ一括変換する
                            string temp = Microsoft.VisualBasic.Strings.StrConv(tmp_value, Microsoft.VisualBasic.VbStrConv.Narrow, 1041);

                            //Excelのセルへセットする
                            excelCreator.Pos(setPos.X, setPos.Y).Value = temp;
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// コピー関数を値へ変換
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editCopyQuotation(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Replaces cells that hold only "〃" with a copy of the nearest non-blank cell above in
            // the same column. Rows are visited top to bottom, so a run of ditto cells resolves:
            // each one copies the cell above it, which was pasted earlier in the same pass.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            int i;

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int j = sentakuInfo.START_ROW.Value; j <= maxData.Y + 1; j++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + j;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    //同型コード指定が行われている場合
                    if (excelCreator.Pos(setPos.X, setPos.Y).Str == "〃" && j >= 1)
                    {
                        // i starts at the ditto cell's row, and the loop tests row i - 1. With the
                        // ditto at row 5, blank rows 4 and 3, and text in row 2, i stops at 3 and
                        // row 2 is copied.
                        i = setPos.Y;

                        //空白じゃないセルを探して位置を記憶する
                        while (i >= 1 && string.IsNullOrWhiteSpace(excelCreator.Pos(setPos.X, i - 1).Str))
                        {
                            i--;
                        }

                        if (i < 1)
                        {
                            // Nothing non-blank exists above, so the ditto mark is left in place.
                            continue;
                        }

                        //セルをコピー
                        excelCreator.Pos(setPos.X, i - 1).Copy();

                        //現在に同型コード指定のセルを記憶して貼付けする
                        excelCreator.Pos(setPos.X, setPos.Y).Paste();

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 不要行を削除する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKuhakugyo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Blank rows are removed first, then blank columns. Each pass measures the sheet's
            // extent again, so the column pass sees the shortened sheet.
            editDeleteKuhakuRow(excelCreator, sentakuInfo);
            editDeleteKuhakuColumn(excelCreator, sentakuInfo);

            return true;
        }

        /// <summary>
        /// 空白行削除処理
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKuhakuRow(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Scans from the last row up to START_ROW, so deleting a row never shifts rows that
            // are still to be visited. A row counts as blank only when every selected column's
            // formatted text is empty; a single space keeps the row.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            int i = maxData.Y + 1;

            while (i >= sentakuInfo.START_ROW.Value)
            {
                bool isDelete = true;

                foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    var value = excelCreator.Pos(setPos.X, setPos.Y).FormattedString;

                    if (!string.IsNullOrEmpty(value))
                    {
                        isDelete = false;
                        break;
                    }
                }

                if (isDelete)
                {
                    // i is a 1-based Excel row, and RowDelete is given i - 1. The hierarchy entry
                    // at i - START_ROW is removed to match: with START_ROW 3, blank row 7 calls
                    // RowDelete(6) and removes kaisoInfo[4]. kaisoInfo needs an entry for every
                    // row scanned, or RemoveAt throws.
                    excelCreator.RowDelete(i - 1);

                    //階層設定
                    kaisoInfo.RemoveAt(i - sentakuInfo.START_ROW.Value);

                }
                i--;
            }

            return true;
        }

        /// <summary>
        /// 空白列削除処理
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKuhakuColumn(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // A selected column is listed for deletion when every row from START_ROW to the last
            // row has empty formatted text. Columns whose logical name is TXT_SIGN are never
            // deleted.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //削除する列のリストを作る
            List<string> deleteColumnList = new List<string>();

            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                if (item.LOGICAL_NAME == Resource.Display.TXT_SIGN) continue;
                bool isDelete = true; ;

                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    //全ての行に値がないとき列を削除する準備をする
                    var value = excelCreator.Pos(setPos.X, setPos.Y).FormattedString;

                    if (!string.IsNullOrEmpty(value))
                    {
                        isDelete = false; ;
                        break;
                    }
                }

                if (isDelete)
                {
                    // The stored COLUMN_NAME, trailing spaces included, is collected. deleteColumn
                    // trims it through Alphabet2Int.
                    deleteColumnList.Add(item.COLUMN_NAME);

                }
            }

            //列削除実行
            deleteColumn(excelCreator, sentakuInfo, deleteColumnList);

            return true;
        }

        /// <summary>
        /// 列削除処理本体
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        private void deleteColumn(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo, IEnumerable<string> deleteColumnList)
        {
            // Both lists are sorted by name length and then by name in descending order, which
            // puts the rightmost column first ("AB", then "Z", then "C"). Deleting from the right
            // leaves the positions of the columns still to be deleted unchanged.
            if (deleteColumnList.Any())
            {
                List<UdtExcelKakoColumnName> tmp_selectColumn = sentakuInfo.SELECT_COLUMN_LIST.OrderByDescending(x => x.COLUMN_NAME.Length).ThenByDescending(x => x.COLUMN_NAME).ToList();

                foreach (var item in deleteColumnList.OrderByDescending(x => x.Length).ThenByDescending(x => x))
                {
                    // The deleted position is compared with each selected column's position.
                    // Columns to its right get a new name from Int2Alphabet.
                    int intColumnName = Alphabet2Int(item);

                    excelCreator.ColumnDelete(intColumnName);

                    foreach (var item2 in tmp_selectColumn)
                    {
                        int intSelectColumn = Alphabet2Int(item2.COLUMN_NAME);

                        if (intSelectColumn > intColumnName)
                        {
                            item2.COLUMN_NAME = ExcelUtility.Int2Alphabet(intSelectColumn);
                        }
                        else if (intSelectColumn == intColumnName)
                        {
                            // The break right after Remove is required. Continuing a foreach over
                            // a list that has just been changed throws InvalidOperationException.
                            tmp_selectColumn.Remove(item2);
                            break;
                        }
                        else
                        {
                            // The list is ordered right to left, so once a column left of the
                            // deleted one is reached, no later entry can be affected.
                            break;
                        }
                    }
                }

                // The surviving entries are put back in the original selection order by matching
                // LOGICAL_NAME. If two entries share a logical name, both positions receive the
                // first match.
                List<UdtExcelKakoColumnName> outputSelectColumnList = new List<UdtExcelKakoColumnName>();

                foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
                {
                    var result = tmp_selectColumn.Where(x => x.LOGICAL_NAME == item.LOGICAL_NAME).FirstOrDefault();
                    if (result != null)
                    {

                        outputSelectColumnList.Add(result);
                    }
                }
                sentakuInfo.SELECT_COLUMN_LIST = outputSelectColumnList;
            }
        }

        /// <summary>
        /// アルファベットの数値変換
        /// </summary>
        /// <returns></returns>
        private int Alphabet2Int(string alphabet)
        {
            // Appending row 1 turns column letters into a full reference: "AB " becomes "AB1", and
            // the X of its point is returned.
            string temp = alphabet.TrimEnd() + 1;

            // アルファベットを座標に変換
            return ExcelUtility.Alphabet2Point(temp).X;
        }

        /// <summary>
        /// 関数を値へ変換処理
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        private bool editPasteValue(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Replaces every formula in the selected columns with its current value by reading
            // Value and writing it back.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した列について一つずつ処理
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    string formula = excelCreator.Pos(setPos.X, setPos.Y).FormulaString;

                    //式が入っていた場合は値だけを転記する
                    if (!string.IsNullOrWhiteSpace(formula))
                    {
                        //システムエラーのみ含まれるセルの場合はワーニング
                        if (IsErrorCellString(excelCreator.Pos(setPos.X, setPos.Y).Str))
                        {
                            // A formula whose displayed text is exactly an Excel error literal
                            // adds warning WX060_002. The HashSet keeps it to one entry however
                            // many cells match.
                            messageString.Add(Resource.Message.WX060_002);
                        }

                        var valeu = excelCreator.Pos(setPos.X, setPos.Y).Value;

                        //値をセットする
                        excelCreator.Pos(setPos.X, setPos.Y).Value = valeu;

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 改行を削除する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteKaigyo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Removes "\n" from cells in the selected columns other than unit price and amount.
            // "\r" is kept, so "a\r\nb" becomes "a\rb".
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            double doubleValue;

            //選択した各列について
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                if (item.LOGICAL_NAME == Resource.Display.TXT_TANKA || item.LOGICAL_NAME == Resource.Display.TXT_KINGAKU) continue;

                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    // Both the cell object and its text are checked before use. Text that is null
                    // leaves the cell untouched.
                    if (excelCreator.Pos(setPos.X, setPos.Y) != null)
                    {
                        string updateValue = excelCreator.Pos(setPos.X, setPos.Y).Str;
                        if (excelCreator.Pos(setPos.X, setPos.Y).Str != null)
                        {

                            //改行を除去する
                            string temp2 = updateValue.Replace("\n", "");

                            //Excelのセルへセットする
                            excelCreator.Pos(setPos.X, setPos.Y).Str = temp2;

                            // If the text parses as a number once line feeds are removed, it is
                            // stored as a number. "12\n3" becomes 123.
                            if (double.TryParse(temp2, out doubleValue))
                            {
                                excelCreator.Pos(setPos.X, setPos.Y).Value = doubleValue;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 名称変更　※何もなく戻っている
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editExcelDeleteName(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            return true;
        }

        /// <summary>
        /// システムエラーを削除する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDeleteErrorCell(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // A cell whose text is exactly one of the seven error literals is emptied. Any other
            // text, including text that merely contains an error literal, is kept.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    if (IsErrorCellString(excelCreator.Pos(setPos.X, setPos.Y).Str))
                    {
                        excelCreator.Pos(setPos.X, setPos.Y).Str = string.Empty;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 書式設定
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editExcelShosikiSettei(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Any cell whose displayed text differs from its raw text gets the general format and
            // stores the displayed text as its value. A raw "0.5" shown as "50%" therefore ends up
            // holding the text "50%".
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について全てのセルに以下の書式を設定
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    var cell = excelCreator.Pos(setPos.X, setPos.Y);

                    // Cells whose formatting changes nothing are skipped, so their type and format
                    // are left as they were.
                    if (cell.FormattedString != cell.Str)
                    {
                        string temp = cell.FormattedString;

                        cell.Attr.Format = EXCEL_FORMAT_HYOJUN;

                        cell.Value = temp;
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// 文字数制限
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editMojisuSeigen(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Scans from the bottom up. For a row whose name or spec text is longer than its
            // limit, one blank row is inserted directly below. The text itself is not moved into
            // the new row here.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            // Going upward means each inserted row lies below every row still to be checked, so no
            // row is visited twice.
            int i = maxData.Y + 1;

            //Excelの行の最大値から取得開始行分ウォッチ
            while (i >= sentakuInfo.START_ROW.Value)
            {
                //選択した列でウォッチ
                foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
                {
                    //名称・規格以外ならウォッチ抜ける
                    if (item.LOGICAL_NAME != Resource.Display.TXT_NAME && item.LOGICAL_NAME != Resource.Display.TXT_KIKAKU) continue;

                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    // Length counts UTF-16 characters of the displayed text, not bytes.
                    string sourceValue = excelCreator.Pos(setPos.X, setPos.Y).FormattedString;

                    //文字数制限対象であるか示すフラグ
                    bool isMojisuSeigen = false;

                    if (item.LOGICAL_NAME == Resource.Display.TXT_NAME)
                    {
                        // The KIKAKU branch below tests TEKIYO_MOJISU_KBN before comparing against
                        // it; a limit of 0 turns the check off, and a null limit passes this test
                        // but makes the length comparison false.
                        if (sentakuInfo.MEISHO_MOJISU_KBN != 0 || sentakuInfo.MEISHO_MOJISU_KBN is null)
                        {
                            if (sourceValue.Length > sentakuInfo.MEISHO_MOJISU_KBN)
                            {
                                isMojisuSeigen = true;
                            }
                        }
                    }
                    else if (item.LOGICAL_NAME == Resource.Display.TXT_KIKAKU)
                    {
                        if (sentakuInfo.TEKIYO_MOJISU_KBN != 0 || sentakuInfo.TEKIYO_MOJISU_KBN is null)
                        {
                            if (sourceValue.Length > sentakuInfo.TEKIYO_MOJISU_KBN)
                            {
                                isMojisuSeigen = true;
                            }
                        }
                    }


                    //受領したセルの下に文字数制限以下のセルを作成する
                    if (isMojisuSeigen)
                    {
                        //カレントと見ている行以下の行すべてを下に一行ずらす
                        excelCreator.RowInsert(i);

                        //階層設定の任意の場所に空の階層設定レコードを挿入する（これやらないとずれる）
                        kaisoInfo.Insert(i - sentakuInfo.START_ROW.Value + 1, new VmExcelKakoKaisoShitei { BaseLineNo = -1, KaisoNo = new ObservableCollection<int?> { null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null } });

                        // Only one row is inserted per source row, even when both the name and the
                        // spec are too long.
                        break;
                    }
                }

                i--;
            }

            return true;
        }


        /// <summary>
        /// 文字抽出
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editMojiChushutsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Moves non-numeric text out of the unit price and amount columns into the spec
            // column, joined with "・". Without a spec column the step returns true and changes
            // nothing.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //対象列名を取得する
            UdtExcelKakoColumnName kikakuName = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_KIKAKU).FirstOrDefault();

            if (kikakuName is null) return true;

            //規格のアルファベットのみ取得しておく
            string kikakuValue = kikakuName.COLUMN_NAME.TrimEnd();

            //数値系の列のみ取得しておく
            var mustNumericColumnList = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_TANKA || x.LOGICAL_NAME == Resource.Display.TXT_KINGAKU);

            //事前に警告するか示すフラグ
            bool isShowConfirmation = true;

            //事前に警告を出すか判定
            bool isShowConfirmationFlag = false;

            // The first pass only decides whether to ask the user. It stops at the first row where
            // a price or amount is non-numeric while the spec cell already holds a value.
            for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
            {
                //対象の規格セルの場所を特定しておく
                string kikakuRangeValue = kikakuValue + i;

                foreach (var item2 in mustNumericColumnList)
                {
                    //数値列ではない列のセルの場所を特定しておく
                    string unnumericRangeValue = item2.COLUMN_NAME.TrimEnd() + i;

                    // Cell takes an A1 string here, while the second pass uses Pos with a
                    // converted point. Both address the same cell.
                    object value = excelCreator.Cell(unnumericRangeValue).Value;

                    //一件でも数字じゃない記述がひとつでもあれば事前ワーニングを出す
                    if (value != null && !IsNumeric(value.ToString()) && !(excelCreator.Cell(kikakuRangeValue).Value is null))
                    {
                        isShowConfirmationFlag = true;
                        break;
                    }
                }

                if (isShowConfirmationFlag)
                {
                    break;
                }
            }

            if (isShowConfirmationFlag)
            {
                //事前に元データが破壊されるかもしれないと警告を出し、強行するか確認する
                System.Windows.MessageBoxResult serchResult =
                System.Windows.MessageBox.Show(
                    Resource.Message.QX060_001,
                    Resource.Display.TXT_MOJICHUSHUTSU,
                    System.Windows.MessageBoxButton.YesNoCancel,
                    System.Windows.MessageBoxImage.Question);

                // Cancel ends the step before anything is written, and it returns false.
                if (serchResult == System.Windows.MessageBoxResult.Cancel) return false;

                // No means only rows with an empty spec cell are changed. Yes, or no prompt at
                // all, changes every row that has non-numeric text.
                if (serchResult == System.Windows.MessageBoxResult.No)
                {
                    isShowConfirmation = false;
                }
                else
                {
                    isShowConfirmation = true;
                }
            }

            for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
            {
                //対象の規格セルの場所を特定しておく
                string kikakuRangeValue = kikakuValue + i;

                //文字列リストを初期化
                List<string> stringList = new List<string>();

                //数値列でウォッチ
                foreach (var item2 in mustNumericColumnList)
                {
                    //数値列ではない列のセルの場所を特定しておく
                    string unnumericRangeValue = item2.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(unnumericRangeValue);

                    //数値列の値を取っておく
                    object value = excelCreator.Pos(setPos.X, setPos.Y).Value;

                    //数値列に数字じゃない記述があったら
                    if (value != null && !IsNumeric(value.ToString()))
                    {
                        //規格列に何も記述がないか、事前ワーニングで強行ONの場合はこの処理をやる
                        if (excelCreator.Cell(kikakuRangeValue).Value is null || isShowConfirmation)
                        {
                            //規格列に文字列を詰める
                            stringList.Add(excelCreator.Pos(setPos.X, setPos.Y).Str);

                            //元データは削除しておく
                            excelCreator.Pos(setPos.X, setPos.Y).Value = string.Empty;
                        }
                    }
                }

                //リストに文字列が一つでもあるとき
                if (stringList.Any())
                {
                    //・区切りに変換してセットする
                    excelCreator.Cell(kikakuRangeValue).Value = string.Join(MOJI_CHUSHUTU_IDO_RENKETSU_SEPARATOR, stringList);
                }
            }

            return true;
        }

        /// <summary>
        /// 単価空白金額入力補完　金額/数量=単価
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editTankaKuhakuKingakuNyuryoku(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Fills a blank unit price from the amount when the quantity is exactly 1. The
            // variable kikakuName holds the amount column. Missing amount, price or quantity
            // columns end the step with true and no changes.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //金額列の情報を取得しておく
            UdtExcelKakoColumnName kikakuName = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_KINGAKU).FirstOrDefault();

            if (kikakuName is null) return true;

            UdtExcelKakoColumnName tankaName = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_TANKA).FirstOrDefault();

            if (tankaName is null) return true;

            UdtExcelKakoColumnName suryoName = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == Resource.Display.TXT_SURYO).FirstOrDefault();

            if (suryoName is null) return true;

            for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
            {
                //単価のセルの場所を特定しておく
                string tankaRangeValue = tankaName.COLUMN_NAME.TrimEnd() + i;

                Point tankaPos = ExcelUtility.Alphabet2Point(tankaRangeValue);

                var result = excelCreator.Pos(tankaPos.X, tankaPos.Y);

                //単価が空白の場合のみ処理に通す
                if (string.IsNullOrWhiteSpace(result.FormattedString))
                {

                    //金額の値を取っておく
                    string kingakuRangeValue = kikakuName.COLUMN_NAME.TrimEnd() + i;

                    Point kingakuPos = ExcelUtility.Alphabet2Point(kingakuRangeValue);

                    //数量の値を取っておく
                    string suryoRangeValue = suryoName.COLUMN_NAME.TrimEnd() + i;

                    Point suryoPos = ExcelUtility.Alphabet2Point(suryoRangeValue);

                    //金額があるときのみ処理に通す
                    if (!string.IsNullOrWhiteSpace(excelCreator.Pos(kingakuPos.X, kingakuPos.Y).Str))
                    {
                        double kingaku = excelCreator.Pos(kingakuPos.X, kingakuPos.Y).Double;

                        double suryo = excelCreator.Pos(suryoPos.X, suryoPos.Y).Double;

                        //数量が1に限る
                        if(suryo == 1)
                        {
                            result.Value = (kingaku / suryo);
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// 階層名称整形
        /// 無効機能
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editKaisoMeishoSeikei(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Adds a fixed notice to the warnings and leaves the sheet unchanged.
            messageString.Add("この機能は現在ご使用になれません。");
            return true;
        }


        /// <summary>
        /// 階層番号入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkKaisoShitei()
        {
            // The shape of each row is checked first, then the sequence across rows. The first
            // failing rule returns false.
            if (!IsKaisoShiteiEntryNormal()) return false;

            if (!IsKaosoShiteiKaisoConnectionNomal()) return false;

            return true;
        }

        /// <summary>
        /// Each row's level list must be non-null values followed only by nulls. [1, 2, null]
        /// passes, [1, null, 3] fails, and a row of all nulls passes.
        /// </summary>
        private bool IsKaisoShiteiEntryNormal()
        {
            foreach (VmExcelKakoKaisoShitei item in kaisoInfo)
            {
                // 立ち上がっていると判定されている場合はtrue
                bool isStandUp = false;

                foreach (var kaiso in item.KaisoNo)
                {
                    if (isStandUp)
                    {
                        // 立ち上がっていると判定されている場合
                        // 列情報がnull以外があればおかしい
                        if (!(kaiso is null))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // 立ち上がりの起点があるか
                        if (kaiso is null)
                        {
                            // 立ち上がっていると記録
                            isStandUp = true;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rows with no numbers are skipped and do not reset the comparison, so each numbered row
        /// is checked against the last numbered row. The sequence [1], [1, 1], [1, 2], [2] passes.
        /// </summary>
        private bool IsKaosoShiteiKaisoConnectionNomal()
        {
            List<int?> beforeKaiso = new List<int?>();

            foreach (VmExcelKakoKaisoShitei item in kaisoInfo)
            {
                List<int?> InputKaiso = item.KaisoNo.Where(x => !(x is null)).ToList();


                if (InputKaiso.Any())
                {
                    if (!IsKaisoNo(beforeKaiso, InputKaiso))
                    {
                        return false;
                    }
                    else
                    {
                        beforeKaiso = InputKaiso;
                    }
                }
            }



            return true;
        }

        /// <summary>
        /// Compares one row's levels with the previous numbered row's levels.
        /// </summary>
        private bool IsKaisoNo(List<int?> beforeKaiso, List<int?> inputKaiso)
        {
            int beforeKaisoCount = beforeKaiso.Count;

            int inputKaisoCount = inputKaiso.Count;

            // 入力階層が現在階層より1より多い場合はエラー
            // 例）現在 1（1個）、入力 1 2 3（3個）の場合
            // 例）現在 1 2（2個）、入力 1 2 3 4（4個）の場合
            if (beforeKaisoCount + 1 < inputKaisoCount)
            {
                // A row can go at most one level deeper. After [1], the entry [1, 1, 1] fails.
                return false;
            }

            int i;

            // 初めての場合
            if (beforeKaisoCount == 0)
            {
                // 最初の入力が1ではない場合はエラー
                if (!(inputKaiso[0] == 1))
                {
                    return false;
                }
            }
            // 現在の長さの配列が入力の配列より大きいか等しい場合
            else if (beforeKaisoCount >= inputKaisoCount)
            {
                // 末尾の値を除く比較
                for (i = 0; i < inputKaisoCount - 1; i++)
                {
                    // 一致しない場合はエラー
                    if (beforeKaiso[i] != inputKaiso[i])
                    {
                        return false;
                    }
                }

                int? inputKaisoMatsubi = inputKaiso[inputKaisoCount - 1];

                int? beforeKaisoMatsubi = beforeKaiso[inputKaisoCount - 1];

                // 入力の末尾の値が現在の同じ位置の値に1を加えた値でない場合
                if (inputKaisoMatsubi != (beforeKaisoMatsubi is null ? (int?)null : beforeKaisoMatsubi + 1))
                {
                    // 異常
                    return false;
                }
            }
            // 入力が現在より長い場合
            else
            {
                // For a deeper row, every earlier level must match and the new last level must be
                // 1. After [1, 2], [1, 2, 1] passes and [1, 2, 2] fails.
                for (i = 0; i < beforeKaisoCount; i++)
                {
                    // 一致しない場合はエラー
                    if (beforeKaiso[i] != inputKaiso[i])
                    {
                        return false;
                    }
                }

                // 入力の最後の値が1以外の場合はNG
                if (inputKaiso.Last() != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// シート結合
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editSheetKetsugo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // 選択しているシート（このシートを基準とする）の後ろにシートを追加する
            int index = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // ターゲットのシートは基準のシートの一個後ろに追加される
            int toIndex = index + 1;

            // まずはこのシート名がつけられるかを判定
            string sheetName = Resource.Display.TXT_EXCE_KAKO_SHEET_NAME;

            // The new sheet is a copy of sheet 0, inserted right after the first selected sheet.
            int i;

            // Each failed copy appends a counter to the name it already has, so names grow
            // cumulatively: "S", "S1", "S12", "S123". After 100 failures the error check below
            // ends the step.
            for (i = 0; i < 100; i++)
            {
                excelCreator.CopySheet(0, toIndex, sheetName);
                if (excelCreator.ErrorNo == JalvoRia.ExcelCreator.ErrorNo.ERROR_NOERR)
                {
                    // 上手く作れた場合はループを抜ける
                    break;
                }
                // この名前がつけられなかった場合は後ろに数値を追加して再度コピーを試行する
                sheetName = sheetName + (i + 1).ToString();
            }

            // シートのコピーに失敗した場合、処理を終了する
            if (excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.ERROR_NOERR)
            {
                // If no name was accepted, the step returns false and no sheet data has been
                // merged.
                return false;
            }

            // 二番目のシートから新規作成したシートを除くシートを処理する
            for (i = 1; i < excelCreator.SheetCount; i++)
            {
                // Every sheet from index 1 on, except the new one, is appended to the new sheet in
                // index order. Sheet 0, whose contents the new sheet already copied, is not
                // appended again.
                if (i == toIndex)
                {
                    continue;
                }
                // コピー処理(1行ずつ)
                copySheetData(excelCreator, i, toIndex);
            }

            return true;
        }

        /// <summary>
        /// コピー処理。新規作成したシートの最終行以下にコピー元のシートのデータを追加する
        /// </summary>
        /// <param name="excelCreator">モデル</param>
        /// <param name="fromSheetNo">コピー元のシート</param>
        /// <param name="toSheetNo">コピー先のシート</param>
        /// <returns>成功・失敗</returns>
        private bool copySheetData(XlsxCreator excelCreator, int fromSheetNo, int toSheetNo)
        {
            // コピー元のシートナンバーを設定
            excelCreator.SheetNo = fromSheetNo;

            // コピー元のシートの最大座標を取得
            Point maxData = getMaxData(excelCreator);

            // コピー先のシートナンバーを設定
            excelCreator.SheetNo = toSheetNo;

            // コピー先のシートの最大座標を取得
            Point maxData2 = getMaxData(excelCreator);

            // The target's extent is measured once, before copying, and each source row r goes to
            // r + maxData2.Y + 1. A target whose last row index is 9 receives source rows 0 to 4
            // at rows 10 to 14.
            for (int row = 0; row <= maxData.Y; row++)
            {
                // SheetNo is switched for every cell because Pos always addresses the current
                // sheet.
                for (int col = 0; col <= maxData.X; col++)
                {
                    // コピー元のシートナンバーを設定
                    excelCreator.SheetNo = fromSheetNo;

                    // コピー元のセルの情報を取得
                    JalvoRia.ExcelCreator.Xlsx.Cell cell = excelCreator.Pos(col, row);

                    // コピー元のセルの属性情報を取得
                    int attrNo = cell.AttrNo;

                    // 値を取得
                    object val = cell.Value;

                    // コピー先のシートナンバーを設定
                    excelCreator.SheetNo = toSheetNo;

                    // コピー先のセルの行の値はコピー元の値+コピー先の最大行+1をする
                    int newRow = row + maxData2.Y + 1;

                    // コピー元のセルに値があった場合
                    if (val != null)
                    {
                        // コピー先の値と属性情報をセット
                        excelCreator.Pos(col, newRow).Value2(val, attrNo);
                    }
                    else
                    {
                        // なかった場合空の文字列をセット
                        excelCreator.Pos(col, newRow).Str2(string.Empty, attrNo);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 重複文字列削除
        /// 要件から削除されている機能
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editDouitsuMojiSakujo(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            return true;
        }

        /// <summary>
        /// 名称切り分け
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editMeishoCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // The name column is split: its first word stays in the name, and the rest goes to the
            // spec column.
            return editCellBunkatsu(excelCreator, sentakuInfo, Resource.Display.TXT_MEISHO, Resource.Display.TXT_MEISHO, Resource.Display.TXT_KIKAKU);
        }

        /// <summary>
        /// 規格切り分け
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editKikakuCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // The spec column is split: its first word goes to the name, and the rest stays in the
            // spec column.
            return editCellBunkatsu(excelCreator, sentakuInfo, Resource.Display.TXT_KIKAKU, Resource.Display.TXT_MEISHO, Resource.Display.TXT_KIKAKU);
        }

        /// <summary>
        /// 最初のセルに含まれる空白を区切り条件とする切り分け
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editCellBunkatsu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo, string baseColumnName, string firstColumnName, string secondColumnName)
        {
            // The base, first and second columns must all be selected; if any is missing, the step
            // returns true with no changes. The user is asked at most once, at the first row where
            // both target cells already hold text and the base text splits into two or more parts.
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            // 選択した列のうち基準の列を抽出
            UdtExcelKakoColumnName baseColumnNameObj = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == baseColumnName).FirstOrDefault();

            if (baseColumnNameObj is null) return true;

            // 選択した列のうち名称を抽出
            UdtExcelKakoColumnName firstColumnNameObj = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == firstColumnName).FirstOrDefault();

            if (firstColumnNameObj is null) return true;

            // 選択した列のうち規格を抽出
            UdtExcelKakoColumnName secondColumnNameObj = sentakuInfo.SELECT_COLUMN_LIST.Where(x => x.LOGICAL_NAME == secondColumnName).FirstOrDefault();

            if (secondColumnNameObj is null) return true;

            //事前に上書きするか示すフラグ
            bool isShowConfirmation = true;

            //事前に警告を出すか判定
            for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
            {
                //対象の名前の場所を特定しておく
                string baseColumnNameSource = baseColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeBaseCellValue = excelCreator.Cell(baseColumnNameSource).Str;

                //対象の名前の場所を特定しておく
                string firstColumnNameSource = firstColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeFirstCellValue = excelCreator.Cell(firstColumnNameSource).Str;

                //対象の規格の場所を特定しておく
                string secondColumnNameSource = secondColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeSecondCellValue = excelCreator.Cell(secondColumnNameSource).Str;

                //切り分け後の要素が０以上あるか
                if (beforeFirstCellValue.Length > 0 && beforeSecondCellValue.Length > 0)
                {
                    //全角空白、半角空白で区切る
                    if (beforeBaseCellValue.Trim().Split(STRING_HANKAKU_SPACE[0], STRING_ZENKAKU_SPACE[0]).Count() >= 2)
                    {
                        //事前に元データが破壊されるかもしれないと警告を出し、強行するか確認する
                        System.Windows.MessageBoxResult serchResult2 =
                        System.Windows.MessageBox.Show(
                            Resource.Message.QX060_001,
                            Resource.Display.TXT_CELLBUNKATSU,
                            System.Windows.MessageBoxButton.YesNoCancel,
                            System.Windows.MessageBoxImage.Question);

                        // Cancel ends the step before any cell is changed, and it returns false.
                        if (serchResult2 == System.Windows.MessageBoxResult.Cancel) return false;

                        if (serchResult2 == System.Windows.MessageBoxResult.No)
                        {
                            isShowConfirmation = false;
                            break;
                        }
                        else
                        {
                            isShowConfirmation = true;
                            break;
                        }
                    }
                }
            }

            //セルの分割処理
            for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
            {
                //対象の名前の場所を特定しておく
                string baseColumnNameSource = baseColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeBaseCellValue = excelCreator.Cell(baseColumnNameSource).Str;

                //対象の名前の場所を特定しておく
                string firstColumnNameSource = firstColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeFirstCellValue = excelCreator.Cell(firstColumnNameSource).Str;

                //対象の規格の場所を特定しておく
                string secondColumnNameSource = secondColumnNameObj.COLUMN_NAME.TrimEnd() + i;

                var beforeSecondCellValue = excelCreator.Cell(secondColumnNameSource).Str;

                //全角空白、半角空白で区切る
                List<string> stringList = splitCellString(beforeBaseCellValue);

                // When the base text has no second part, the row is left unchanged.
                if (stringList[1].Length is 0)
                {
                    //処理終了
                    continue;
                }
                else
                {
                    //規格列に何も記述がないか、事前ワーニングで強行ONの場合はこの処理をやる
                    if (beforeFirstCellValue.Length <= 0 || beforeSecondCellValue.Length <= 0 || isShowConfirmation)
                    {
                        //切り分け後の最初の要素
                        excelCreator.Cell(firstColumnNameSource).Str = stringList[0];

                        //切り分け後の2つ目以降の要素
                        excelCreator.Cell(secondColumnNameSource).Str = stringList[1];
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 区切り方は指定したやつ
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private List<string> splitCellString(string input)
        {
            // Splits at the first space that follows a non-space character. Leading spaces stay in
            // the first part, and the second part has its leading spaces trimmed: "  ab cd"
            // becomes "  ab" and "cd".
            List<string> resultList = new List<string>();

            bool isZenkakuSource = true;

            int breakPosition = 0;

            for (int j = 0; j < input.Length; j++)
            {
                //空白なら
                if (input[j] == STRING_HANKAKU_SPACE[0] || input[j] == STRING_ZENKAKU_SPACE[0])
                {
                    // Spaces before the first non-space character are passed over, which is why a
                    // break can never fall at index 0.
                    if (isZenkakuSource is false)
                    {
                        breakPosition = j;
                        break;
                    }
                }
                else
                {
                    isZenkakuSource = false;
                }
            }

            // 区切り位置が初期値と変わらない場合は区切りなしで処理終了
            if (breakPosition is 0)
            {
                //切り分け後の最初の要素
                resultList.Add(input);
                //切り分け後の2つ目以降の要素
                resultList.Add(string.Empty);
            }
            else
            {
                //切り分け後の最初の要素
                resultList.Add(input.Substring(0, breakPosition));

                //切り分け後の2つ目以降の要素
                resultList.Add(input.Substring(breakPosition).TrimStart());

            }

            return resultList;


        }

        /// <summary>
        /// 名称最初の空白折り返し
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sentakuInfo"></param>
        /// <returns></returns>
        private bool editIchibanKuhakuOrikaesu(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // In every selected column, inserts Environment.NewLine after the longest run of
            // spaces. "AB  CD E" has its longest run end at index 3, so the break goes in at 4,
            // giving "AB  " + newline + "CD E".
            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            //選択した各列について全てのセルに以下の処理を行う
            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    Point setPos = ExcelUtility.Alphabet2Point(rangeval);

                    var cellStr = excelCreator.Pos(setPos.X, setPos.Y).Str;

                    // セルの文字列から、0より大きい最大の空白の長さのインデックスを取得
                    int whiteSpaceLastIndex = getWhiteSpaceLastIndex(cellStr);

                    // 0、つまり空白が無い場合は何もしない
                    if (whiteSpaceLastIndex != 0 && cellStr.Length > whiteSpaceLastIndex + 1)
                    {
                        // インデックスの長さの次に改行を挿入したセルの文字列を生成
                        var cellStrNl = cellStr.Insert(whiteSpaceLastIndex + 1, Environment.NewLine);

                        // 生成した文字列を元の所に入れる
                        excelCreator.Pos(setPos.X, setPos.Y).Value = cellStrNl;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// セルの文字から0より長い最大の空白を検索してその長さの最後のインデックスを返す
        /// </summary>
        /// <param name="input">入力文字列</param>
        /// <returns>0より長い最大の空白の長さを区切りを含まない形式のインデックス</returns>
        private int getWhiteSpaceLastIndex(string input)
        {
            // 空白の種類に関わらず、0より長い最大の空白の最後のインデックス
            int whiteSpaceLastIndex = 0;

            // 連続する空白を数えるための変数
            int whiteSpaceCountTmp = 0;

            // 連続する空白の最長の長さ
            int whiteSpaceLengthTmp = 0;

            // 入力した文字列の長さまでループ
            for (int i = 0; i < input.Length; i++)
            {

                // その構成が半角の場合
                if (input[i] == STRING_HANKAKU_SPACE[0])
                {
                    whiteSpaceCountTmp++;
                }
                // または、その構成が全角の場合
                else if (input[i] == STRING_ZENKAKU_SPACE[0])
                {
                    whiteSpaceCountTmp++;
                }
                // どちらでもない場合。空白以外
                else
                {
                    // 連続する空白の最長の長さの最後のインデックスを記録する
                    if (whiteSpaceCountTmp > whiteSpaceLengthTmp)
                    {
                        // The comparison is strict, so among runs of equal length the first one
                        // wins. In "A B C" both runs have length 1, and index 1 is returned.
                        whiteSpaceLengthTmp = whiteSpaceCountTmp;
                        whiteSpaceLastIndex = i - 1; // 区切りを含まない形式のインデックスにする
                    }
                    // 空白カウントを0にする
                    whiteSpaceCountTmp = 0;
                }
            }

            // 最後の文字が連続する空白だった場合
            if (whiteSpaceCountTmp > whiteSpaceLengthTmp)
            {
                // 区切りを含まない形式のインデックスにする
                whiteSpaceLastIndex = input.Length - 1;
            }

            // A longest run at the very end returns Length - 1, which editIchibanKuhakuOrikaesu
            // then skips through its length check.
            return whiteSpaceLastIndex;
        }


        #region 後続処理

        /// <summary>
        /// Only collects warnings and returns true on every path; no cell is changed.
        /// </summary>
        private bool ErrorCheck(XlsxCreator excelCreator, UdtExcelKakoInfo sentakuInfo)
        {
            // Quantity, unit price and amount must hold values that IsNumeric accepts.
            List<string> NumberList = new List<string>()
            {
                Resource.Display.TXT_SURYO,
                Resource.Display.TXT_TANKA,
                Resource.Display.TXT_KINGAKU
            };

            // Name, spec, unit and note are checked for length.
            List<string> StringList = new List<string>()
            {
                Resource.Display.TXT_NAME,
                Resource.Display.TXT_KIKAKU,
                Resource.Display.TXT_TANI,
                Resource.Display.TXT_BIKO
            };

            excelCreator.SheetNo = excelCreator.SheetNo2(sentakuInfo.SELECT_SHEET_LIST.First());

            // 使用範囲から最大の行と列を取得
            Point maxData = getMaxData(excelCreator);

            foreach (var item in sentakuInfo.SELECT_COLUMN_LIST)
            {
                for (int i = sentakuInfo.START_ROW.Value; i <= maxData.Y + 1; i++)
                {
                    string rangeval = item.COLUMN_NAME.TrimEnd() + i;

                    // A column's logical name can be in both lists only if the resource texts
                    // coincide. Otherwise each column goes through exactly one of the two checks
                    // below.
                    if (StringList.Contains(item.LOGICAL_NAME))
                    {
                        //文字列項目の文字数チェック

                        string col = excelCreator.Cell(rangeval).Str;
                        if (!string.IsNullOrEmpty(col))
                        {
                            // SYSTEM_STRING_MAX is a hard cap; the second test uses the spec limit
                            // for the spec column and the name limit for the unit and note columns,
                            // a limit of 0 skips it, and a null limit makes that comparison false.
                            if (col.Length > SYSTEM_STRING_MAX)
                            {
                                // The break stops scanning this column at its first problem, so
                                // each column adds a message at most once. The HashSet merges
                                // identical messages across columns.
                                messageString.Add(Resource.Message.WX060_005);
                                break;
                            }

                            var mojisuLimit = item.LOGICAL_NAME == Resource.Display.TXT_KIKAKU ? sentakuInfo.TEKIYO_MOJISU_KBN : sentakuInfo.MEISHO_MOJISU_KBN;
                            if (mojisuLimit != 0 && col.Length > mojisuLimit)
                            {
                                messageString.Add(Resource.Message.WX060_005);
                                break;
                            }
                        }
                    }

                    if (NumberList.Contains(item.LOGICAL_NAME))
                    {
                        //数量、単価、金額では数値型しかないか
                        object col = excelCreator.Cell(rangeval).Value;

                        //一件でも数字じゃない記述があればエラー
                        if (col != null && !IsNumeric(col.ToString()))
                        {
                            // Any non-null value that fails decimal parsing triggers the warning.
                            // "1,234" passes, while "lot" or "1e3" adds WX060_006.
                            messageString.Add(Resource.Message.WX060_006);
                            break;
                        }
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
