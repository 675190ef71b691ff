/*
 * Runs the basic-cleanup dialog for an Excel import. OK_Click copies the checkbox choices into
 * KihonData on the UI thread, then editKakuCellShori does the work on a thread-pool task. That
 * task opens the downloaded workbook and copies the first selected sheet to a new sheet with a
 * numbered suffix. It walks the selected columns from the last row up to START_ROW, running the
 * chosen cell edits in a fixed order, and can then delete blank rows and empty columns. Last it
 * runs the parent window's byte-length helpers and records the new sheet's name in newSheetNm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_012_ExcelKihonEdit.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_012_ExcelKihonEdit : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Number format that editExcelShosikiSettei assigns to a cell before rewriting it with its
        /// displayed text.
        /// </summary>
        private readonly string EXCEL_FORMAT_HYOJUN = "G/標準";

        /// <summary>
        /// These three separators are collapsed in this order by editDeleteKuhakumoji.
        /// </summary>
        private readonly string STRING_HANKAKU_SPACE = " ";                 // 編集文字列：半角スペース
        private readonly string STRING_ZENKAKU_SPACE = "　";               // 編集文字列：全角スペース
        private readonly string STRING_TAB = "\t";                          // 編集文字列：タブ

        /// <summary>
        /// IsErrorCellString matches the cell text exactly and case-sensitively against these seven
        /// strings.
        /// </summary>
        private readonly string STRING_ERROR_NULL = "#NULL!";               // エラー文字列：#NULL!
        private readonly string STRING_ERROR_DIV = "#DIV/0!";               // エラー文字列：#DIV/0!
        private readonly string STRING_ERROR_VALUE = "#VALUE!";             // エラー文字列：#VALUE!
        private readonly string STRING_ERROR_REF = "#REF!";                 // エラー文字列：#REF!
        private readonly string STRING_ERROR_NAME = "#NAME?";               // エラー文字列：#NAME?
        private readonly string STRING_ERROR_NUM = "#NUM!";                 // エラー文字列：#NUM!
        private readonly string STRING_ERROR_NA = "#N/A";                   // エラー文字列：#N/A

        private List<List<String>> spreadData { get; set; }                 // 作業シートデータ

        /// <summary>
        /// OKボタンをクリックしたかどうか
        /// </summary>
        public bool isOkClick { get; set; }

        // 見つかった文字がある列
        private int kigoCol { get; set; }

        // 不具合があった際のメッセージが格納されているHashSet
        private HashSet<String> messageString { get; set; }

        /// <summary>
        /// Import settings: source workbook path, sheet list (its first entry is the sheet copied),
        /// selected column letters and first data row.
        /// </summary>
        private UdtExcelKakoInfo fileINF { get; set; }

        /// <summary>
        /// Set to the created sheet's name at the end of editKakuCellShori, so it holds a value
        /// only after OK processing has finished.
        /// </summary>
        public string newSheetNm { get; set; }

        /// <summary>
        /// Snapshot of the dialog controls, taken on the UI thread so the background task never
        /// reads the controls themselves.
        /// </summary>
        private KihonState KihonData { get; set; }
        /// <summary>
        /// Choices for the marker column, so the column that editCopyQuotation limits itself to can
        /// only be A to Z.
        /// </summary>
        private List<String> strl = new List<String>()
        {
            "A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"
        };

        /// <summary>
        /// Parent window; supplies the selected sheet, each sheet's operation state and the
        /// byte-length helpers used after the edits.
        /// </summary>
        private X060_011_ExcelKakoShoriNew Win { get; set; }

        /// <summary>
        /// ワークシート作成時判定フラグ
        /// </summary>
        public bool IsExecutedDeleteSpace
        {
            get { return _IsExecutedDeleteSpace; }
            set { _IsExecutedDeleteSpace = value; }
        }
        /// <summary>
        /// Set to true whenever editDeleteKuhakumoji runs, even when the cell text did not change.
        /// </summary>
        private bool _IsExecutedDeleteSpace = false;

        /// <summary>
        /// Zero-based column indexes compared with the X of Alphabet2Point results, so RENBAN is
        /// column A and MEISHO (5) is column F.
        /// </summary>
        private enum COL
        {
            RENBAN,         // 00
            TEI_KAKE,       // 01
            KOSU_SHUBETSU,  // 02
            BUGAKARI,       // 03
            KAISO,          // 04
            MEISHO,         // 05
            KIKAKU,         // 06
            SURYO,          // 07
            TANI,           // 08
            TANKA,          // 09
            KINGAKU,        // 10
            TEIKA,          // 11
            BIKO,           // 12
            BIKO2,          // 13
            BIKO3,          // 14
            KEISAN_KINGAKU, // 15
            SAGAKU,         // 16
            MEISHO_SU,      // 17
            KIKAKU_SU,      // 18
        };

        /// <summary>
        /// Values come from IsChecked, so they are nullable; every check compares with == true, so
        /// null counts as unchecked.
        /// </summary>
        private struct KihonState
        {
            public bool? cMojiRetsuBlankDelete_chk { get; set; }
            public bool? cZenHankakuHenko_chk { get; set; }
            public bool? cKigoReplace_chk { get; set; }
            public bool? cDelBlankLine_chk { get; set; }
            public bool? cSheetPaste_chk { get; set; }
            public bool? cCodeDel_chk { get; set; }
            public bool? cCellErrDel_chk { get; set; }
            public bool? cFormulaSettei_chk { get; set; }
            public String tShiteiMoji_str { get; set; }
            public bool? rZenRetsu_chk { get; set; }
            public bool? rShiteiRetsu_chk { get; set; }
            public String columnList_str { get; set; }
        }

        /// <summary>
        /// The column list is bound to A–Z with A preselected, so kigoCol has a valid letter even
        /// if the user never changes it.
        /// </summary>
        public X060_012_ExcelKihonEdit(UdtExcelKakoInfo savepath, X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            this.fileINF = savepath;
            this.columnList.ItemsSource = strl;
            this.columnList.SelectedIndex = 0;
            this.Win = win;
        }
        /// <summary>
        /// ウィンドウ内文章の設定
        /// </summary>
        public override void setWindowText()
        {
            // Fills the title, checkbox labels and buttons from the display resource strings.
            this.Title = Resource.Display.TXT_KIHONSEIKEI;
            this.cMojiRetsuBlankDelete.Content = Resource.Display.TXT_MOJIRETSU_KUHAKU_SAKUJO;
            this.cZenHankakuHenko.Content = Resource.Display.TXT_ZENKAKU_HANKAKU_HENKAN;
            this.cKigoReplace.Content = Resource.Display.TXT_QUOTATIONCHIKAN;
            this.cDelBlankLine.Content = Resource.Display.TXT_KUHAKUGYO_SAKUJO;
            this.cSheetPaste.Content = Resource.Display.TXT_ATAIHARITSUKE;
            this.cCodeDel.Content = Resource.Display.TXT_KAIGYOCODE_SAKUJO;
            this.cCellErrDel.Content = Resource.Display.TXT_ERRORCELL_SAKUJO;
            this.cFormulaSettei.Content = Resource.Display.TXT_SHOSIKISETTEI;
            this.lRetsuMove.Content = Resource.Display.TXT_SHITEI_MOJI;
            this.rZenRetsu.Content = Resource.Display.TXT_ZEN_RETSU;
            this.rShiteiRetsu.Content = Resource.Display.TXT_SHITEI_RETSU;
            this.OK.Content = Resource.Display.BTN_OK;
            this.Cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private void end_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting isOkClick, so the caller can tell a cancel from OK.
            this.Close();
        }

        private async void OK_Click(object sender, RoutedEventArgs e)
        {
            // Set before processing starts, so it stays true even if processing throws.
            isOkClick = true;

            try
            {
                // エラーメッセージ格納文字配列初期化
                this.messageString = new HashSet<String>();
                // Wait cursor and a disabled window keep the user from starting a second run while
                // the background task is working.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                this.IsEnabled = false;
                // Must run before the await: the edit methods read only KihonData, never the
                // controls.
                setKihonSeikeiState();

                await editKakuCellShori();
            }
            finally
            {
                // Runs whether processing succeeds or throws, so the cursor is restored and the
                // dialog always closes; an exception still propagates after this.
                Mouse.OverrideCursor = null;
                this.IsEnabled = true;
                this.Close();
            }
        }

        private void setKihonSeikeiState()
        {
            // Copies every option into a new struct and replaces KihonData in one assignment; it
            // must run on the UI thread because it reads controls.
            var kihonData = new KihonState();

            kihonData.cMojiRetsuBlankDelete_chk = this.cMojiRetsuBlankDelete.IsChecked;
            kihonData.cZenHankakuHenko_chk = this.cZenHankakuHenko.IsChecked;
            kihonData.cKigoReplace_chk = this.cKigoReplace.IsChecked;
            kihonData.cDelBlankLine_chk = this.cDelBlankLine.IsChecked;
            kihonData.cSheetPaste_chk = this.cSheetPaste.IsChecked;
            kihonData.cCodeDel_chk = this.cCodeDel.IsChecked;
            kihonData.cCellErrDel_chk = this.cCellErrDel.IsChecked;
            kihonData.cFormulaSettei_chk = this.cFormulaSettei.IsChecked;
            kihonData.tShiteiMoji_str = this.tShiteiMoji.Text;
            kihonData.rZenRetsu_chk = this.rZenRetsu.IsChecked;
            kihonData.rShiteiRetsu_chk = this.rShiteiRetsu.IsChecked;
            kihonData.columnList_str = this.columnList.Text;

            this.KihonData = kihonData;
        }

        /// <summary>
        /// 半角スペース、全角スペース、タブを順に詰め、前後の空白を除去
        /// </summary>
        /// <returns></returns>
        private bool editDeleteKuhakumoji(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            // A null cell string is treated as empty, so the splits below never receive null.
            string s = excelCreator.Pos(pos.X, pos.Y).Str ?? string.Empty;

            // Example: "a  b" split on a half-width space gives "a", "", "b"; the empty piece is
            // dropped, giving "a b".
            var str = editBeforeString(s, STRING_HANKAKU_SPACE);
            str = editBeforeString(str, STRING_ZENKAKU_SPACE);
            str = editBeforeString(str, STRING_TAB);

            // The cell is written only when the text changed; if the result is empty,
            // clearCellValue also removes the cell's formatting.
            if (s != str)
            {
                excelCreator.Pos(pos.X, pos.Y).Value = str;
                clearCellValue(excelCreator, pos, str);
            }

            // 作業シートの編集が行われたかのフラグ
            IsExecutedDeleteSpace = true;

            // Always returns true; the callers ignore the result.
            return true;
        }

        /// <summary>
        /// トリムして、編集した文字列を返却する
        /// </summary>
        /// <param name="strVal"></param>
        /// <returns></returns>
        private string editBeforeString(string strVal, string target)
        {
            // Example: "x  y " with target " " splits into "x", "", "y", ""; the empty pieces are
            // skipped, the others get the target appended to give "x y ", and Trim returns "x y".
            string returnStr = string.Empty;

            // 対象文字で分割
            string[] spStrs = strVal.Split(new string[] { target }, StringSplitOptions.None);

            // 文字列を連結させ、空の文字列は連結しない
            if (spStrs.Count() > 0)
            {
                foreach (string s in spStrs)
                {
                    if (s != "")
                    {
                        // A piece made only of other whitespace, such as a tab when splitting on
                        // spaces, is appended without re-adding the target.
                        if (String.IsNullOrWhiteSpace(s))
                        {
                            returnStr = returnStr + s;
                        }
                        else
                        {
                            returnStr = returnStr + s + target;
                        }
                    }
                }
            }
            else
            {
                returnStr = strVal;
            }

            // Trim removes the trailing target added after the last piece, along with any other
            // leading or trailing whitespace, including full-width spaces.
            return returnStr.Trim();
        }

        /// <summary>
        /// セルの全角を半角に変換する
        /// </summary>
        /// <returns></returns>
        private bool editChangeZenkakuHenkan(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            double num;

            var str = excelCreator.Pos(pos.X, pos.Y).Str;

            // Text that parses as a number is stored as a double, so "120" becomes the numeric
            // cell 120 instead of text.
            if (double.TryParse(str, out num))
            {
                excelCreator.Pos(pos.X, pos.Y).Value = num;
            }
            else
            {
                // StrConv with Narrow and locale 1041 (Japanese) turns full-width letters, digits
                // and kana into their half-width forms.
                var chgStr = Microsoft.VisualBasic.Strings.StrConv(str, Microsoft.VisualBasic.VbStrConv.Narrow, 1041);
                excelCreator.Pos(pos.X, pos.Y).Value = chgStr;
                clearCellValue(excelCreator, pos, chgStr);
            }

            return true;
        }

        /// <summary>
        /// セルが指定文字と一致する場合には
        /// その上にある空白・指定文字以外のセル内容を引き継ぐ
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool editCopyQuotation(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            var runFlag = true;

            // With the specified-column option, only the column chosen in columnList (kigoCol) is
            // processed; otherwise every selected column is.
            if (this.KihonData.rShiteiRetsu_chk == true && this.kigoCol != pos.X)
            {
                runFlag = false;
            }

            if (runFlag)
            {
                String tShiteiMojiStr = this.KihonData.tShiteiMoji_str;

                // The cell is compared after any earlier enabled edits have run on it, so it
                // matches the marker only if its cleaned text equals the marker exactly.
                if (excelCreator.Pos(pos.X, pos.Y).Str == tShiteiMojiStr)
                {
                    // Despite its name, col holds a zero-based row index, starting at the marker's
                    // row.
                    int col = pos.Y;
                    // This address is the cell just above the marker (row pos.Y as a 1-based
                    // number is index pos.Y - 1), so that cell is cleaned before the climb starts;
                    // a marker in the first row has none, and col > 0 skips it.
                    String posStr = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(pos.X + 1) + (col - 1 + 1).ToString();

                    // Rows above the marker have not been visited yet (the caller works
                    // bottom-up), so each cell passed on the way up is cleaned here before it is
                    // checked and copied.
                    System.Drawing.Point workPos = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(posStr);

                    if (col > 0 && this.KihonData.cMojiRetsuBlankDelete_chk == true)
                    {
                        editDeleteKuhakumoji(excelCreator, workPos);
                    }

                    if (col > 0 && this.KihonData.cZenHankakuHenko_chk == true)
                    {
                        editChangeZenkakuHenkan(excelCreator, workPos);
                    }

                    // Climbs past rows whose cell is blank or is another marker. Example: marker
                    // at row index 4, rows 3 and 2 blank, row 1 holding "abc": col goes 4→3→2 and
                    // stops, and row 1's cell is copied into row 4.
                    while (col > 0 && (string.IsNullOrWhiteSpace(excelCreator.Pos(pos.X, col - 1).Str) || excelCreator.Pos(pos.X, col - 1).Str == tShiteiMojiStr))
                    {
                        col = col - 1;
                        posStr = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(pos.X + 1) + (col - 1 + 1).ToString();

                        workPos = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(posStr);
                        if (col > 0 && this.KihonData.cMojiRetsuBlankDelete_chk == true)
                        {
                            editDeleteKuhakumoji(excelCreator, workPos);
                        }

                        if (col > 0 && this.KihonData.cZenHankakuHenko_chk == true)
                        {
                            editChangeZenkakuHenkan(excelCreator, workPos);
                        }
                    }

                    // When the climb reaches row 0 with nothing found, the marker cell is left as
                    // it is.
                    if (col > 0)
                    {
                        excelCreator.Pos(pos.X, col - 1).Copy();
                        excelCreator.Pos(pos.X, pos.Y).Paste();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 値貼り付けを行う。数式が設定されているセルの値を、値として設定し直す
        /// </summary>
        /// <returns></returns>
        private bool editPasteValue(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            // Only cells that hold a formula are changed; constant cells pass through untouched.
            var cellFormula = excelCreator.Pos(pos.X, pos.Y).FormulaString;
            if (!String.IsNullOrWhiteSpace(cellFormula))
            {
                // エラー文字列が表示されている場合はメッセージを追加する
                if (IsErrorCellString(excelCreator.Pos(pos.X, pos.Y).Str))
                {
                    // The message set is a HashSet, so this message is stored once however many
                    // error cells are found.
                    messageString.Add(Resource.Message.WX060_002);
                }

                // 値貼り付け
                object cvalue = excelCreator.Pos(pos.X, pos.Y).Value;
                excelCreator.Pos(pos.X, pos.Y).Value = cvalue;
                // Only a string result can be empty text; in that case the cell's formatting is
                // cleared as well.
                if (cvalue is string)
                {
                    clearCellValue(excelCreator, pos, cvalue);
                }
            }

            return true;
        }

        /// <summary>
        /// 引数の値がエラー文字と一致するかを判定する
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool IsErrorCellString(string input)
        {
            // A null input matches nothing in the list and returns false.
            List<string> errorStr = new List<string> { STRING_ERROR_NULL, STRING_ERROR_DIV, STRING_ERROR_VALUE, STRING_ERROR_REF, STRING_ERROR_NAME, STRING_ERROR_NUM, STRING_ERROR_NA,
                    };

            return errorStr.Contains(input);
        }

        /// <summary>
        /// セル内の改行コードを除去する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool editDeleteKaigyo(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            // Only "\n" is removed; a "\r" stays in the text.
            if (excelCreator.Pos(pos.X, pos.Y) != null)
            {
                double num;

                if (excelCreator.Pos(pos.X, pos.Y).Str != null)
                {
                    var str = excelCreator.Pos(pos.X, pos.Y).Str;
                    var replaceStr = str.Replace("\n", "");

                    excelCreator.Pos(pos.X, pos.Y).Str = replaceStr;
                    clearCellValue(excelCreator, pos, replaceStr);

                    // Example: "12\n3" becomes "123" and is then stored as the number 123.
                    if (double.TryParse(replaceStr, out num))
                    {
                        excelCreator.Pos(pos.X, pos.Y).Value = num;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// IsErrorCellStringで判定を行い、エラー文字の場合セルを空に置き換える
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool editDeleteErrorCell(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            // エラーの文字列だった場合にcellを空にする
            if (IsErrorCellString(excelCreator.Pos(pos.X, pos.Y).Str))
            {
                // Passing an empty string makes clearCellValue clear the value together with all
                // formatting.
                clearCellValue(excelCreator, pos, string.Empty);
            }

            return true;
        }

        /// <summary>
        /// 表示形式を標準化する。表示形式には"G/標準"を使用し、表示されている文字列を値として設定する。
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <returns></returns>
        private bool editExcelShosikiSettei(XlsxCreator excelCreator, System.Drawing.Point pos)
        {
            var cell = excelCreator.Pos(pos.X, pos.Y);
            // Cells whose displayed text already equals their stored text are left alone.
            if (cell.FormattedString != cell.Str)
            {
                // この方法では浮動小数点の数値はおかしくなってしまうので、ここで判定をいれる
                double before;
                double afteer;
                // Example: stored "0.5" shown as "0.50" parses to 0.5 both ways, so the cell keeps
                // its number and format; stored "0.5" shown as "50%" does not parse, so the cell
                // becomes the text "50%" in the standard format.
                if (double.TryParse(cell.Str, out before))
                {
                    if (double.TryParse(cell.FormattedString, out afteer))
                    {
                        if (before == afteer)
                        {
                            return true;
                        }
                    }
                }

                var str = cell.FormattedString;
                cell.Attr.Format = EXCEL_FORMAT_HYOJUN;
                cell.Value = str;
                clearCellValue(excelCreator, pos, str);
            }

            return true;
        }

        private async Task<bool> editKakuCellShori()
        {
            // 選択中のシートの操作状態
            string str = string.Empty;
            // These starting values are replaced inside the dispatcher call below.
            bool exists = this.Win.SheetOperatedState.ContainsKey(str);
            X060_011_ExcelKakoShoriNew.SHEET_STATE state = X060_011_ExcelKakoShoriNew.SHEET_STATE.NONE;

            // Reads the parent window's selected sheet and its recorded state through the
            // dispatcher and waits for the result; a sheet with no entry keeps state NONE.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                str = string.Empty;
                str = this.Win.takeInFileSheetList.SelectedItem as string ?? string.Empty;
                exists = this.Win.SheetOperatedState.ContainsKey(str);
                state = X060_011_ExcelKakoShoriNew.SHEET_STATE.NONE;
                if (exists)
                {
                    state = this.Win.SheetOperatedState[str];
                }
            })).Wait();

            // Everything below runs on a thread-pool task and uses only the KihonData snapshot,
            // fileINF and the parent window's helper methods.
            return await Task.Run(() =>
            {
                XlsxCreator excelCreator = new XlsxCreator();

                excelCreator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

                // First throws if no sheet is selected; this name is both the source sheet and the
                // base for the new sheet's name.
                String newSheetName = this.fileINF.SELECT_SHEET_LIST.First();
                int activeSheetNo = 0;

                // 実行する加工処理の一覧
                List<Object> proseslist = new List<Object>();

                // シート名の連番
                int hayasa = 1;
                // Suffix counter for the new sheet's name; hayasa starts at 1 only so the search
                // loop runs at least once.
                int shu = 0;

                // Maps each selected column letter to "no data seen yet"; Add throws if the same
                // column appears twice in the list.
                Dictionary<string, bool> dicColumn = new Dictionary<string, bool>();

                // The order of the Add calls below sets the order the edits run on each cell:
                // spaces, width, marker copy, paste value, newline removal, error removal, format.
                if (this.KihonData.cMojiRetsuBlankDelete_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editDeleteKuhakumoji));
                }

                if (this.KihonData.cZenHankakuHenko_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editChangeZenkakuHenkan));
                }

                if (this.KihonData.cKigoReplace_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editCopyQuotation));

                    // Converts the chosen letter to its zero-based column index by addressing row
                    // 1 of that column.
                    var pos = BRATEFEN.Utility.ExcelUtility.Alphabet2Point((this.KihonData.columnList_str) + "1");
                    this.kigoCol = pos.X;
                }

                foreach (UdtExcelKakoColumnName selectColName in fileINF.SELECT_COLUMN_LIST)
                {
                    dicColumn.Add(selectColName.COLUMN_NAME, true);
                }

                if (this.KihonData.cSheetPaste_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editPasteValue));
                }

                if (this.KihonData.cCodeDel_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editDeleteKaigyo));
                }

                if (this.KihonData.cCellErrDel_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editDeleteErrorCell));
                }

                if (this.KihonData.cFormulaSettei_chk == true)
                {
                    proseslist.Add(new Func<XlsxCreator, System.Drawing.Point, bool>(this.editExcelShosikiSettei));
                }

                excelCreator.OpenBook(this.fileINF.DOWNLOAD_FILE_PATH, "");

                // 加工対象シートの番号を取得
                activeSheetNo = excelCreator.SheetNo2(newSheetName);

                // シート名の加工
                newSheetName = (newSheetName.Length) > 29 ? newSheetName.Substring(0, 29) : newSheetName;

                // Tries "_1", "_2" and so on until SheetNo2 returns a value that is not above
                // zero; example: if "Data_1" exists, the new sheet becomes "Data_2".
                while (hayasa > 0)
                {
                    shu++;
                    hayasa = excelCreator.SheetNo2(newSheetName + "_" + shu.ToString());
                }

                newSheetName = newSheetName + "_" + shu.ToString();

                // The copy is appended after the last sheet, so its index is SheetCount - 1, and
                // all edits go to the copy while the source sheet stays as it was.
                excelCreator.CopySheet(activeSheetNo, excelCreator.SheetCount, newSheetName);
                activeSheetNo = excelCreator.SheetCount - 1;

                // 作成したシート内部を参照する
                excelCreator.SheetNo = activeSheetNo;

                var max = getMaxData(excelCreator);

                // max.Y is zero-based, so adding 1 gives the last used row as a 1-based number,
                // the form used in the addresses and START_ROW.
                int row = max.Y + 1;
                // Working from the bottom up means a row deleted here never shifts a row still to
                // be visited.
                while (row >= fileINF.START_ROW.Value)
                {
                    bool flagRenban = true;

                    foreach (UdtExcelKakoColumnName selectColName in fileINF.SELECT_COLUMN_LIST)
                    {
                        string posStr = string.Empty;
                        // Trailing spaces in the stored column name are dropped before the row
                        // number is appended, giving an address such as "C12".
                        posStr = selectColName.COLUMN_NAME.TrimEnd() + row;

                        System.Drawing.Point workPos = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(posStr);

                        var preStr1 = excelCreator.Pos(workPos.X, workPos.Y).FormattedString;
                        var preStr2 = excelCreator.Pos(workPos.X, workPos.Y).Str;

                        // Cells empty in both displayed and stored text skip every edit.
                        if (!(String.IsNullOrEmpty(preStr1) && String.IsNullOrEmpty(preStr2)))
                        {
                            // 選択された加工処理を順に実行する
                            foreach (dynamic process in proseslist)
                            {
                                process(excelCreator, workPos);
                            }
                        }

                        // Checked again after the edits, so a cell that the edits emptied counts
                        // as blank.
                        var str1 = excelCreator.Pos(workPos.X, workPos.Y).FormattedString;
                        var str2 = excelCreator.Pos(workPos.X, workPos.Y).Str;
                        if (!(String.IsNullOrEmpty(str1) && String.IsNullOrEmpty(str2)))
                        {
                            // When the sheet has the COLUMN_SPRECIFICATE flag, content in the
                            // RENBAN, MEISHO_SU, KIKAKU_SU, SAGAKU and KEISAN_KINGAKU columns does
                            // not stop a row from counting as blank.
                            var flagRenbanGroup = ((workPos.X == (int)COL.RENBAN || workPos.X == (int)COL.MEISHO_SU || workPos.X == (int)COL.KIKAKU_SU || workPos.X == (int)COL.SAGAKU || workPos.X == (int)COL.KEISAN_KINGAKU) && state.HasFlag(X060_011_ExcelKakoShoriNew.SHEET_STATE.COLUMN_SPRECIFICATE));
                            if (!flagRenbanGroup)
                            {
                                flagRenban = false;
                            }
                            // Any non-empty cell marks its column as having data, whether or not
                            // that column counts toward keeping the row.
                            dicColumn[selectColName.COLUMN_NAME] = false;
                        }
                    }

                    if (flagRenban)
                    {
                        if (this.KihonData.cDelBlankLine_chk == true)
                        {
                            // row is 1-based, and RowDelete takes a zero-based index.
                            excelCreator.RowDelete(row - 1);
                        }
                    }

                    row--;
                }

                if (this.KihonData.cDelBlankLine_chk == true)
                {
                    // Walks the selected columns backwards so that, when they are listed left to
                    // right, deleting one does not move the ones still pending.
                    foreach (var col in dicColumn.Reverse())
                    {
                        if (col.Value)
                        {
                            var pos = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(col.Key + "1");
                            excelCreator.ColumnDelete(pos.X);
                        }
                    }
                }

                // Passed by reference to chk_overbyte_flg, which receives them along with the
                // column to check.
                int kigo_max = 99999;
                int sou_max = 99999;

                // バイト数超過の判定
                bool flg_max1 = Win.chk_overbyte_flg(excelCreator, (int)COL.MEISHO_SU, activeSheetNo, ref kigo_max);
                bool flg_max2 = Win.chk_overbyte_flg(excelCreator, (int)COL.KIKAKU_SU, activeSheetNo, ref sou_max);
                // Recomputed because rows and columns may have been deleted above.
                max = getMaxData(excelCreator);
                for (int i = 0; i <= max.Y; i++)
                {
                    // Rows with index below 3 are skipped, so the first three rows never get the
                    // byte-length handling.
                    if (flg_max1 && i >= 3)
                    {
                        // 名称(OrderNo=005) 
                        var sval = excelCreator.Pos(5, i).Value;
                        // Byte length is measured in Shift_JIS, so "ABC" counts 3 and each
                        // full-width character counts 2; an empty cell counts 0.
                        double bval = (sval == null) ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(sval.ToString());
                        Win.bytefomulaset(excelCreator, i, 5, (int)COL.MEISHO_SU, sval, bval, kigo_max);
                    }
                    if (flg_max2 && i >= 3)
                    {
                        // 型番(OrderNo=006) 
                        var sval = excelCreator.Pos(6, i).Value;
                        double bval = (sval == null) ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(sval.ToString());
                        Win.bytefomulaset(excelCreator, i, 6, (int)COL.KIKAKU_SU, sval, bval, sou_max);
                    }
                }

                // The copy is still the active sheet, so this is the name made from the base and
                // the numbered suffix.
                this.newSheetNm = excelCreator.SheetName;
                excelCreator.CloseBook(true);

                // Always true; any failure inside the task propagates as an exception to OK_Click.
                return true;
            });
        }

        private System.Drawing.Point getMaxData(XlsxCreator excelCreator)
        {
            // Both ends are taken and the larger value on each axis is kept; example: data end
            // (3,10) and area end (5,8) give (5,10).
            var point = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.CellData);
            var point2 = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.CellData);

            return new System.Drawing.Point()
            {
                X = point.X > point2.X ? point.X : point2.X,
                Y = point.Y > point2.Y ? point.Y : point2.Y
            };
        }

        /// <summary>
        /// セルの値がstring.Emptyの場合のみ、CellClearMode.AllAttributeを指定して
        /// セルの装飾を含めて初期化する。
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="pos"></param>
        private void clearCellValue(XlsxCreator excelCreator, System.Drawing.Point pos, object value)
        {
            // A null value is not a string, so only an actual empty string clears the cell and its
            // formatting.
            if (value is string)
            {
                if (string.IsNullOrEmpty(value as string))
                {
                    excelCreator.Pos(pos.X, pos.Y).Clear(JalvoRia.ExcelCreator.CellClearMode.AllAttribute);
                }
            }
        }
    }
}
