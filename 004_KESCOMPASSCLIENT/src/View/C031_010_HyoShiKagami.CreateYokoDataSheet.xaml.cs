/*
 * Fills the print workbook's side-note sheets and finalizes the workbook file, and also handles
 * this window's print, cancel and grid context-menu events. createYokoDataSheet and
 * createYokoDataSheetMode2 write side-note rows onto one sheet. copyYokoshoTemplate clones the
 * first side-note page sheet for each further entry in mstYoko and renumbers its formulas.
 * formatFile opens the workbook at excelForPrint and overwrites cross-sheet formulas with the
 * values they point at, using getDataSheetValue. All of these share one excelCreator whose current
 * sheet (SheetNo) they switch, so every write depends on SheetNo being set just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading.Tasks;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Microsoft.Win32;
using JalvoRia.ExcelCreator;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        #region メソッド
        /// <summary>
        /// 文字列型に変換
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private string CKara(object expression)
        {
            // A null input gives an empty string, so callers can print the result without a null
            // check; anything else yields its ToString text.
            if (expression == null) { return string.Empty; }
            return expression.ToString();
        }

        /// <summary>
        /// EXCELのデータ横シートを作成する
        /// </summary>
        private void createYokoDataSheet()
        {
            // With no side-note entries, nothing is written to the data sheet, but the footer
            // steps below still run on whichever sheet excelCreator already has selected.
            if (this.mstYoko.Count() >= 1)
            {
                // A result of -1 means the data sheet is absent from the workbook, and the method
                // then returns before the footer steps as well.
                var sheetNo = this.excelCreator.SheetNo2(Files.SHEET_YOKOSHO_DATA);
                if (sheetNo == -1)
                {
                    return;
                }

                this.excelCreator.SheetNo = sheetNo;
                // The whole used range is cleared so that rows or columns left from an earlier,
                // longer run cannot remain below or to the right of the new data.
                var maxPoint = this.excelCreator.GetMaxData(MaxEndPoint.Values);

                //シートに設定されている内容をクリアする
                this.excelCreator.Pos(CELL_A1.X,CELL_A1.Y,maxPoint.X,maxPoint.Y).Clear();

                //セル制御
                int col = 0;
                // Each mstYoko entry takes one row: column 0 holds the title, column 1 the page
                // number, and columns from 2 onward hold the details. For example, two details
                // fill columns 2 to 9.
                int row = 0;

                //開始ページ取得
                if(!startPage.HasValue)  { startPage = 1; }
                // The defaulted value is stored back into the startPage field, so later readers of
                // startPage also see 1 rather than null.
                int pageCount = (int)startPage;

                foreach (var item in this.mstYoko)
                {
                    IEnumerable<UdtMstYokoDetail> selectedDetail = null;
                    //横書き注記
                    col = 0;
                    // When the flag is false, column 0 of this row is left blank, since the sheet
                    // was cleared above.
                    if (item.YOKOSHO_TITLE_PRT_FLG == true)
                    {
                        this.excelCreator.Pos(col, row).Str = item.YOKOSHO_TITLE; //タイトル
                    }
                    //ページ番号
                    col++;
                    // An empty value is still written here so the page column stays blank under
                    // this option. The counter keeps advancing either way.
                    if ( App.Current.OptionCode == ClientConstant.OPT_CODE.AXIAL) //充電設計の時、ページ番号を出力しない
                    {
                        this.excelCreator.Pos(col, row).Value = "";
                    }
                    else
                    {
                        this.excelCreator.Pos(col, row).Value = pageCount;
                    }
                    col++;

                    // Details from mstYokoDetailSelect are tried first, limited to DISP_NO no
                    // greater than DETAIL_LINE_COUNT. This matches the grid, where rows past that
                    // count are hidden.
                    if (this.mstYokoDetailSelect != null && this.mstYokoDetailSelect.Count() != 0)
                    {
                        var list = this.mstYokoDetailSelect;
                        selectedDetail = list.Where(item1 => item1.BUKEN_NO == item.BUKEN_NO &&
                                                         item1.PAGE_NO == item.PAGE_NO &&
                                                         item1.DISP_NO <= DETAIL_LINE_COUNT)
                                                      .OrderBy(item1 => item1.DISP_NO);
                    }
                    // If no selected details match this entry's BUKEN_NO and PAGE_NO, all stored
                    // details of that page are used instead, with no DISP_NO limit.
                    if (selectedDetail == null || selectedDetail.Count() == 0)
                    {
                        var list = this.mstYokoDetail;
                        selectedDetail = list.Where(item1 => item1.BUKEN_NO == item.BUKEN_NO &&
                                                    item1.PAGE_NO == item.PAGE_NO)
                                                    .OrderBy(item1 => item1.DISP_NO);
                    }

                    //横書き注記データ
                    foreach (var item2 in selectedDetail)
                    {
                        // Each detail takes four consecutive cells, and col is not reset between
                        // details, so they line up left to right on the one row.
                        this.excelCreator.Pos(col, row).Str = item2.KOMOKU_KIGO;  //No.
                        col++;
                        this.excelCreator.Pos(col, row).Str = item2.KOMOKU_NM; //注記・部位
                        col++;
                        this.excelCreator.Pos(col, row).Str = item2.SUB_KOMOKU_KIGO;  //条件
                        col++;
                        this.excelCreator.Pos(col, row).Str = item2.SUB_KOMOKU_NM; //条件(分類又見積書略名)
                        col++;
                    }
                    // The page number and the row advance together, so row n holds page startPage
                    // + n.
                    pageCount++;
                    row++;
                }
            }

            //EXCEL内下部の注釈を転送する
            if (this.mstPrintSetei.UCHI_FOOTER_LEFT_INJI_KBN == (int)CommonConstant.UCHI_INJI_KBN.USER_INPUT)
            {
                // Only the first footer position, checked in the order left, center, right, whose
                // setting is user input supplies the CE1 text. The others are ignored even if they
                // are also user input.
                this.excelCreator.Pos(CELL_CE1.X, CELL_CE1.Y).Str = this.mstPrintSetei.UCHI_FOOTER_LEFT_MONGON;
            }
            else if (this.mstPrintSetei.UCHI_FOOTER_CENTER_INJI_KBN == (int)CommonConstant.UCHI_INJI_KBN.USER_INPUT)
            {
                this.excelCreator.Pos(CELL_CE1.X, CELL_CE1.Y).Str = this.mstPrintSetei.UCHI_FOOTER_CENTER_MONGON;
            }
            else if (this.mstPrintSetei.UCHI_FOOTER_RIGHT_INJI_KBN == (int)CommonConstant.UCHI_INJI_KBN.USER_INPUT)
            {
                this.excelCreator.Pos(CELL_CE1.X, CELL_CE1.Y).Str = this.mstPrintSetei.UCHI_FOOTER_RIGHT_MONGON;
            }

            //No Footer Print For OPT_CODE.AXIAL and OPT_CODE.CALC
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.AXIAL)//充電設計
            {
                // Under this option, the footer cell is blanked after having possibly been filled
                // above, and the method returns.
                excelCreator.Pos(CELL_CE1.X, CELL_CE1.Y).Str = "";
                return;
            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.CALC)
            {
                // Under this option, the footer cell is blanked too. The method then ends just as
                // the AXIAL branch does.
                excelCreator.Pos(CELL_CE1.X, CELL_CE1.Y).Str = "";
            }
        }

        /// <summary>
        /// Excel内資料を作成する mode2
        /// </summary>
        private void createYokoDataSheetMode2()
        {
            // Mode 2 writes every condition detail directly onto the horizontal page-1 sheet,
            // paging it by copying template rows, rather than writing to a data sheet.
            if (this.mstUdtDatJokenDetail.Count() > 0)
            {
                var sheetNo = this.excelCreator.SheetNo2(Files.SHEET_YOKOSHO_1_YOKO);
                if (sheetNo == -1)
                {
                    return;
                }

                this.excelCreator.SheetNo = sheetNo;

                IEnumerable<UdtDatJokenDetail> selectedDetail = null;
                var list = this.mstUdtDatJokenDetail;
                // Details are printed in DISP_NO order. Row 0 holds the heading, row 1 is the
                // header row and detail rows start at row 2.
                selectedDetail = list.OrderBy(item => item.DISP_NO);

                //見出し
                this.excelCreator.Pos(0, 0).Value = this.mstUdtDatJoken.JOKEN_TITLE;

                //会社名をフッターに印字
                if ((this.mstUdtDatJoken.KAISHA_NM_OUTPUT_FLG == true))
                {
                    if ((this.mstPrintSetei != null))
                    {
                        var strKakiawaseShi = this.mstPrintSetei.UCHI_FOOTER_CENTER_MONGON;
                        // A fixed default text is used when the center footer text is null or
                        // empty. Trailing spaces are trimmed in both branches.
                        if (string.IsNullOrEmpty(strKakiawaseShi)) { strKakiawaseShi = "サ ン プ ル 商 会"; }
                        strKakiawaseShi = strKakiawaseShi.TrimEnd();
                        // In Excel header/footer codes, &14 sets the font size to 14 and &"name"
                        // selects the font, so the text prints in that font at size 14.
                        this.excelCreator.Footer(null, "&14&\"" + Display.FNT_MINCHO + "\"" + strKakiawaseShi, null);
                    }
                    else
                    {
                        var strKakiawaseShi = "サ ン プ ル 商 会";
                        strKakiawaseShi = strKakiawaseShi.TrimEnd();
                        this.excelCreator.Footer(null, "&14&\"" + Display.FNT_MINCHO + "\"" + strKakiawaseShi, null);
                    }
                }

                //セル制御
                int row = 0 + 2;
                // No numbers only the lines that have an item name. brcnt counts the lines used on
                // the current page, num is the page being filled, and firstpass suppresses a break
                // on the very first detail.
                int No = 1;
                int brcnt = 0;
                int num = 1;   //印字時のページ番号
                bool firstpass = true;

                //detailの印字
                foreach (var item in selectedDetail)
                {
                    int MaxPrtLine;
                    // The first page holds 15 detail lines, rows 2 to 16, and later pages hold 17.
                    // Row 17 of the template is the closing row that gets copied after each page.
                    if (num == 1)
                    {
                        MaxPrtLine = 15;
                    }
                    else
                    {
                        MaxPrtLine = 17;
                    }

                    //1ページの行数を超えたとき、または改ページ指定があるとき（最初の行を除く）改ページする
                    if ((brcnt > (MaxPrtLine - 1)) || ((item.PAGE_BREAK_FLG == true) && (firstpass == false)))
                    {
                        //ページの残り行を空行として送る
                        for (; brcnt <= (MaxPrtLine - 1); brcnt++)
                        {
                            // Blank lines are skipped until the page is full, so a forced break
                            // always leaves row at the same place. On page 1 it stops at row 17,
                            // whether 5 or 15 lines were used.
                            row++;
                        }

                        //見出し行を複写し、枠線を引く
                        this.excelCreator.RowCopy(1, row + 1);
                        // With row = 17, header row 1 is copied to row 18 and given a top border.
                        // Detail template row 2 is copied to rows 19 to 35 and cleared, and
                        // closing row 17 is copied to row 36.
                        this.excelCreator.Pos(0, row + 1, 7, row + 1).Attr.LineTop(BorderStyle.Thin, xlColor.Black1);
                        //明細行を複写してクリアする
                        for (var rcnt = 0; rcnt < 17; rcnt++)
                        {
                            this.excelCreator.RowCopy(2, row + rcnt + 1 + 1);
                            this.excelCreator.Pos(0, row + rcnt + 1 + 1, 7, row + rcnt + 1 + 1).Value = string.Empty;
                            this.excelCreator.Pos(1, row + rcnt + 1 + 1, 3, row + rcnt + 1 + 1).Attr.LineBottom(BorderStyle.None, xlColor.Black1);
                        }
                        //最後の行を複写
                        this.excelCreator.RowCopy(17, row + 17 + 1 + 1);

                        //改ページを設定
                        this.excelCreator.Pos(-1, row + 1).Break = true;
                        //印刷範囲を設定する
                        row = row + 2;
                        brcnt = 1;
                        // Now row is 19, the first detail row of the new page. brcnt is set to 1
                        // because this detail takes that line, and the print area is widened to
                        // row 35, the new page's last detail row.
                        this.excelCreator.PrintArea(0, 0, 7, row + 17 + 1 - 1);
                        num++;
                    }
                    else
                    {
                        brcnt++;
                    }

                    //細目項目名印字
                    this.excelCreator.Pos(2, row).Value = item.KOMOKU_NM;

                    //行番号を印字する
                    if (string.IsNullOrEmpty(item.KOMOKU_NM) == false)
                    {
                        // For example, names "A", "", "B" get numbers 1 and 2 on the first and
                        // third lines, while the middle line has no number and no bottom border.
                        this.excelCreator.Pos(1, row).Value = No.ToString();
                        this.excelCreator.Pos(1, row, 3, row).Attr.LineBottom(BorderStyle.Thin, xlColor.Black1);
                        No++;
                    }

                    //条件内容
                    this.excelCreator.Pos(5, row).Str = item.JOKEN_DETAIL_1;
                    this.excelCreator.Pos(6, row).Str = item.JOKEN_DETAIL_2;

                    //次の行
                    row++;
                    firstpass = false;
                }
            }
        }

        /// <summary>
        /// 横書シートをテンプレートからページ数分複写する
        /// </summary>
        private void copyYokoshoTemplate()
        {
            string yokoDocName;

            // The horizontal template is used only when yokoChohyoType is explicitly YOKO. A null
            // value falls back to the vertical template.
            if (this.yokoChohyoType.HasValue && this.yokoChohyoType == YOKO_CHOHYO_TYPE.YOKO)
            {
                yokoDocName = Files.SHEET_YOKOSHO_1_YOKO;
            }
            else
            {
                yokoDocName = Files.SHEET_YOKOSHO_1_TATE;
            }

            var templateSheetNo = this.excelCreator.SheetNo2(yokoDocName);
            if (templateSheetNo == -1)
            {
                return;
            }

            // The template is itself page 1, so count - 1 copies are made, each inserted right
            // after the previous one. With three entries, copies 2 and 3 go to template + 1 and
            // template + 2.
            for (var sheetNo = 1; sheetNo < this.mstYoko.Count(); sheetNo++)
            {
                var sheetName = yokoDocName;
                // Every "1" in the template name is replaced, so the page-1 name becomes the
                // page-n name, for example with n = 2.
                sheetName = sheetName.Replace("1", (sheetNo + 1).ToString());
                this.excelCreator.CopySheet(templateSheetNo, templateSheetNo + sheetNo, sheetName);

                this.excelCreator.SheetNo = templateSheetNo + sheetNo;
                var maxPoint = this.excelCreator.GetMaxData(MaxEndPoint.Values);
                for (var col = CELL_A1.X; col <= maxPoint.X; col++)
                {
                    for (var row = CELL_A1.Y; row <= maxPoint.Y; row++)
                    {
                        var cellFormula = this.excelCreator.Pos(col, row).FormulaString;
                        var isExecuteFlg = true;
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.CET)
                        {
                            // Under CET, formulas that reference the cover data sheet are left
                            // unchanged, so every copied page keeps pointing at the same cover
                            // data.
                            isExecuteFlg = !cellFormula.Contains(Files.SHEET_KAGAMI_DATA);
                        }
                        if (string.IsNullOrEmpty(cellFormula))
                        {
                            continue;
                        }
                        if (isExecuteFlg)
                        {
                            //シート番号を置き換える
                            cellFormula = this.replaceTemplateExpression(cellFormula, "1", (sheetNo + 1).ToString());
                            // A null result from replaceTemplateExpression leaves the copied
                            // formula as it was.
                            if (cellFormula != null)
                            {
                                this.excelCreator.Pos(col, row).Func(cellFormula);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取り出した結果、ファイルを作成します。
        /// </summary>
        private bool formatFile()
        {
            this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
            // When the workbook cannot be opened, an error is shown and false is returned before
            // the try block, without a CloseBook call.
            if (this.excelCreator.ErrorNo != ErrorNo.NoError)
            {
                MessageBox.Show(Message.EZ999_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            try
            {
                for (var sheetIndex = 0; sheetIndex < this.excelCreator.SheetCount; sheetIndex++)
                {
                    //データシートの場合、処理しない
                    var objSheetName = this.excelCreator.SheetName2(sheetIndex);
                    // Data sheets are skipped because they are the sources that the other sheets'
                    // formulas read, and they are handed to deleteDataSheet afterwards.
                    if (objSheetName.Equals(Files.SHEET_KAGAMI_DATA) || objSheetName.Equals(Files.SHEET_YOKOSHO_DATA))
                    {
                        continue;
                    }

                    string sheetName;
                    // Side-note sheets whose names end in 横 or 縦, including page copies, are
                    // mapped to the page-1 template name, so one LAST_CELL_DICTIONARY key covers
                    // every copy.
                    if (objSheetName.Length >= 3 && objSheetName.Substring(0, 3) == YOKOSHO)
                    {
                        if (objSheetName.Substring(objSheetName.Length - 1) == "横")
                        {
                            sheetName = Files.SHEET_YOKOSHO_1_YOKO;
                        }
                        else if (objSheetName.Substring(objSheetName.Length - 1) == "縦")
                        {
                            sheetName = Files.SHEET_YOKOSHO_1_TATE;
                        }
                        else
                        {
                            sheetName = objSheetName;
                        }
                    }
                    else
                    {
                        sheetName = objSheetName;
                    }

                    if (LAST_CELL_DICTIONARY.ContainsKey(sheetName))
                    {
                        this.excelCreator.SheetNo = sheetIndex;

                        // The scanned range starts as the sheet's used area. The option cases
                        // below replace it with fixed limits for certain cover sheets.
                        var endCell = this.excelCreator.GetMaxArea();
                        //[見積提出鏡紙関係]EXCEL作成範囲変更機能対応∵29行までのフォーマット分
                        switch (App.Current.OptionCode)
                        {
                            // Under CET, Y is set for every listed sheet, but X changes only for
                            // the named submission and in-house sheets.
                            case ClientConstant.OPT_CODE.CET: //CET向け41注記追加対応
                                //提出印紙　40行目(横書)追加
                                if (sheetName == Files.SHEET_KAGAMI_UCHIWAKE_TATE || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_24 || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_25 || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_26)
                                {
                                    //提出
                                    endCell.X = TEISHUTSU_MAXCELL_X_OPCD_6;
                                }
                                //社内印紙 39行目(横書)追加
                                else if (sheetName == Files.SHEET_KAGAMI_UCHIWAKE_YOKO)
                                {
                                    //社内
                                    endCell.X = SHANAI_MAXCELL_X_OPCD_6;
                                }
                                //行については共通
                                endCell.Y = TEISHUTSU_MAXCELL_Y_OPCD_6;
                                break;
                            case ClientConstant.OPT_CODE.UTITS: //内訳書
                                //提出印紙　40行目(横書)追加
                                if (sheetName == Files.SHEET_KAGAMI_UCHIWAKE_TATE || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_24 || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_25 || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_26)
                                {
                                    //提出
                                    endCell.X = TEISHUTSU_MAXCELL_X_OPCD_10;
                                    endCell.Y = TEISHUTSU_MAXCELL_Y_OPCD_10;
                                }
                                break;
                        }

                        for (var col = CELL_A1.X; col <= endCell.X; col++)
                        {
                            for (var row = CELL_A1.Y; row <= endCell.Y; row++)
                            {
                                //置換問題の関係で一区切りしなければならない
                                var cellFormula = this.excelCreator.Pos(col, row).FormulaString;
                                if (!string.IsNullOrEmpty(cellFormula))
                                {
                                    // getDataSheetValue resolves a formula that references another
                                    // sheet into that cell's text. It restores SheetNo to
                                    // sheetIndex, so the writes below land on this sheet. A null
                                    // result leaves the formula in place.
                                    var value = this.getDataSheetValue(sheetIndex, cellFormula);
                                    if (value != null)
                                    {
                                        // These three cover data cells are written as numbers when
                                        // they parse as decimal, so they stay numeric in Excel.
                                        // Other values are written as text.
                                        if (cellFormula.Contains(Files.SHEET_KAGAMI_DATA + "!" + ExcelUtility.Point2Alphabet(CELL_A57)) ||
                                            cellFormula.Contains(Files.SHEET_KAGAMI_DATA + "!" + ExcelUtility.Point2Alphabet(CELL_A58)) ||
                                            cellFormula.Contains(Files.SHEET_KAGAMI_DATA + "!" + ExcelUtility.Point2Alphabet(CELL_A59)))
                                        {
                                            decimal d;
                                            if (decimal.TryParse(value, out d))
                                            {
                                                this.excelCreator.Pos(col, row).Value = d;
                                            }
                                            else
                                            {
                                                this.excelCreator.Pos(col, row).Str = value;
                                            }
                                            continue;
                                        }
                                        this.excelCreator.Pos(col, row).Str = value;
                                    }
                                }
                            }
                        }
                    }
                }
                this.deleteDataSheet();
                // The first sheet is made active before the book is closed with true, which saves
                // it.
                this.excelCreator.ActiveSheet = 0;
                this.excelCreator.CloseBook(true);
            }
            catch
            {
                // Any exception during conversion, deletion or closing shows a generic error and
                // returns false.
                MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// データシートから値を取得する
        /// </summary>
        /// <param name="defaultSheetNo"></param>
        /// <param name="cellString"></param>
        /// <returns></returns>
        private string getDataSheetValue(int defaultSheetNo, string cellString)
        {
            // Only references of the form sheet!cell are resolved. For example, "SheetX!B3" reads
            // cell B3 of SheetX. Text without "!" gives null.
            if (!cellString.Contains("!")) { return null; }
            var sheetName = cellString;
            var startIndex = sheetName.IndexOf("!");

            sheetName = sheetName.Substring(0, startIndex);
            var sheetNo = this.excelCreator.SheetNo2(sheetName);
            if (sheetNo == -1)
            {
                // An unknown sheet name returns null before SheetNo is changed, so the caller's
                // sheet stays selected.
                return null;
            }
            this.excelCreator.SheetNo = sheetNo;

            cellString = cellString.Substring(startIndex + 1);
            var value = this.excelCreator.Cell(cellString).Str;

            // The caller's sheet is selected again because formatFile keeps writing through Pos,
            // which uses the current SheetNo.
            this.excelCreator.SheetNo = defaultSheetNo;
            return value;
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// 印刷イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 鏡横書を更新する
            this.btnUpdate_Click(sender, e);
        }

        /// <summary>
        /// Form_Load is awaited to completion before the update call starts, so the update never
        /// begins while loading is still running.
        /// </summary>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            // 表示中の横書明細を保存する明細へ書き戻す
            await this.Form_Load();
            // 鏡・横書・物件設定を更新する
            return await this.updateKagamiYokoshoAsync();
        }


        #endregion

        #region Web Service Connection

        private async Task<bool> updateAllTogetherKagamiYokoshoAsync(WsKagamiYokosho kagamiYokosho)
        {
            // 鏡・横書・横書明細・物件情報を一括で更新する
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this,
                ServiceConstant.C031_KAGAMI_YOKOSHO_WRITE_KAGAMI_YOKOSHO, kagamiYokosho);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the service returns a status that is not a member of the enum.
            // Any status other than _1 counts as success.
            return (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO), status)
                != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.C031_WRITE_KAGAMI_YOKOSHO_1;
        }
        /// <summary>
        /// 物件の設定内容を更新する
        /// </summary>
        private async Task<bool> updateBukenSeteiListAsync()
        {
            // 物件設定を更新する
            return await this.updateBukenSeteiAsync();
        }

        /// <summary>
        /// This is a thin wrapper that returns WriteBukenInf's result unchanged.
        /// </summary>
        private async Task<bool> updateProjectBukenAsync(UdtBukenInf bukenInf)
        {
            // 物件情報を更新する
            return await this.WriteBukenInf(bukenInf);
        }


        #endregion

        #region EVENT
        /// <summary>
        /// キャンセルイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // The flag is cleared just before Close is called.
            this.IsClosingFlg = false;
            this.Close();
        }


        /// <summary>
        /// 横書本文コピーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuCopy_Click(object sender, RoutedEventArgs e)
        {
            ((GcSpreadGrid)(this.yokoshoHonbun)).EditCommands.Copy.Execute(null);
        }

        /// <summary>
        /// 横書本文貼り付けイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuPaste_Click(object sender, RoutedEventArgs e)
        {
            ((GcSpreadGrid)(this.yokoshoHonbun)).EditCommands.Paste.Execute(null);
        }


        /// <summary>
        /// 横書本文行追加イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuAddRow_Click(object sender, RoutedEventArgs e)
        {
            // The selected cell is remembered before insertNewRow, so it can be selected again
            // after the renumbering below.
            int row = ((GcSpreadGrid)(this.yokoshoHonbun)).SelectedRanges[0].Row;
            int col = ((GcSpreadGrid)(this.yokoshoHonbun)).SelectedRanges[0].Column;
            this.insertNewRow();
            int maxCount = ((GcSpreadGrid)(this.yokoshoHonbun)).RowCount - DETAIL_LINE_COUNT;
            // All rows are renumbered, not only the new one. BUKEN_NO comes from mstKagami,
            // PAGE_NO from the title row selected in yokoshoTitle, and DISP_NO runs from 1 upward
            // in grid order.
            UdtMstYoko selectedData = ((GcSpreadGrid)(this.yokoshoTitle)).SelectedItem as UdtMstYoko;
            //各行の物件番号・ページ番号・表示順を再設定する
            for (int i = 0; i < ((GcSpreadGrid)(this.yokoshoHonbun)).RowCount; i++)
            {
                ((GcSpreadGrid)(this.yokoshoHonbun)).Cells[i, (int)YOKOSHO_HONBUN_COL.BUKEN_NO].Value = this.mstKagami.BUKEN_NO;
                ((GcSpreadGrid)(this.yokoshoHonbun)).Cells[i, (int)YOKOSHO_HONBUN_COL.PAGE_NO].Value = selectedData.PAGE_NO;
                ((GcSpreadGrid)(this.yokoshoHonbun)).Cells[i, (int)YOKOSHO_HONBUN_COL.DISP_NO].Value = i + 1;
                ((GcSpreadGrid)(this.yokoshoHonbun)).Cells[i, (int)YOKOSHO_HONBUN_COL.UPD_KBN].Value = DATA_UPD;
                // Rows past DETAIL_LINE_COUNT stay in the grid but are hidden. If that count were
                // 10, an 11th row would have DISP_NO 11 and be invisible.
                if (i + 1 > DETAIL_LINE_COUNT)
                {
                    ((GcSpreadGrid)(this.yokoshoHonbun)).Rows[i].IsVisible = false;
                }
                else
                {
                    ((GcSpreadGrid)(this.yokoshoHonbun)).Rows[i].IsVisible = true;
                }

            }
            //元の選択セルを選択
            ((GcSpreadGrid)(this.yokoshoHonbun)).Select(new CellRange(row, col, 1, 1), SelectionType.Add);
        }
        #endregion
    }
}
