/*
 * Reads rows from a spreadsheet or CSV file into the window's preview or import buffers.
 * getExcelData works in two modes. With flgImport false it labels the non-blank columns of the
 * first selected sheet and fills workForPreview. With flgImport true it maps the column letters
 * set in selectedExcelTorikomiSetei onto every selected sheet, checks each row and appends
 * converted objects to workForImport. Row positions follow the page and detail settings, so a
 * detail can span one or two spreadsheet rows and repeat page by page, while getCSVDataPreview
 * fills workForPreview from comma-separated text instead.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using WindowState = System.Windows.WindowState;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Returns true once every selected sheet has been read. It returns false after showing a
        /// message box in preview mode or setting importResult in import mode. workForPreview and
        /// workForImport are only appended to here, so rows added before a false return stay in
        /// them.
        /// </summary>
        private Boolean getExcelData(Boolean flgImport)
        {
            IList<String> sheetNames;
            // At least one sheet must be selected in takeInFileSheetList. This check shows its
            // message in both modes and returns before any book is opened.
            if (takeInFileSheetList.SelectedItems.Cast<String>().ToList().Count == 0)
            {
                MessageBox.Show(Resource.Message.EZ999_001, Resource.Display.DLG_SAVE_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return false;
            }
            // Filtering allSheetNames, rather than reading SelectedItems directly, keeps the
            // workbook's sheet order whatever order the user selected the sheets in.
            var allSheets = allSheetNames.Where((item) => takeInFileSheetList.SelectedItems.Cast<String>().ToList().Contains(item));
            if (flgImport)
            {
                sheetNames = allSheets.ToList();
            }
            else
            {
                // Preview only ever reads the first selected sheet.
                sheetNames = allSheets.Take(1).ToList();
            }

            XlsxCreator xlsxBook = new XlsxCreator();
            xlsxBook.Keyword = "EXCEL_CREATOR_KEYWORD_PLACEHOLDER";
            // Once the book is open, every later exit path closes it with CloseBook(false), as
            // each return below does.
            xlsxBook.OpenBook(torikomiSetei.DIRECTORY_PATH, String.Empty);
            // On an open failure, preview reports it to the user, while import records
            // ERR_FILE_OPEN in importResult for the caller to report.
            if (xlsxBook.ErrorNo != ErrorNo.NOERR)
            {
                if (!flgImport)
                {
                    MessageBox.Show(Resource.Message.ED040_003, Resource.Display.DLG_OPEN_FILE_ERROR, MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                }
                else
                {
                    importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
                }
                return false;
            }

            // In import mode each key is a setting property name and each value the column letter
            // the user set for it. In preview mode the key is the column index as text and the
            // value its letter. Each row's cells are read in the dictionary's enumeration order,
            // so positions in hyouItem follow the order of the Add calls.
            IDictionary<String, String> columnAndKigoDict = new Dictionary<String, String>();
            if (flgImport)
            {
                // GetPropertyName turns the lambda into the property's name, which the branches
                // further down compare with column.Key to pick a per-column reading rule.
                var RETSU_KIGO = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_KIGO), selectedExcelTorikomiSetei.RETSU_KIGO);
                columnAndKigoDict.Add(RETSU_KIGO);
                var RETSU_NM = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_NM), selectedExcelTorikomiSetei.RETSU_NM);
                columnAndKigoDict.Add(RETSU_NM);
                var RETSU_TEKIYO_1 = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_1), selectedExcelTorikomiSetei.RETSU_TEKIYO_1);
                columnAndKigoDict.Add(RETSU_TEKIYO_1);
                var RETSU_TEKIYO_2 = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_2), selectedExcelTorikomiSetei.RETSU_TEKIYO_2);
                columnAndKigoDict.Add(RETSU_TEKIYO_2);
                var RETSU_TEKIYO_3 = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_3), selectedExcelTorikomiSetei.RETSU_TEKIYO_3);
                columnAndKigoDict.Add(RETSU_TEKIYO_3);
                var RETSU_TANI = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TANI), selectedExcelTorikomiSetei.RETSU_TANI);
                columnAndKigoDict.Add(RETSU_TANI);
                var RETSU_SU = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_SU), selectedExcelTorikomiSetei.RETSU_SU);
                columnAndKigoDict.Add(RETSU_SU);
                var RETSU_TANKA = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TANKA), selectedExcelTorikomiSetei.RETSU_TANKA);
                columnAndKigoDict.Add(RETSU_TANKA);
                var RETSU_GAKU = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_GAKU), selectedExcelTorikomiSetei.RETSU_GAKU);
                columnAndKigoDict.Add(RETSU_GAKU);
                var RETSU_BIKO = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BIKO), selectedExcelTorikomiSetei.RETSU_BIKO);
                columnAndKigoDict.Add(RETSU_BIKO);
                var RETSU_MAKER = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_MAKER), selectedExcelTorikomiSetei.RETSU_MAKER);
                columnAndKigoDict.Add(RETSU_MAKER);
                var RETSU_TEIKA = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEIKA), selectedExcelTorikomiSetei.RETSU_TEIKA);
                columnAndKigoDict.Add(RETSU_TEIKA);
                // The entry added here carries RETSU_GYO_ZOKUSEI's name and letter, making
                // thirteen entries so far.
                var RETSU_HAISO_TANKA = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_GYO_ZOKUSEI), selectedExcelTorikomiSetei.RETSU_GYO_ZOKUSEI);
                columnAndKigoDict.Add(RETSU_HAISO_TANKA);
                // Two more columns exist only under the COMPASS基本料金 option, giving 15 entries
                // instead of 13. The padding added before checkErrorAtRow depends on this count.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS基本料金)
                {
                    var RETSU_BUI = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BUI), selectedExcelTorikomiSetei.RETSU_BUI);
                    columnAndKigoDict.Add(RETSU_BUI);
                    var RETSU_SEKISAN_BIKO = new KeyValuePair<String, String>(CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_SEKISAN_BIKO), selectedExcelTorikomiSetei.RETSU_SEKISAN_BIKO);
                    columnAndKigoDict.Add(RETSU_SEKISAN_BIKO);
                }
            }
            else
            {
                // Preview builds its column header from the first selected sheet. A negative sheet
                // number is treated as a missing sheet and ends the read after closing the book.
                var sheetNo = xlsxBook.SheetNo2(sheetNames.First());
                if (sheetNo >= 0)
                {
                    xlsxBook.SheetNo = sheetNo;
                }
                else
                {
                    MessageBox.Show(Resource.Message.ED040_004, Resource.Display.DLG_ERROR, MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    xlsxBook.CloseBook(false);
                    return false;
                }

                // GetMaxData gives the last used column and row. In EXCEL_KAKO mode the column
                // range is widened by KAISO_LEVEL_10, so columns past the used area still get a
                // header.
                Point truePEnd = xlsxBook.GetMaxData();
                if(mode == MODE.EXCEL_KAKO)
                {
                    truePEnd.X += KAISO_LEVEL_10;
                }
                // A column is kept only if some cell in it is non-blank after TrimEnd, except in
                // EXCEL_KAKO mode, where every column in range is kept. Example: with columns A
                // and C used and B empty, the dictionary gets "0"→A and "2"→C, and B is left out
                // of the preview.
                for (int x = 0; x <= truePEnd.X; x++)
                {
                    var addKigo = false;
                    if(mode == MODE.EXCEL_KAKO)
                    {
                        addKigo = true;
                    }
                    for (int y = 0; y <= truePEnd.Y; y++)
                    {
                        String str = xlsxBook.Pos(x, y).Str.TrimEnd();
                        if (!String.IsNullOrEmpty(str))
                        {
                            addKigo = true;
                            break;
                        }
                    }
                    if (addKigo)
                    {
                        // Column index x is labelled with Int2Alphabet(x + 1), so index 0 gets the
                        // first letter.
                        var keyValue = new KeyValuePair<String, String>(x.ToString(), ExcelUtility.Int2Alphabet(x + 1));
                        columnAndKigoDict.Add(keyValue);
                    }
                }
                // The first preview row is the list of kept column letters and acts as the grid's
                // header.
                workForPreview.Add(columnAndKigoDict.Values.ToList());
            }
            // meisaiNo runs on across all sheets and pages and also advances on skipped blank
            // rows. It therefore numbers row positions, not only the rows that get imported.
            int meisaiNo = 1;
            foreach (String sheetname in sheetNames)
            {
                #region シートの取得
                // Each sheet is looked up again by name. A missing sheet ends the whole read,
                // recording ERR_FILE_FORMAT in import mode.
                var sheetNo = xlsxBook.SheetNo2(sheetname);
                if (sheetNo < 0)
                {
                    if (!flgImport)
                    {
                        MessageBox.Show(Resource.Message.ED040_004, Resource.Display.DLG_ERROR, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                    }
                    xlsxBook.CloseBook(false);
                    return false;
                }
                xlsxBook.SheetNo = sheetNo;

                // rowNo is the row number used in a cell address such as "C7", and pEnd.Y + 1
                // serves as its upper bound.
                Point pEnd = xlsxBook.GetMaxData();
                Int32 rowNo = 0;
                Int32 startRowNo = 0;
                Int32 pagesogyosu = 1;
                Int32 currentPageSogyo;
                Int32 addRowNo;
                Int32 kakusuRow;
                // currentPageSogyo is the row count of one page, addRowNo the last in-page row of
                // the detail block, and kakusuRow the step between details. With paged details
                // off, or in any other mode, page size and last row both equal pEnd.Y + 1, so one
                // page spans the whole sheet.
                switch (mode)
                {
                    case MODE.NORMAL:
                    case MODE.KENCHIKU_SEKISAN:
                        if (selectedExcelTorikomiSetei.MEISAI_KEISHIKI_FLG == true && selectedExcelTorikomiSetei.MEISAI_KEISHIKI_FLG != null)
                        {
                            currentPageSogyo = (Int32)selectedExcelTorikomiSetei.PAGE_SOGYO_SU;
                            // Example: MEISAI_KAISHI_GYO 5 and MEISAI_SOGYO_SU 40 give addRowNo
                            // 44, the last detail row within each page.
                            addRowNo = (Int32)(selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO + selectedExcelTorikomiSetei.MEISAI_SOGYO_SU - 1);
                        }
                        else
                        {
                            currentPageSogyo = pEnd.Y + 1;
                            addRowNo = pEnd.Y + 1;
                        }
                        // Two-row details are read in steps of 2, each detail taking an upper row
                        // and the row beneath it.
                        if (selectedExcelTorikomiSetei.MEISAI_GYOSU_FLG == true && selectedExcelTorikomiSetei.MEISAI_GYOSU_FLG != null)
                        {
                            kakusuRow = 2;
                        }
                        else
                        {
                            kakusuRow = 1;
                        }
                        break;
                    default:
                        currentPageSogyo = pEnd.Y + 1;
                        addRowNo = pEnd.Y + 1;
                        kakusuRow = 1;
                        break;
                }

                // Each pass reads one page, and the page offset grows by currentPageSogyo per
                // pass. Example: with page size 50, start row 5, addRowNo 44 and step 2, page 1
                // reads rows 5, 7 … 43 and page 2 reads 55, 57 … 93. Reading continues until a
                // computed row passes pEnd.Y + 1.
                while (rowNo <= pEnd.Y + 1)
                {
                    if (!flgImport)
                    {
                        // Preview starts at PAGE_KAISHI_GYO, or at row 1 when that is null, while
                        // import starts at MEISAI_KAISHI_GYO. startRowNo is reset on every page.
                        startRowNo = (Int32)((selectedExcelTorikomiSetei.PAGE_KAISHI_GYO != null) ? selectedExcelTorikomiSetei.PAGE_KAISHI_GYO : 1);
                    }
                    else
                    {
                        // MEISAI_KAISHI_GYO is cast without a null check, so import requires it to
                        // be set.
                        startRowNo = (Int32)selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO;
                    }
                    for (; startRowNo <= addRowNo; startRowNo += kakusuRow)
                    {
                        rowNo = startRowNo + (currentPageSogyo) * (pagesogyosu - 1);
                        // Passing the last used row ends this page. Because rowNo keeps that
                        // value, the outer while loop ends as well.
                        if (rowNo > pEnd.Y + 1)
                        {
                            break;
                        }
                        IList<String> hyouItem = new List<String>();
                        foreach (var column in columnAndKigoDict)
                        {
                            // A column with no letter set yields an empty string, so every row has
                            // one item per dictionary entry.
                            if (!String.IsNullOrWhiteSpace(column.Value))
                            {
                                // The letter plus the row number forms an address such as "C7",
                                // which Alphabet2Point turns into the position read below. Reads
                                // at pos.Y + 1 take the cell one row lower.
                                String kigo = column.Value.TrimEnd() + rowNo.ToString();
                                Point pos = ExcelUtility.Alphabet2Point(kigo);
                                // In two-row mode, import columns read their upper and lower cells
                                // by type. In preview mode the keys are column indexes and match
                                // no property name, so only the final generic branches run.
                                String value = null;
                                //明細取込1行表示
                                if (selectedExcelTorikomiSetei.MEISAI_GYOSU_FLG == true && selectedExcelTorikomiSetei.MEISAI_GYOSU_FLG != null)
                                {
                                    // Name and remarks are built from both rows under a character
                                    // limit. The name limit comes from the property setting
                                    // MEISHO_MOJISU_KBN, or 32 when it is null. Remarks allow 40
                                    // under the COMPASS基本料金 option and 20 otherwise.
                                    if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_NM) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BIKO))
                                    {
                                        Int32 meishoMojiSu;
                                        //取込エクセルの名称の文字数は物件設定で設定された文字数を使う
                                        if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_NM))
                                        {
                                            if (vmBukenSetei.BukenSetei.MEISHO_MOJISU_KBN == null)
                                            {
                                                meishoMojiSu = 32;
                                            }
                                            else
                                            {
                                                meishoMojiSu = (Int32)vmBukenSetei.BukenSetei.MEISHO_MOJISU_KBN;
                                            }
                                        }
                                        //備考は20文字
                                        else
                                        {
                                            if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS基本料金)
                                            {
                                                //基本は40文字
                                                meishoMojiSu = 40;
                                            }
                                            else
                                            {
                                                meishoMojiSu = 20;
                                            }
                                        }

                                        var upStr =
                                            xlsxBook.Pos(pos.X, pos.Y)
                                                .Str.TrimEnd();
                                        var downStr =
                                            xlsxBook.Pos(pos.X, pos.Y + 1)
                                                .Str.TrimEnd();
                                        value = FileImportUtility.GetMeishoOrBiko(upStr, downStr, meishoMojiSu);
                                        if(column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BIKO))
                                        {
                                            // hyouItem[0] is the first column's value, the
                                            // RETSU_KIGO cell in import mode. When it is blank and
                                            // the result equals the lower cell's text, a leading
                                            // CRLF keeps the remark on the detail's second line.
                                            if (String.IsNullOrEmpty(hyouItem[0])
                                                && !String.IsNullOrEmpty(value)
                                                && value == downStr)
                                            {
                                                value = "\r\n" + value;
                                            }
                                        }
                                    }
                                    else if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_1) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_2) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_3))
                                    {

                                        var upTekiyo =
                                            xlsxBook.Pos(pos.X, pos.Y)
                                                .Str.TrimEnd();
                                        var downTektyo =
                                            xlsxBook.Pos(pos.X, pos.Y + 1)
                                                .Str.TrimEnd();
                                        // When both summary cells are filled, they are joined by
                                        // CRLF. With only the upper cell filled, a trailing CRLF
                                        // is added if getTekiyo leaves the text unchanged, keeping
                                        // it on the first line. With only the lower cell filled,
                                        // no break is added. When both are blank, value stays
                                        // null, which counts as empty in the blank-row test.
                                        if (!String.IsNullOrEmpty(upTekiyo) && !String.IsNullOrEmpty(downTektyo))
                                        {
                                            value = getTekiyo(upTekiyo) + "\r\n" + getTekiyo(downTektyo);
                                        }
                                        else if (!String.IsNullOrEmpty(upTekiyo))
                                        {
                                            value = getTekiyo(upTekiyo);
                                            if (value == upTekiyo)
                                            {
                                                value = getTekiyo(upTekiyo) + "\r\n";
                                            }
                                        }
                                        else if (!String.IsNullOrEmpty(downTektyo))
                                        {
                                            value = getTekiyo(downTektyo);
                                        }
                                    }
                                    else if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_SEKISAN_BIKO))
                                    {
                                        var upStr =
                                            xlsxBook.Pos(pos.X, pos.Y)
                                                .Str.TrimEnd();
                                        var downStr =
                                            xlsxBook.Pos(pos.X, pos.Y + 1)
                                                .Str.TrimEnd();
                                        // The estimate remark uses a fixed limit of 40 and the
                                        // same leading-CRLF rule as the remarks column.
                                        value = FileImportUtility.GetMeishoOrBiko(upStr, downStr, 40);
                                        if (String.IsNullOrEmpty(hyouItem[0])
                                                && !String.IsNullOrEmpty(value)
                                                && value == downStr)
                                        {
                                            value = "\r\n" + value;
                                        }
                                    }
                                    //ｐコード
                                    else if(column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BUI))
                                    {
                                        // RETSU_BUI is read from the lower cell only, whatever the
                                        // upper cell holds.
                                        value =
                                            xlsxBook.Pos(pos.X, pos.Y + 1)
                                                .Str.TrimEnd();
                                    }
                                    else
                                    {
                                        // Any other column takes the upper cell and falls back to
                                        // the lower one when the upper is blank, so a value may
                                        // sit on either row of the detail.
                                        value =
                                            xlsxBook.Pos(pos.X, pos.Y)
                                                .Str.TrimEnd();

                                        if (String.IsNullOrEmpty(value))
                                        {
                                            value = xlsxBook.Pos(pos.X, pos.Y + 1)
                                                .Str.TrimEnd();
                                        }
                                    }
                                }
                                else
                                {
                                    // In one-row mode the text comes only from the addressed cell.
                                    // It is passed as the second argument with null as the first,
                                    // and trimEndOutsideCrlf keeps one trailing line break instead
                                    // of trimming all of it.
                                    if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_NM) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_BIKO))
                                    {
                                        Int32 meishoMojiSu;
                                        //取込エクセルの名称の文字数は物件設定で設定された文字数を使う
                                        if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_NM))
                                        {
                                            if (vmBukenSetei.BukenSetei.MEISHO_MOJISU_KBN == null)
                                            {
                                                meishoMojiSu = 32;
                                            }
                                            else
                                            {
                                                meishoMojiSu = (Int32)vmBukenSetei.BukenSetei.MEISHO_MOJISU_KBN;
                                            }
                                        }
                                        //備考は20文字
                                        else
                                        {
                                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS基本料金)
                                            {
                                                //基本は40文字
                                                meishoMojiSu = 40;
                                            }
                                            else
                                            {
                                                meishoMojiSu = 20;
                                            }
                                        }
                                        
                                        var upStr =
                                            trimEndOutsideCrlf(xlsxBook.Pos(pos.X, pos.Y).Str);
                                        
                                        value = FileImportUtility.GetMeishoOrBiko(null, upStr, meishoMojiSu);
                                    }
                                    else if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_1) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_2) ||
                                        column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_TEKIYO_3))
                                    {

                                        var upTekiyo =
                                            trimEndOutsideCrlf(xlsxBook.Pos(pos.X, pos.Y).Str);
                                        value = getTekiyo(upTekiyo);
                                    }
                                    else if (column.Key == CommonUtility.GetPropertyName(() => selectedExcelTorikomiSetei.RETSU_SEKISAN_BIKO))
                                    {
                                        var upStr =
                                            trimEndOutsideCrlf(xlsxBook.Pos(pos.X, pos.Y).Str);
                                        value = FileImportUtility.GetMeishoOrBiko(null, upStr, 40);
                                    }
                                    else
                                    {
                                        // Remaining columns, and every column in preview mode,
                                        // take the cell text with trailing whitespace removed.
                                        value =
                                            xlsxBook.Pos(pos.X, pos.Y)
                                                .Str.TrimEnd();
                                    }
                                }
                                hyouItem.Add(value);
                            }
                            else
                            {
                                hyouItem.Add(String.Empty);
                            }
                        }
                        // notNullItem collects the items that are empty, plus a "0" at index 8,
                        // which in import mode is the RETSU_GAKU column. If that covers every
                        // item, the row is treated as blank: it is skipped, but meisaiNo still
                        // advances. Example: a row whose only content is an amount of 0 is
                        // dropped.
                        var notNullItem = hyouItem
                            .Select((x, index) => new { x, index })
                            .Where(item => String.IsNullOrEmpty(item.x) ||
                                           (item.index == 8 && item.x == "0"));
                        if (notNullItem.Count() == hyouItem.Count)
                        {
                            meisaiNo++;
                            continue;
                        }

                        if (flgImport)
                        {

                            // Without the option, the dictionary has two fewer columns. Two empty
                            // strings take the place of RETSU_BUI and RETSU_SEKISAN_BIKO, so the
                            // trailing fields land at the same positions either way.
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.COMPASS基本料金)
                            {
                                hyouItem.Add(String.Empty);
                                hyouItem.Add(String.Empty);
                            }
                            // After the column values come the sheet name, the spreadsheet row,
                            // the detail number and three empty strings. checkErrorAtRow and
                            // convertToDObj receive this whole list.
                            hyouItem.Add(xlsxBook.SheetName);
                            hyouItem.Add(rowNo.ToString());
                            hyouItem.Add(meisaiNo.ToString());
                            hyouItem.Add(String.Empty);
                            hyouItem.Add(String.Empty);
                            hyouItem.Add(String.Empty);
                            // On the first failing row the import stops and returns false, leaving
                            // workForImport partly filled.
                            if (!checkErrorAtRow(hyouItem))
                            {
                                xlsxBook.CloseBook(false);
                                return false;
                            }
                            workForImport.Add(convertToDObj(hyouItem));
                        }
                        else
                        {
                            // Preview rows hold only the column values, lining up with the header
                            // row of letters.
                            workForPreview.Add(hyouItem);
                        }

                        meisaiNo++;
                    }
                    // COMPASSV3 reads a single page pass. NORMAL and KENCHIKU_SEKISAN stop after
                    // one pass when paged details are explicitly false. A null flag instead leaves
                    // the loop to end when rows run out.
                    if(mode == MODE.COMPASSV3)
                    {
                        break;
                    }
                    if((mode == MODE.NORMAL || mode == MODE.KENCHIKU_SEKISAN) &&
                        selectedExcelTorikomiSetei.MEISAI_KEISHIKI_FLG == false)
                    {
                        break;
                    }
                    pagesogyosu++;
                }

                #endregion
            }
            // After all sheets are read, under the COMPASS基本料金 option in import mode, estimate
            // remarks on remark-only rows are merged into an earlier anchor row.
            if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS基本料金)
            {
                if (flgImport)
                {
                    //銘々の行に見積単価やメーカー定価がない場合、その前行の銘々行の事業所備考に繋ぐ
                    Int32 preRow = 0;
                    // preRow is the anchor. A row with empty summaries, name and unit, no quantity
                    // and no unit price becomes the anchor if its amount is non-zero. If it also
                    // lacks both list prices and has an estimate remark, that remark is appended
                    // to the anchor's and cleared, and preRow stays put. Any other row becomes the
                    // new anchor. Example: row 0 normal, rows 1 and 2 with only remarks "A" and
                    // "B" leave row 0's remark ending in A and B on separate lines.
                    for (int i = 0; i <= workForImport.Count - 1; i++)
                    {
                        if (String.IsNullOrEmpty(workForImport[i].Tekiyo1) &&
                            String.IsNullOrEmpty(workForImport[i].Tekiyo2) &&
                            String.IsNullOrEmpty(workForImport[i].Tekiyo3) &&
                            String.IsNullOrEmpty(workForImport[i].Meisho) &&
                            workForImport[i].Suryo is null &&
                            string.IsNullOrEmpty(workForImport[i].Tani))
                        {
                            if(workForImport[i].Tanka is null)
                            {
                                if(!(workForImport[i].Kingaku is null) && 
                                    workForImport[i].Kingaku != 0)
                                {
                                    preRow = i;
                                    continue;
                                }
                                if (workForImport[i].MakerTeika is null)
                                {
                                    if(workForImport[i].Teika is null)
                                    {
                                        // The preRow != i test keeps a remark-only first row from
                                        // joining itself. That row falls through and becomes the
                                        // anchor.
                                        if(!String.IsNullOrEmpty(workForImport[i].SekisanBiko) && preRow != i)
                                        {
                                            // Environment.NewLine separates the merged remarks,
                                            // and clearing the source row's remark keeps the text
                                            // from appearing twice.
                                            workForImport[preRow].SekisanBiko += Environment.NewLine + workForImport[i].SekisanBiko;
                                            workForImport[i].SekisanBiko = String.Empty;
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                        preRow = i;
                    }
                }
            }
            xlsxBook.CloseBook(false);
            return true;
        }

        /// <summary>
        /// Fills workForPreview from the file at torikomiSetei.DIRECTORY_PATH, read as
        /// comma-separated text in the 932 code page. It returns false on any read or parse
        /// failure, leaving the rows already read in workForPreview.
        /// </summary>
        private Boolean getCSVDataPreview()
        {
            try
            {
                using (TextFieldParser parser = new TextFieldParser(torikomiSetei.DIRECTORY_PATH, Encoding.GetEncoding(932)))
                {
                    parser.SetDelimiters(",");
                    // Spaces around fields are kept, so the preview shows the text as written in
                    // the file.
                    parser.TrimWhiteSpace = false;
                    var currentCount = 0;
                    while (!parser.EndOfData)
                    {
                        String[] row;
                        try
                        {
                            // ReadFields throws on a malformed line, and the method then stops and
                            // reports failure.
                            row = parser.ReadFields();
                        }
                        catch (Exception e)
                        {
                            return false;
                        }
                        var count = row.Count();
                        // The header of letters is built from the first line's field count only,
                        // and later lines keep their own field counts. Example: a first line with
                        // 3 fields gives the header A, B, C.
                        if (currentCount == 0)
                        {
                            IList<String> items = new List<String>();
                            for (int i = 0; i < count; i++)
                            {
                                items.Add(ExcelUtility.Int2Alphabet(i+1));
                            }
                            workForPreview.Add(items);
                        }
                        IList<String> item = new List<String>();
                        for (int i = 0; i < count; i++)
                        {
                            item.Add(row[i]);
                        }
                        workForPreview.Add(item);
                        currentCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デラックスの金額取込時に末尾の改行維持用
        /// 文字数取得でTrimEndしているが、末尾にCRLFが入った
        /// 場合に出力文字数を満たす場合に１つのみ改行を残す。
        /// ※改行２つ以上の場合改行を削る
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private String trimEndOutsideCrlf(String str)
        {
            // A null cell text is passed back unchanged for the caller to hand on.
            if(str is null)
            {
                return str;
            }
            String source = str;
            String target = str.TrimEnd();
            // EndsWith("\n") already covers a CRLF ending. Example: "abc\r\n\r\n" trims to "abc"
            // and gets one CRLF back, and "abc \n" becomes "abc\r\n". Text without a trailing
            // newline, such as "abc  ", only loses its spaces.
            if (source.EndsWith("\n") || source.EndsWith("\r\n"))
            {
                target = target + "\r\n";
            }
            return target;
        }
    }
}
