/*
 * Reads the selected sheets of the import workbook, or the whole CSV file, row by row into work
 * objects. Each configured column letter is mapped to a property name, and the value is written
 * through reflection. Along the way it checks level-code order, the row-ID format, duplicate row
 * IDs, agreement with `gyoIdList`, decimal parsing and a 1024-byte text limit. Each problem is
 * added to the shared `importErrorList` and raises the shared `importResult`. Neither field is
 * reset here, so their state on entry carries into the true/false result. `getTargetSheetList`
 * supplies the sheets in workbook order, and `makeRowDeleteExplonatory` builds a tab-led, padded
 * description of a code, name and spec.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Model;
    using JalvoRia.ExcelCreator.Xlsx;
    using System.Collections.Generic;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using BRATEFEN.Utility;
    using System.Drawing;
    using K_ESCOMPASS_CLIENT_LIB;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using System.Text;
    using System.Data;
    using System.Reflection;
    using System.Windows.Controls;
    using SYMETEC_COMMON_LIB.Utility;
    using Microsoft.VisualBasic.FileIO;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using System.Collections;
    using IG_CLIENT_CUSTOM;

    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// リエクスト用EXCEL取込内容抽出
        /// </summary>
        /// <returns></returns>
        private bool getExcelReuptakeData()
        {
            // 選択リストのチェック
            IList<string> targetSheetList = getTargetSheetList();
            //シートが選ばれていない場合
            if (targetSheetList == null)
            {
                // getTargetSheetList has already shown the message when it returns null.
                return false;
            }

            // One workbook object serves every selected sheet and is closed on each exit path
            // after it has opened.
            XlsxCreator xcrKaisoAdd = new XlsxCreator();
            xcrKaisoAdd.Keyword = "YOUR_EXCELCREATOR_KEYWORD";
            // The file at `DIRECTORY_PATH` is opened directly. Success is judged only by `ErrorNo`
            // afterwards.
            xcrKaisoAdd.OpenBook(torikomiSetei.DIRECTORY_PATH, string.Empty);

            // If the workbook cannot be opened, nothing is read and the caller gets false.
            if (xcrKaisoAdd.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
            {
                MessageBox.Show(
                    Resource.Message.ED040_003,
                    Resource.Display.DLG_OPEN_FILE_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // 取込カラム名リスト取得
            IEnumerable<typeColumnName> columnNameList = makeTargetColumnListExcelReuptake();

            // Sheets are processed in the order `getTargetSheetList` returns them, which is
            // workbook order.
            foreach (string sheetNm in targetSheetList)
            {
                // シート番号取得
                int sheetNo = xcrKaisoAdd.SheetNo2(sheetNm);
                // A negative sheet number means the sheet name is not in the workbook. The book is
                // closed before returning so it is not left open.
                if (sheetNo < 0)
                {
                    MessageBox.Show(
                        Resource.Message.ED040_004,
                        Resource.Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    // Excelを閉じる
                    xcrKaisoAdd.CloseBook(false);

                    return false;
                }
                else
                {
                    // Setting the current sheet makes the later `GetMaxData` and `Pos` calls read
                    // this sheet.
                    xcrKaisoAdd.SheetNo = sheetNo;
                }

                // Only `point.Y` is used, as the loop's upper bound. For example, with a start row
                // of 5 and a `Y` of 9, rows 5 to 10 are read.
                System.Drawing.Point point = xcrKaisoAdd.GetMaxData();
                // Level tracking, the flag and the ID list are reset for each sheet, so the checks
                // never cross sheet boundaries.
                int rowNo = 0;

                // 階層重複チェック用
                int prevKaiso = -1;
                // This is taken only from a numeric level on the start row, and later levels may
                // not fall below it. If the start row has no numeric level, it stays -1 and sets
                // no lower bound.
                int firstKaiso = -1;
                // A list of pairs is used instead of a dictionary because repeated IDs must be
                // kept for the duplicate check, each with its own row number.
                List<KeyValuePair<string, int>> gyoIdDic = new List<KeyValuePair<string, int>>();
                // This is set by a blank level cell and read by the next non-blank level cell.
                bool isJuhukuNotAllowed = false;

                //行ループ開始
                for (int y = selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value; y <= (point.Y + 1); y++)
                {
                    // Each sheet row gets a fresh work object. `GyoNo` is the row number written
                    // into A1-style addresses such as "D5".
                    DObjReuptakeExcelFileWork row = new DObjReuptakeExcelFileWork();
                    rowNo = y;
                    row.GyoNo = rowNo;

                    //列方向へループ
                    foreach (typeColumnName itemNm in columnNameList)
                    {
                        //セルの行番号に変数yを加え、アルファベットポイントに変換する
                        string asd = itemNm.ColumnName.TrimEnd() + rowNo.ToString();
                        //セルの座標をアルファベットポイントに変換する
                        System.Drawing.Point position = ExcelUtility.Alphabet2Point(asd);
                        //シート名、行列から値を取得する
                        string value = xcrKaisoAdd.Pos(position.X, position.Y).Str.TrimEnd();
                        // Cell values are trimmed only at the end. A cell that is blank after
                        // trimming skips the property setters, and only its level column is
                        // checked, in the else branch.
                        if (!string.IsNullOrEmpty(value))
                        {
                            #region 階層
                            // The level column is recognised by its logical display name plus
                            // "CD", not by its column letter.
                            if (itemNm.LogicalName == Resource.Display.TXT_KAISO + "CD")
                            {
                                int intValue = 0;
                                // Once a level has been seen, a level may go one deeper or return
                                // to any level from `firstKaiso` up to the previous one. For
                                // example, with first = 1 and previous = 2, the values 3, 2 and 1
                                // pass, 4 gives "（2→4）", and 0 gives "（0←2）".
                                if (prevKaiso >= 0)
                                {
                                    if (int.TryParse(value, out intValue))
                                    {
                                        // 直前の階層＋１、または直前以下かつ先頭以上のとき
                                        if ((intValue > prevKaiso && intValue == prevKaiso + 1) || (intValue <= prevKaiso && intValue >= firstKaiso))
                                        {
                                            // 内訳と明細の階層が重複する場合
                                            if (isJuhukuNotAllowed == true && intValue == prevKaiso + 1)
                                            {
                                                importErrorList.Add(
                                                    new VmImportErrorList()
                                                    {
                                                        RowNumber = rowNo,
                                                        ItemName = itemNm.LogicalName,
                                                        ErrorMessage = Resource.Message.ED040_009
                                                            + "（" + prevKaiso.ToString()
                                                            + "→" + intValue.ToString() + "）内訳階層に内訳と明細を混在することはできません。"
                                                    }
                                                );
                                                importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                            }
                                            // Only accepted levels move `prevKaiso`, so a rejected
                                            // level leaves the previous one as the reference for
                                            // the next row.
                                            prevKaiso = intValue;
                                        }
                                        else
                                        {
                                            // The arrow in the message points in the direction of
                                            // the jump: "→" for a jump too deep and "←" for one
                                            // below `firstKaiso`.
                                            if (intValue > prevKaiso)
                                            {
                                                importErrorList.Add(
                                                    new VmImportErrorList()
                                                    {
                                                        RowNumber = rowNo,
                                                        ItemName = itemNm.LogicalName,
                                                        ErrorMessage = Resource.Message.ED040_009
                                                            + "（" + prevKaiso.ToString()
                                                            + "→" + intValue.ToString() + "）"
                                                    }
                                                );
                                            }
                                            else
                                            {
                                                importErrorList.Add(
                                                    new VmImportErrorList()
                                                    {
                                                        RowNumber = rowNo,
                                                        ItemName = itemNm.LogicalName,
                                                        ErrorMessage = Resource.Message.ED040_009
                                                            + "（" + intValue.ToString()
                                                            + "←" + prevKaiso.ToString() + "）"
                                                    }
                                                );
                                            }
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                    }
                                    else
                                    {
                                        // Once a level has been seen, any level text that is not
                                        // an integer is an error on every row.
                                        importErrorList.Add(
                                            new VmImportErrorList()
                                            {
                                                RowNumber = rowNo,
                                                ItemName = itemNm.LogicalName,
                                                ErrorMessage = Resource.Message.ED040_009 + Resource.Message.ED040_010
                                            }
                                        );
                                        importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                    }
                                }
                                else
                                {
                                    // This is the first numeric level in the sheet. It may appear
                                    // on the start row or, if earlier level cells were blank or
                                    // non-numeric, on a later row.
                                    if (int.TryParse(value, out intValue))
                                    {
                                        // 先頭行かつマイナス符号の場合
                                        if (y == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value && intValue < 0)
                                        {
                                            importErrorList.Add(
                                                new VmImportErrorList()
                                                {
                                                    RowNumber = rowNo,
                                                    ItemName = itemNm.LogicalName,
                                                    ErrorMessage = Resource.Message.ED040_009
                                                }
                                            );
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                        // `firstKaiso` is fixed only from the start row. A first
                                        // numeric level found on a later row sets `prevKaiso` but
                                        // not the lower bound.
                                        if (y == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value)
                                        {
                                            firstKaiso = intValue;
                                        }
                                        prevKaiso = intValue;
                                    }
                                    else
                                    {
                                        // A non-numeric level is an error only on the first detail
                                        // row. On later rows, with no numeric level seen yet, it
                                        // is passed over here and prevKaiso stays at -1.
                                        if (y == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value)
                                        {
                                            importErrorList.Add(
                                                new VmImportErrorList()
                                                {
                                                    RowNumber = rowNo,
                                                    ItemName = itemNm.LogicalName,
                                                    ErrorMessage = Resource.Message.ED040_009
                                                }
                                            );
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                    }
                                }
                                // Clearing the flag after every non-blank level cell confines the
                                // check above to the row that directly follows a blank-level row.
                                isJuhukuNotAllowed = false;
                            }
                            #endregion

                            // The row-ID column is recognised by its logical display name, in the
                            // same way as the level column.
                            if (itemNm.LogicalName == Resource.Display.TXT_GYO_ID_NO)
                            {
                                // The letter 'O' is turned into the digit '0' before the hex check
                                // and before the value is stored or compared, so IDs typed with
                                // that letter are read as the digit.
                                value = string.IsNullOrEmpty(value) ? string.Empty : value.Replace('O', '0');

                                if (!string.IsNullOrEmpty(value))
                                { 
                                    // The ID is recorded before its hex digits are checked, so a
                                    // row whose ID fails the hex check still takes part in the
                                    // duplicate check and the existence check below.
                                    gyoIdDic.Add(new KeyValuePair<string, int>(value, rowNo));
                                    // `Uri.IsHexDigit` accepts 0–9, a–f and A–F. For example,
                                    // "1A3F" passes, while "12G" gives one error.
                                    foreach (char hexChar in value)
                                    {
                                        if (!Uri.IsHexDigit(hexChar))
                                        {
                                            importErrorList.Add(
                                                new VmImportErrorList()
                                                {
                                                    RowNumber = rowNo,
                                                    ItemName = itemNm.LogicalName,
                                                    ErrorMessage = Resource.Message.ED040_013
                                                }
                                            );
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                            // Only one hex error is reported per cell, however
                                            // many characters are invalid.
                                            break;
                                        }
                                    }
                                }
                            }
                            //項目セット
                            Type type = row.GetType();
                            // The property is looked up by `PhysicalName` for every non-blank
                            // cell. A column whose name has no matching property on the work
                            // object would leave `propertyInfo` null.
                            PropertyInfo propertyInfo = type.GetProperty(itemNm.PhysicalName);

                            // Properties typed decimal? are parsed as numbers, and a value that
                            // fails to parse is left unset on the row. Every other property
                            // receives the trimmed text after the 1024-byte limit check.
                            if (propertyInfo.PropertyType.Equals(typeof(decimal?)))
                            {
                                decimal decValue;
                                // A failed decimal parse adds an error and leaves the property
                                // unset, so the row keeps null in that field.
                                if (!decimal.TryParse(value, out decValue))
                                {
                                    // エラーリストに追加
                                    importErrorList.Add(
                                        new VmImportErrorList()
                                        {
                                            RowNumber = rowNo,
                                            ItemName = itemNm.LogicalName,
                                            ErrorMessage = Resource.Message.ED000_012
                                        }
                                    );
                                    importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                else
                                {
                                    propertyInfo.SetValue(row, decValue);
                                }
                            }
                            else
                            {
                                // バイトチェック
                                int? byteCnt = CommonUtility.CheckStrLenB(value, 1024);
                                // A result of -1 means the value is over 1024 bytes. The value is
                                // still stored, and the error alone blocks the import.
                                if (byteCnt == -1)
                                {
                                    importErrorList.Add(
                                        new VmImportErrorList()
                                        {
                                            RowNumber = rowNo,
                                            ItemName = itemNm.LogicalName,
                                            ErrorMessage = Resource.Message.ED000_021
                                        }
                                    );
                                    importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                // Only the three note columns have their line breaks normalised.
                                // Every other text column is stored as read.
                                if (itemNm.LogicalName == Resource.Display.TXT_BIKO_SHITA || itemNm.LogicalName == Resource.Display.TXT_BIKO2 || itemNm.LogicalName == Resource.Display.TXT_BIKO3)
                                {
                                    // 改行文字をすべて\r\nにする
                                    value = value.Replace("\r\n", "\n");
                                    value = value.Replace("\n", "\r\n");
                                }
                                // The row-ID value stored here already has 'O' replaced, and this
                                // stored value is what the consistency check compares.
                                propertyInfo.SetValue(row, value);
                            }
                        }
                        else if (itemNm.LogicalName == Resource.Display.TXT_KAISO + "CD")
                        {
                            // A blank level is an error only while no numeric level has been seen
                            // yet in this sheet.
                            if (prevKaiso < 0)
                            {
                                // A blank level before any numeric level is reported on each such
                                // row, not only on the first one.
                                importErrorList.Add(
                                    new VmImportErrorList()
                                    {
                                        RowNumber = rowNo,
                                        ItemName = itemNm.LogicalName,
                                        ErrorMessage = Resource.Message.ED040_009
                                    }
                                );
                                importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                            }
                            // A blank level cell marks the row as one without its own level, and
                            // arms the check for the next row's level.
                            isJuhukuNotAllowed = true;
                        }
                    }
                    // The row is added even when it has errors, so the error list and the rows
                    // keep the same row numbers.
                    reuptakeExcelFileWork.Add(row);
                    

                    //階層CDとプロパティの整合性
                    if (gyoIdList.FirstOrDefault(x => x.GYO_ID_NO.HasValue && string.Equals(Convert.ToString(x.GYO_ID_NO.Value, 16), row.GyoIdNo, StringComparison.OrdinalIgnoreCase)) is UdtUchiwakeMeisaiGyoIdNo row1)
                    {
                        // A row whose ID belongs to a detail line must not carry a level, and a
                        // row whose ID belongs to a breakdown line must carry one.
                        if (row1.IS_MEISAI_FLG == true && !string.IsNullOrEmpty(row.Kaiso1))
                        {
                            // A match means a `gyoIdList` entry whose numeric ID, written as hex,
                            // equals the row's ID text, ignoring case. For example, 255 becomes
                            // "ff" and matches "FF". When `IS_MEISAI_FLG` is null, neither rule
                            // below applies.
                            importErrorList.Add(
                                new VmImportErrorList()
                                {
                                    RowNumber = rowNo,
                                    ItemName = Resource.Display.TXT_KAISO + "CD",
                                    ErrorMessage = string.Format(Resource.Message.ED040_012, Resource.Display.TXT_MEISAI, Resource.Display.TXT_UCHIWAKE)
                                }
                            );
                            // The error names the level column even though it arises from the row
                            // ID, so it is listed beside the level cell.
                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                        }
                        else if (row1.IS_MEISAI_FLG == false && string.IsNullOrEmpty(row.Kaiso1))
                        {
                            importErrorList.Add(
                                new VmImportErrorList()
                                {
                                    RowNumber = rowNo,
                                    ItemName = Resource.Display.TXT_KAISO + "CD",
                                    ErrorMessage = string.Format(Resource.Message.ED040_012, Resource.Display.TXT_UCHIWAKE, Resource.Display.TXT_MEISAI)
                                }
                            );
                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                        }
                    }
                }
                // 行IDの重複チェック
                ILookup<string, KeyValuePair<string, int>> lkup = gyoIdDic.ToLookup(x => x.Key);
                // The lookup groups IDs by exact text, so "1a" and "1A" fall into different groups
                // and are not counted as duplicates.
                foreach (var group in lkup)
                {
                    if (group.Count() > 1)
                    {
                        // Every occurrence of a repeated ID gets its own entry. For example, "1A"
                        // on rows 5 and 8 produces two errors.
                        foreach (var item in group.ToList())
                        {
                            importErrorList.Add(
                                new VmImportErrorList()
                                {
                                    RowNumber = item.Value,
                                    ItemName = Resource.Display.TXT_GYO_ID_NO,
                                    ErrorMessage = Resource.Message.ED040_011
                                }
                            );
                        }
                        // Duplicates are always an error, unlike the missing-ID checks below,
                        // which only warn.
                        importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }
                }

                // This comparison upper-cases the stored ID and compares it to the cell text
                // ignoring case, because the cell text is kept as typed apart from the 'O'
                // replacement.
                bool notExist(UdtUchiwakeMeisaiGyoIdNo x) => x.GYO_ID_NO.HasValue && !gyoIdDic.Any(dic => string.Equals(dic.Key, (x.GYO_ID_NO.HasValue ? Convert.ToString(x.GYO_ID_NO.Value, 16).ToUpper() : string.Empty), StringComparison.OrdinalIgnoreCase));
                // 参照と差し替えにあるのに取込側で使われていない行IDへのエラー
                foreach (var x in gyoIdList.Where(notExist))
                {
                    // `gyoIdDic` holds only the current sheet's IDs, so this comparison, and the
                    // error entries it adds, are made separately for each selected sheet.
                    importErrorList.Add(
                        new VmImportErrorList()
                        {
                            // RowNumber holds a number: the row ID text leads the item name
                            ItemName = Resource.Display.TXT_GYO_ID_NO + "(" + Convert.ToString(x.GYO_ID_NO.Value, 16).ToUpper() + ") " + x.NM_PATH,
                            ErrorMessage = Resource.Message.ED040_014,
                            TeiKakeritsuCd = x.TEI_KAKERITSU_CD,
                            KikakuNm = x.KIKAKU_NM,
                            MeisaiNm = x.MEISHO_NM
                        }
                    );
                    // Only a SUCCESS result is lowered to a warning here, so an earlier data error
                    // is never hidden by a warning.
                    importResult = importResult != Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS ? importResult : Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
                }
                // 行IDが設定されていないデータのエラー
                foreach (var x in gyoIdList.Where(x => !x.GYO_ID_NO.HasValue))
                {
                    // This loop runs once per selected sheet, so with several sheets each entry
                    // without an ID is listed again for every sheet.
                    importErrorList.Add(
                        new VmImportErrorList()
                        {
                            ItemName = x.NM_PATH,
                            ErrorMessage = Resource.Message.ED040_015,
                            TeiKakeritsuCd = x.TEI_KAKERITSU_CD,
                            KikakuNm = x.KIKAKU_NM,
                            MeisaiNm = x.MEISHO_NM
                        }
                    );
                    // This is the same rule as above: a row with no ID adds a warning, but never
                    // replaces an error.
                    importResult = importResult != Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS ? importResult : Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
                 }
            }

            // Excelを閉じる
            xcrKaisoAdd.CloseBook(false);

            // 取込むか確認【取込可】

            if (importResult == Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS || importResult == Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT)
            {
                // A warning still allows the import, and the book has already been closed before
                // either return.
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 行IDの説明表示文字列を作成する
        /// </summary>
        /// <param name="p1">要素CD</param>
        /// <param name="p2">要素CDに続けて表示するCD</param>
        /// <param name="p3">名称</param>
        /// <param name="p4">規格</param>
        /// <returns>表示文字列</returns>
        private string makeRowDeleteExplonatory(string p1, string p2, string p3, string p4)
        {
            // The label chosen here prefixes the code part.
            string elementD = "要素：";
            // The "要素：" label is used only for system type 1 with option code 06. All other cases
            // use the submission-rate label.
            if (((App)System.Windows.Application.Current).SystemType == 1
                && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                elementD = "要素：";
            }
            else
            {
                elementD = "提出掛率：";
            }

            string displayString = "名称：";
            string displayString2 = "規格：";
            // Each description starts with two tabs.
            string explanatory1 = "\t";
            string explanatory2 = explanatory1 + explanatory1;
            // The code part is added when either p1 or p2 is non-blank, and p2 follows p1 after a
            // single space.
            if (!((string.IsNullOrWhiteSpace(p1)) && (string.IsNullOrWhiteSpace(p2))))
            {
                if (string.IsNullOrWhiteSpace(p2))
                {
                    // Each part is padded to 30 characters so the parts line up after the two
                    // leading tabs. Longer text is not cut.
                    explanatory2 += (elementD + p1).PadRight(30, ' ');
                }
                else
                {
                    // A blank p1 with a non-blank p2 still adds the label, and the label is then
                    // followed by a space and p2.
                    explanatory2 += (elementD + p1 + " " + p2).PadRight(30, ' ');
                }
            }
            if (!string.IsNullOrWhiteSpace(p3))
            {
                explanatory2 += (displayString + p3).PadRight(30, ' ');
            }
            if (!string.IsNullOrWhiteSpace(p4))
            {
                explanatory2 += (displayString2 + p4).PadRight(30, ' ');
            }

            // Empty parts add nothing, so the output varies in length and never ends with a
            // separator for a missing part.
            return explanatory2;
        }

        /// <summary>
        /// CSV内訳・外訳取込内容抽出
        /// </summary>
        private bool getCSVKaisoData()
        {
            // 取込カラム名リスト取得
            IEnumerable<typeColumnName> columnNameList = makeTargetColumnListExcelKaiso();
            // The whole file is read into memory first, and the checks run over it afterwards.
            // Each inner list is one parsed record.
            IList<IList<string>> csvData = new List<IList<string>>();

            try
            {
                // The CSV is read as Shift_JIS, and fields keep their surrounding spaces because
                // TrimWhiteSpace is off.
                using (TextFieldParser tfp = new TextFieldParser(torikomiSetei.DIRECTORY_PATH, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Only commas separate fields.
                    tfp.SetDelimiters(",");
                    tfp.TrimWhiteSpace = false;
                    int col;
                    // `ReadFields` consumes one record per pass. A quoted field can span lines, so
                    // one record may cover several lines.
                    while (!tfp.EndOfData)
                    {
                        try
                        {
                            string[] diaredFieldsOfline = tfp.ReadFields();
                            col = diaredFieldsOfline.Count();
                            // The fields are copied into a fresh list so that every record is
                            // stored as an `IList<string>`.
                            IList<string> line = new List<string>();
                            for (int colNm = 0; colNm < col; colNm++)
                            {
                                line.Add(diaredFieldsOfline[colNm]);
                            }
                            csvData.Add(line);
                        }
                        catch (Exception)
                        {
                            // A line that cannot be parsed stops the whole read and returns false,
                            // without adding any error entry.
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failure to open the file also returns false without a message or error entry,
                // and `importResult` is left unchanged.
                return false;
            }

            // 階層重複チェック用
            int prevKaiso = -1;
            // Level tracking runs across the whole file, because a CSV has no sheets that would
            // reset it.
            int firstKaiso = -1;

            // 行ループ
            int rowNo = 0;
            // `loopNo` is the zero-based record index, and `rowNo` is that index plus one.
            int loopNo = 0;
            
            //行ループ開始
            foreach (List<string> rowList in csvData)
            {
                //明細開始行より前の行は読み飛ばす
                if (loopNo < selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value - 1)
                {
                    loopNo++;
                    continue;
                }

                //ループ処理
                DObjCp3ExcelFileWork row = new DObjCp3ExcelFileWork();
                rowNo = loopNo + 1;
                row.GyoNo = rowNo;
                //取込テーブルの列名ループ開始
                foreach (typeColumnName itemNm in columnNameList)
                {
                    // Only the column letter matters here, because the row part of the address is
                    // ignored when the value is taken from rowList.
                    string asd = itemNm.ColumnName.TrimEnd() + (loopNo + 1).ToString();
                    //セルの座標をアルファベットポイントに変換する
                    System.Drawing.Point position = ExcelUtility.Alphabet2Point(asd);
                    //csvファイルから値を取得する
                    string value = string.Empty;
                    
                    //例外回避
                    if (position.X >= 0 && position.X < rowList.Count)
                    {
                        // A column beyond this record's field count leaves the value empty and
                        // skips every check. That includes the blank-level check, which sits
                        // inside this bounds test.
                        value = rowList[position.X];
                        //csvの値が空でない時
                        if (!string.IsNullOrEmpty(value))
                        {

                            #region 階層
                            // The level order follows the same rule as the workbook path, but
                            // there is no mixed-levels check after a blank level.
                            if (itemNm.LogicalName == Resource.Display.TXT_KAISO + "CD")
                            {
                                int intValue = 0;
                                if (prevKaiso >= 0)
                                {
                                    if (int.TryParse(value, out intValue))
                                    {
                                        // 直前の階層＋１、または直前以下かつ先頭以上のとき
                                        if ((intValue > prevKaiso && intValue == prevKaiso + 1) || (intValue <= prevKaiso && intValue >= firstKaiso))
                                        {
                                            prevKaiso = intValue;
                                        }
                                        else
                                        {
                                            if (intValue > prevKaiso)
                                            {
                                                importErrorList.Add(
                                                    new VmImportErrorList()
                                                    {
                                                        RowNumber = rowNo,
                                                        ItemName = itemNm.LogicalName,
                                                        ErrorMessage = Resource.Message.ED040_009
                                                            + "（" + prevKaiso.ToString()
                                                            + "→" + intValue.ToString() + "）"
                                                    }
                                                );
                                            }
                                            else
                                            {
                                                importErrorList.Add(
                                                    new VmImportErrorList()
                                                    {
                                                        RowNumber = rowNo,
                                                        ItemName = itemNm.LogicalName,
                                                        ErrorMessage = Resource.Message.ED040_009
                                                            + "（" + intValue.ToString()
                                                            + "←" + prevKaiso.ToString() + "）"
                                                    }
                                                );
                                            }
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                    }
                                    else
                                    {
                                        importErrorList.Add(
                                            new VmImportErrorList()
                                            {
                                                RowNumber = rowNo,
                                                ItemName = itemNm.LogicalName,
                                                ErrorMessage = Resource.Message.ED040_009 + Resource.Message.ED040_010
                                            }
                                        );
                                        importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                    }
                                }
                                else
                                {
                                    if (int.TryParse(value, out intValue))
                                    {
                                        // 先頭行かつマイナス符号の場合
                                        if (loopNo == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value - 1 && intValue < 0)
                                        {
                                            importErrorList.Add(
                                                new VmImportErrorList()
                                                {
                                                    RowNumber = rowNo,
                                                    ItemName = itemNm.LogicalName,
                                                    ErrorMessage = Resource.Message.ED040_009
                                                }
                                            );
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                        if (loopNo == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value - 1)
                                        {
                                            firstKaiso = intValue;
                                        }
                                        prevKaiso = intValue;
                                    }
                                    else
                                    {
                                        if (loopNo == selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO.Value - 1)
                                        {
                                            importErrorList.Add(
                                                new VmImportErrorList()
                                                {
                                                    RowNumber = rowNo,
                                                    ItemName = itemNm.LogicalName,
                                                    ErrorMessage = Resource.Message.ED040_009
                                                }
                                            );
                                            importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                        }
                                    }
                                }
                            }
                            #endregion


                            //項目セット
                            Type type = row.GetType();
                            PropertyInfo propertyInfo = type.GetProperty(itemNm.PhysicalName);

                            // Decimal columns behave as in the workbook path: a value that fails
                            // to parse adds an error and stays unset.
                            if (propertyInfo.PropertyType.Equals(typeof(decimal?)))
                            {
                                decimal decValue;
                                if (!decimal.TryParse(value, out decValue))
                                {
                                    // エラーリストに追加
                                    importErrorList.Add(
                                        new VmImportErrorList()
                                        {
                                            RowNumber = rowNo,
                                            ItemName = itemNm.LogicalName,
                                            ErrorMessage = Resource.Message.ED000_012
                                        }
                                    );

                                    importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                else
                                {
                                    propertyInfo.SetValue(row, decValue);
                                }
                            }
                            else
                            {
                                // バイトチェック
                                int? byteCnt = CommonUtility.CheckStrLenB(value, 1024);
                                if (byteCnt == -1)
                                {
                                    importErrorList.Add(
                                        new VmImportErrorList()
                                        {
                                            RowNumber = rowNo,
                                            ItemName = itemNm.LogicalName,
                                            ErrorMessage = Resource.Message.ED000_021
                                        }
                                    );
                                    importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                                }
                                // CSV text is stored without the line-break normalisation the
                                // workbook path applies to the note columns.
                                propertyInfo.SetValue(row, value);
                            }


                        }
                        else if (itemNm.LogicalName == Resource.Display.TXT_KAISO + "CD")
                        {
                            // This condition is the same as in the workbook path, but no flag is
                            // set for the next row.
                            if (prevKaiso < 0 )
                            {
                                importErrorList.Add(
                                    new VmImportErrorList()
                                    {
                                        RowNumber = rowNo,
                                        ItemName = itemNm.LogicalName,
                                        ErrorMessage = Resource.Message.ED040_009
                                    }
                                );
                                importResult = Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                            }
                        }
                    }
                }

                // A row with none of these fields filled is not added, and loopNo still counts it.
                if (string.IsNullOrEmpty(row.Kaiso1)
                    && string.IsNullOrEmpty(row.Kigo)
                    && string.IsNullOrEmpty(row.Bui)
                    && string.IsNullOrEmpty(row.MeishoUe)
                    && string.IsNullOrEmpty(row.KikakuUe)
                    && row.Suryo == null
                    && string.IsNullOrEmpty(row.Tani)
                    && row.Tanka == null
                    && row.Kingaku == null
                    && string.IsNullOrEmpty(row.BikoUe))
                {
                    // Errors already recorded for a skipped row remain in `importErrorList`, even
                    // though the row itself is not added.
                    loopNo++;
                    continue;
                }

                // Only rows with at least one of the checked fields filled reach `cp3FileWork`,
                // and their `GyoNo` still reflects the position in the file.
                cp3FileWork.Add(row);
                loopNo++;
            }

            // Unlike the workbook path, CSV reading goes ahead only on SUCCESS.
            if (importResult == Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
            {
                // A warning result, even one left over from an earlier call, makes this return
                // false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 対象シートリスト取得
        /// </summary>
        /// <returns>対象シートリスト</returns>
        private IList<string> getTargetSheetList()
        {
            // 選択シートの取得チェック
            if (takeInFileSheetList.SelectedItems.Count == 0)
            {
                // On null, the caller shows no further message, because the message has already
                // been shown here.
                MessageBox.Show(Resource.Message.EZ999_001,
                    Resource.Display.DLG_SAVE_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return null;
            }

            // Every selected item must be a string, or `Cast` throws. The result follows the order
            // of `allSheetNames`, not the order of selection. Selected names not in
            // `allSheetNames` are dropped, and names repeated in `allSheetNames` appear
            // repeatedly.
            IEnumerable<string> selectedSheets = takeInFileSheetList.SelectedItems.Cast<string>();

            //targetSheetListへリスト型で返します
            return allSheetNames.Where(item => selectedSheets.Contains(item)).ToList();
        }


    }
}
