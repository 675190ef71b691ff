/*
 * Reads the sheets named by getTargetSheetList from the workbook at torikomiSetei.DIRECTORY_PATH
 * and turns each non-empty row into a DObjCp3ExcelFileWork appended to cp3FileWork. For each
 * column definition, a cell address is built from the column letters and the row number. The
 * trimmed text is stored through reflection into the property named by PhysicalName, parsed as
 * decimal for decimal? properties and byte-length checked otherwise. getExcelKaisoData also checks
 * that the level-code column moves in valid steps. Bad cells go into importErrorList and set
 * importResult to ERR_DATA_FORMAT without stopping the read, so both methods report every bad cell
 * in one pass.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region 関数

        /// <summary>
        /// Excel取込データ取得(CP3)
        /// </summary>
        /// <returns></returns>
        private bool getCP3ExcelData()
        {
            // A null sheet list ends the read at once with false; no message is shown here and the
            // workbook is never opened.
            var buknSheetList = this.getTargetSheetList();
            // 用品Sheet情報を取得

            if (buknSheetList == null)
            {
                return false;
            }

            var xlsxBook = new XlsxCreator();
            xlsxBook.Keyword = "YOUR_EXCEL_CREATOR_KEYWORD";

            // Excelシートを開く
            xlsxBook.OpenBook(this.torikomiSetei.DIRECTORY_PATH, string.Empty);
            //// ブックを開く

            if (xlsxBook.ErrorNo != ErrorNo.NoError)
            {
                // The open result is checked through ErrorNo rather than an exception; on failure
                // the user is warned and nothing is read.
                MessageBox.Show(
                    Message.ED040_003,
                    Display.DLG_OPEN_FILE_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return false;
            }

            // 取込項目
            var colList = makeTargetColumnList();

            // Sheets are read in list order and all append to the same cp3FileWork, so rows from
            // several sheets end up in one list.
            foreach (var sheetName in buknSheetList)
            {
                // シートNO取得
                int sheetNo = xlsxBook.SheetNo2(sheetName);

                if (sheetNo < 0)
                {
                    // A sheet name missing from the book aborts the whole import after closing the
                    // book; rows already appended from earlier sheets stay in cp3FileWork.
                    MessageBox.Show(
                        Message.ED040_004,
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);

                    xlsxBook.CloseBook(false);

                    return false;
                }

                xlsxBook.SheetNo = sheetNo;
                // The used extent of the selected sheet bounds the row loop below.
                System.Drawing.Point point = xlsxBook.GetMaxData(MaxEndPoint.Default);

                var rNo = 0;

                // Rows run from the configured first detail row up to point.Y + 1 inclusive; for
                // example, a start of 5 and point.Y of 9 read rows 5 through 10.
                for (var rowNo = selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value; rowNo <= point.Y + 1; rowNo++)
                {
                    DObjCp3ExcelFileWork fileWork = new DObjReuptakeExcelFileWork();
                    rNo = rowNo;
                    fileWork.GyoNo = rNo;

                    foreach (var col in colList)
                    {
                        // 対象セルアドレス取得
                        string str = col.ColumnName.TrimEnd() + rNo.ToString();
                        // The address is column letters plus the row, e.g. column "C" on row 12
                        // gives "C12", which Alphabet2Point converts into the coordinates Pos is
                        // called with.
                        System.Drawing.Point colpoint = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(str);

                        // 値取得
                        string val = xlsxBook.Pos(colpoint.X, colpoint.Y).Str.TrimEnd();

                        // 値がNullまたは空文字以外の場合取り込む
                        if (!string.IsNullOrEmpty(val))
                        {
                            // プロパティ取得
                            PropertyInfo prop = fileWork.GetType().GetProperty(col.PhysicalName);

                            // nullの場合(数値の場合)
                            if (prop.PropertyType.Equals(typeof(decimal?)))
                            {
                                // A value that does not parse leaves the property null and records
                                // ED000_012 against this row and column, and the loop goes on with
                                // the next column.
                                decimal temp;

                                // Decimalに変換できなかった場合はエラーメッセージの一覧に追加
                                if (!decimal.TryParse(val, out temp))
                                {
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = rNo,
                                        ItemName = col.LogicalName,
                                        ErrorMessage = Message.ED000_012
                                    });
                                    importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                else
                                {
                                    prop.SetValue(fileWork, temp);
                                }
                            }
                            else
                            {
                                // A result of -1 means the text is over the 1024-byte limit; the
                                // error is recorded but the value is still stored below.
                                int len = CommonUtility.CheckStrLenB(val, 1024);

                                // バイト数オーバーしてるかどうかチェックし、オーバーしてたらエラーメッセージ追加
                                if (len == -1)
                                {
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = rNo,
                                        ItemName = col.LogicalName,
                                        ErrorMessage = Message.ED000_021
                                    });
                                    importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                }

                                prop.SetValue(fileWork, val);
                            }
                        }
                    }

                    // 項目全部ヌルの場合は取り込まない
                    #region 項目全部ヌルの場合は取り込まない

                    string[] hanteiItem =
                    {
                        fileWork.Kaiso1,
                        fileWork.Kaiso2,
                        fileWork.Kaiso3,
                        fileWork.Kaiso4,
                        fileWork.Kaiso5,
                        fileWork.Kaiso6,
                        fileWork.Kaiso7,
                        fileWork.Kaiso8,
                        fileWork.Kaiso9,
                        fileWork.Kaiso10,
                        fileWork.MeishoUe,
                        fileWork.MeishoShita
                    };

                    // Any non-empty level or name cell for which judgeDeleteTarget returns true
                    // drops the whole row, before the all-empty check below is reached.
                    var deleteTargetFlg = false;

                    foreach (var str in hanteiItem.Where(x => !string.IsNullOrEmpty(x)))
                    {
                        if (judgeDeleteTarget(str))
                        {
                            deleteTargetFlg = true;
                            break;
                        }
                    }

                    if (!deleteTargetFlg)
                    {
                        // A row whose listed text cells are all empty and whose amounts are all
                        // null is treated as blank and skipped, so gaps inside the sheet add
                        // nothing.
                        if (string.IsNullOrEmpty(fileWork.Kaiso1) &&
                            string.IsNullOrEmpty(fileWork.Kaiso2) &&
                            string.IsNullOrEmpty(fileWork.Kaiso3) &&
                            string.IsNullOrEmpty(fileWork.Kaiso4) &&
                            string.IsNullOrEmpty(fileWork.Kaiso5) &&
                            string.IsNullOrEmpty(fileWork.Kaiso6) &&
                            string.IsNullOrEmpty(fileWork.Kaiso7) &&
                            string.IsNullOrEmpty(fileWork.Kaiso8) &&
                            string.IsNullOrEmpty(fileWork.Kaiso9) &&
                            string.IsNullOrEmpty(fileWork.Kaiso10) &&
                            string.IsNullOrEmpty(fileWork.Kaiso11) &&
                            string.IsNullOrEmpty(fileWork.Kaiso12) &&
                            string.IsNullOrEmpty(fileWork.Kaiso13) &&
                            string.IsNullOrEmpty(fileWork.Kaiso14) &&
                            string.IsNullOrEmpty(fileWork.Kaiso15) &&
                            (string.IsNullOrEmpty(fileWork.Kigo)) &&
                            ((string.IsNullOrEmpty(fileWork.Bui))) &&
                            ((string.IsNullOrEmpty(fileWork.MeishoUe))) &&
                            ((string.IsNullOrEmpty(fileWork.MeishoShita))) &&
                            ((string.IsNullOrEmpty(fileWork.KikakuUe))) &&
                            ((string.IsNullOrEmpty(fileWork.KikakuShita))) &&
                            (!fileWork.Suryo.HasValue) &&
                            (string.IsNullOrEmpty(fileWork.Tani)) &&
                            (!fileWork.Tanka.HasValue) &&
                            (!fileWork.Kingaku.HasValue) &&
                            ((string.IsNullOrEmpty(fileWork.BikoUe))) &&
                            ((string.IsNullOrEmpty(fileWork.BikoShita))))
                        {
                            continue;
                        }

                        // Rows are kept even when some of their cells produced errors, so
                        // cp3FileWork can hold partly filled rows while the method returns false.
                        cp3FileWork.Add(fileWork);
                    }
                    #endregion
                }
            }

            // The book is closed without saving before the result is judged, on every path that
            // reaches this point.
            xlsxBook.CloseBook(false);

            // importResult is only ever set to the error value here, so a failure on any cell or
            // sheet, or one left from an earlier call, makes the method return false.
            if (importResult == IMPORT_RESULT.SUCCESS)
        {
            return true;
        }

        return false;

    }

    /// <summary>
    /// Excelから取り込んだ内訳データ格納し、次へボタンを活性化させる
    /// </summary>
    /// <returns></returns>
    private bool getExcelKaisoData()
    {
        // Opening and sheet lookup match getCP3ExcelData, but the columns come from
        // makeTargetColumnListExcelKaiso and the level column is validated as rows are read.
        var buknSheetList = this.getTargetSheetList();
        // 用品Sheet情報を取得

        if (buknSheetList == null)
        {
            return false;
        }

        var xlsxBook = new XlsxCreator();
        xlsxBook.Keyword = "YOUR_EXCEL_CREATOR_KEYWORD";

        // Excelシートを開く
        xlsxBook.OpenBook(this.torikomiSetei.DIRECTORY_PATH, string.Empty);
        //// ブックを開く

        if (xlsxBook.ErrorNo != ErrorNo.NoError)
        {
            MessageBox.Show(
                Message.ED040_003,
                Display.DLG_OPEN_FILE_ERROR,
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
            return false;
        }

        // 取込項目
        var colList = makeTargetColumnListExcelKaiso();

        // The level tracking below is declared inside this loop, so each sheet's first row sets
        // its own minimum level.
        foreach (var sheetName in buknSheetList)
        {
            // シートNO取得
            int sheetNo = xlsxBook.SheetNo2(sheetName);

            if (sheetNo < 0)
            {
                MessageBox.Show(
                    Message.ED040_004,
                    Display.DLG_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                xlsxBook.CloseBook(false);

                return false;
            }

            xlsxBook.SheetNo = sheetNo;
            System.Drawing.Point point = xlsxBook.GetMaxData(MaxEndPoint.Default);

            var rNo = 0;

            // maxKaisoLevel holds the last accepted level code and stays -1 until a numeric level
            // has been read on this sheet; rejected codes leave it unchanged.
            var maxKaisoLevel = -1;

            // minKaisoLevel is taken only from the level cell of the sheet's first row (rowNo 0)
            // and is the shallowest level later rows may return to.
            var minKaisoLevel = -1;

            // isSyukei becomes true when a row's level cell is blank. If the next level row goes
            // one level deeper, it is reported as mixing summary and detail rows.
            var isSyukei = false;

            // rowNo counts from 0 and rNo is the sheet row, so with a first detail row of 5 and
            // point.Y of 9 the rows read are 5 through 14; rowNo 0 marks the first row for the
            // level checks.
            for (var rowNo = 0; rowNo < point.Y + 1; rowNo++)
            {

                DObjCp3ExcelFileWork fileWork = new DObjCp3ExcelFileWork();
                rNo = selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value + rowNo;
                fileWork.GyoNo = rNo;

                foreach (var col in colList)
                {
                    // 対象セルアドレス取得
                    string str = col.ColumnName.TrimEnd() + rNo.ToString();
                    System.Drawing.Point colpoint = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(str);

                    // 値取得
                    string val = xlsxBook.Pos(colpoint.X, colpoint.Y).Str.TrimEnd();

                    // 値がNullまたは空文字以外の場合取り込む
                    if (!string.IsNullOrEmpty(val))
                    {
                        // The level-code column is recognised by its logical name, the level
                        // caption followed by CD; its value is validated here and then also stored
                        // like any other column below.
                        if (col.LogicalName == Display.TXT_KAISO + "CD")
                        {
                            int intkaisoCD = 0;
                            // Once a previous level exists, a code is accepted if it is exactly
                            // one deeper or lies between minKaisoLevel and the previous level.
                            // With min 1 and previous 2, codes 1, 2 and 3 pass, 4 reports (2→4)
                            // and 0 reports (0←2).
                            if (maxKaisoLevel >= 0)
                            {
                                if (int.TryParse(val, out intkaisoCD))
                                {
                                    if (((maxKaisoLevel) < intkaisoCD && intkaisoCD == maxKaisoLevel + 1) || 
                                        (intkaisoCD <= maxKaisoLevel && intkaisoCD >= minKaisoLevel))
                                    {
                                        // A one-level-deeper code right after a row whose level
                                        // cell was blank is still accepted, but this message
                                        // reports summary and detail rows being mixed; for
                                        // instance levels 2, blank, 3 report (2→3).
                                        if ((isSyukei == true) && (intkaisoCD == maxKaisoLevel + 1))
                                        {
                                            importErrorList.Add(new VmImportErrorList()
                                            {
                                                RowNumber = rNo,
                                                ItemName = col.LogicalName,
                                                ErrorMessage = Message.ED040_009 + 
                                                               "（" + maxKaisoLevel.ToString() + "→" + intkaisoCD.ToString() + "）" +
                                                               "内訳階層に内訳と明細を混在することはできません。"
                                            });
                                            importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                        // Only accepted codes move maxKaisoLevel, so after a
                                        // rejected code the next row is still compared with the
                                        // last good level.
                                        maxKaisoLevel = intkaisoCD;
                                        isSyukei = false;
                                    }
                                    else
                                    {
                                        if (intkaisoCD > maxKaisoLevel)
                                        {
                                            importErrorList.Add(new VmImportErrorList()
                                            {
                                                RowNumber = rNo,
                                                ItemName = col.LogicalName,
                                                ErrorMessage = Message.ED040_009 +
                                                               "（" + maxKaisoLevel.ToString() + "→" + intkaisoCD.ToString() + "）"
                                            });
                                        }
                                        else
                                        {
                                            importErrorList.Add(new VmImportErrorList()
                                            {
                                                RowNumber = rNo,
                                                ItemName = col.LogicalName,
                                                ErrorMessage = Message.ED040_009 +
                                                               "（" + intkaisoCD.ToString() + "←" + maxKaisoLevel.ToString() + "）"
                                            });
                                        }
                                        importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                    }
                                }
                                else
                                {
                                    // A non-numeric code after a valid level reports ED040_009
                                    // followed by ED040_010 and leaves the tracked level as it
                                    // was.
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = rNo,
                                        ItemName = col.LogicalName,
                                        ErrorMessage = Message.ED040_009 + Message.ED040_010
                                    });
                                    importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                }

                            }
                            else
                            {
                                // With no previous numeric level, the first row must hold a
                                // non-negative integer, and its code becomes both minKaisoLevel
                                // and maxKaisoLevel. A negative first-row code is reported yet
                                // still stored, so later codes come back to this branch. On later
                                // rows a non-numeric code here is not reported.
                                if (int.TryParse(val, out intkaisoCD))
                                {
                                    if ((rowNo == 0) && (intkaisoCD < 0))
                                    {
                                        importErrorList.Add(new VmImportErrorList()
                                        {
                                            RowNumber = rNo,
                                            ItemName = col.LogicalName,
                                            ErrorMessage = Message.ED040_009
                                        });
                                        importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                    }
                                    // 先頭行の階層を最低値とする
                                    if (rowNo == 0)
                                    {
                                        minKaisoLevel = intkaisoCD;
                                    }
                                    maxKaisoLevel = intkaisoCD; 
                                }
                                else if(rowNo == 0)
                                {
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = rNo,
                                        ItemName = col.LogicalName,
                                        ErrorMessage = Message.ED040_009
                                    });
                                    importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                isSyukei = false;
                            }
                        }

                        // プロパティ取得
                        PropertyInfo prop = fileWork.GetType().GetProperty(col.PhysicalName);

                        // nullの場合(数値の場合)
                        if (prop.PropertyType.Equals(typeof(decimal?)))
                        {
                            // Same decimal handling as getCP3ExcelData: an unparsable amount
                            // leaves the property null and records ED000_012.
                            decimal temp;

                            //Decimalに変換できなかった場合はエラーメッセージの一覧に追加
                            if (!decimal.TryParse(val, out temp))
                            {
                                importErrorList.Add(new VmImportErrorList()
                                {
                                    RowNumber = rNo,
                                    ItemName = col.LogicalName,
                                    ErrorMessage = Message.ED000_012
                                });
                                importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                            }
                            else
                            {
                                prop.SetValue(fileWork, temp);
                            }
                        }
                        else
                        {
                            // -1 marks text over 1024 bytes; the error is recorded and the text is
                            // still stored.
                            int len = CommonUtility.CheckStrLenB(val, 1024);

                            //バイト数オーバーしてるかどうかチェックし、オーバーしてたらエラーメッセージ追加
                            if (len == -1)
                            {
                                importErrorList.Add(new VmImportErrorList()
                                {
                                    RowNumber = rNo,
                                    ItemName = col.LogicalName,
                                    ErrorMessage = Message.ED000_021
                                });
                                importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                            }
                            //備考は改行がLFだと(のちにプレビューで表示させる時にSpreadGridでそのままだと改行扱いされない)CRLFに変更
                            if (col.LogicalName == Display.TXT_BIKO_SHITA || 
                                col.LogicalName == Display.TXT_BIKO2 ||
                                col.LogicalName == Display.TXT_BIKO3)
                            {
                                // CRLF is first reduced to LF so the next step does not turn it
                                // into CR CR LF; "a\r\nb\nc" becomes "a\nb\nc" and then
                                // "a\r\nb\r\nc".
                                val = val.Replace("\r\n", "\n");
                                val = val.Replace("\n", "\r\n");
                            }

                            prop.SetValue(fileWork, val);
                        }

                    }
                    else
                    {
                        // A blank level cell is an error only before any numeric level has been
                        // read on this sheet, such as on the first data row. Either way it marks
                        // the row, so a deeper level on the next level row is reported as mixing.
                        if (col.LogicalName == Display.TXT_KAISO + "CD")
                        {
                            if (maxKaisoLevel < 0)
                            {
                                importErrorList.Add(new VmImportErrorList()
                                {
                                    RowNumber = rNo,
                                    ItemName = col.LogicalName,
                                    ErrorMessage = Message.ED040_009
                                });
                                importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                            }

                            isSyukei = true;

                        }
                    }

                }

                // 項目全部ヌルの場合は取り込まない
                #region 項目全部ヌルの場合は取り込まない

                if (
                     string.IsNullOrEmpty(fileWork.Kaiso1) &&
                     string.IsNullOrEmpty(fileWork.Kigo) &&
                     (string.IsNullOrEmpty(fileWork.Bui)) &&
                     (string.IsNullOrEmpty(fileWork.MeishoShita)) &&
                     (string.IsNullOrEmpty(fileWork.KikakuShita)) &&
                     (!fileWork.Suryo.HasValue) &&
                     (string.IsNullOrEmpty(fileWork.Tani)) &&
                     (!fileWork.Tanka.HasValue) &&
                     (!fileWork.Kingaku.HasValue) &&
                     (string.IsNullOrEmpty(fileWork.BikoShita)))
                {
                    // Blank rows are judged on fewer fields than in getCP3ExcelData. They are
                    // skipped only after the level checks have run, so a blank row with an empty
                    // level cell still sets isSyukei.
                    continue;
                }
            
            #endregion
            // As in getCP3ExcelData, rows with cell errors are still appended.
            cp3FileWork.Add(fileWork);
                }
            }

            // Closed without saving before the result is judged.
            xlsxBook.CloseBook(false);

            // True only if no cell on any sheet flagged importResult, which this method never
            // resets.
            if (importResult == IMPORT_RESULT.SUCCESS)
            {
                return true;
            }

            return false;

        }



        #endregion
    }
}
