/*
 * Imports an estimate from a pair of Shift_JIS CSV files: a header file with one data row, and a
 * detail file with many rows. Their names differ only in their suffix. SelectImportTarget stores
 * the settings and, through checkFileExistance, both file paths, so it has to run before
 * ImportFile. ImportFile reads the header file into seltavikFileWorkB and then the detail file
 * into seltavikFileWorkM. Each column is mapped by position onto a property found by reflection,
 * and every problem is appended to importErrorList. Only when both reads succeed does it build the
 * breakdown, ask whether to recalculate amounts, and copy the lists and errors into importData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Reflection;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Text.RegularExpressions;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Linq.Expressions;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 取込データを格納します
    /// </summary>
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        #region プロパティ
        /// <summary>
        /// D100/見積入力の端数計算ユーティリティクラス
        /// </summary>
        public HasuKeisan hasuKeisan
        { get; set; }

        #endregion

        /// <summary>
        /// 取込対象を選択させます
        /// </summary>
        /// <returns>取込結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // The settings are kept because the file checks and COMMENT2_SONOTA1 are used later,
            // during ImportFile.
            this.torikomiSetei = torikomiSetei;

            // The dialog lets the user pick either file of the pair. ShowDialog returns a nullable
            // bool, so closing the dialog without choosing gives null and is treated the same as
            // cancelling.
            OpenFileDialog ofg = new OpenFileDialog();
            ofg.Filter = TXT_ALL_FILTER;
            if (ofg.ShowDialog() == true)
            {
                // DIRECTORY_PATH holds the full path of the chosen file, not a folder.
                // checkFileExistance reads it to work out which file was picked and where its
                // partner should be.
                this.torikomiSetei.DIRECTORY_PATH = ofg.FileName;
                // A chosen name that ends in neither suffix, or whose partner file is absent,
                // gives ERR_FILE_FORMAT. The chosen path stays stored on torikomiSetei even in
                // that case.
                if (!checkFileExistance())
                {
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                }
                // On success both targetFileB and targetFileM are set, which ImportFile relies on
                // when it opens the files.
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
            // Cancelling leaves torikomiSetei replaced by the new settings object but does not
            // touch the stored file paths.
            return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
        }

        /// <summary>
        ///取込ファイルをデータセットにインポートします。
        /// </summary>
        /// <returns>取込結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // The import destination is kept on the instance so the later building steps of this
            // same call can read it.
            torikomisaki = importData.CompassTorikomisaki;
            // The default rounding code comes from the property settings and is stored before any
            // file is read.
            defaultKinHasuChoseiCd = importData.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;

            // The error list is recreated on every import, so errors from an earlier run never
            // carry over. Both CSV readers append to this one list.
            importErrorList = new List<VmImportErrorList>();
            // A fresh header object is created each time. Blank header fields are skipped by
            // readCsvFileB, so those properties keep the defaults this object starts with.
            seltavikFileWorkB = new DObjSeltavikFileWorkB();
            // The header file is always read first. Only SUCCESS or WARNING_DATA_FORMAT lets the
            // detail file be read; any other result ends the import.
            D000_FileImportCommon.IMPORT_RESULT ret = readCsvFileB();

            switch (ret)
            {
                case D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                case D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT:
                    {
                        // The detail list must exist before readCsvFileM runs, because the reader
                        // adds each kept row to it directly as it goes.
                        seltavikFileWorkM = new List<DObjSeltavikFileWorkM>();
                        // The detail result decides the next step. The building steps below run
                        // only when the detail file read cleanly or with warnings only.
                        ret = readCsvFileM();

                        switch (ret)
                        {
                            case D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                            case D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT:
                                {
                                    // 属性区分付与
                                    setZokuseiKbn();

                                    // 内訳明細Tree構成
                                    setUchiwakeMeisaiTree();

                                    //  単価×数量＝金額が1円以上違うものがあるかチェック
                                    setTankaAtKingakuGyo();

                                    // 単価×数量＞金額のデータ抽出
                                    IEnumerable<DObjSeltavikFileWorkM> picUpKingakuDesu
                                        = seltavikFileWorkM
                                        .Where(item =>
                                              item.UchiwakeMeisai == 0       // 内訳明細=０ かつ 属性区分=０
                                            & item.ZokuseiKbn == 0
                                            & !item.OyaUchiwakeNo.HasValue // 親内訳NO
                                            & !item.TekiyoGyoFlg)          // 適用行フラグ
                                        .ToArray();

                                    // 単価×数量＞金額のデータに対する判定
                                    if (!checkKingakuIchiUchiwake(picUpKingakuDesu))
                                    {
                                        // はい（金額再計算）
                                        MessageBoxResult msgRet = MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                        // Only a Yes answer sets FlgReCalc. A No leaves whatever
                                        // value importData arrived with, and the question is not
                                        // asked at all when every amount matches.
                                        if (msgRet == MessageBoxResult.Yes)
                                        {
                                            // The flag is set on importData itself, which is the
                                            // object serializeMeisai receives next.
                                            importData.FlgReCalc = true;
                                        }
                                    }

                                    // Serialization happens after FlgReCalc is decided and before
                                    // setDataUchiwake, so the answer is already set on importData
                                    // when this runs.
                                    serializeMeisai(importData);

                                    // 内訳明細用
                                    torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();

                                    // 内訳摘要用
                                    torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

                                    // setDataUchiwake fills the two lists created just above. They
                                    // are assigned to importData only after it returns.
                                    setDataUchiwake();

                                    // 内訳明細データ格納
                                    importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;

                                    // 内訳摘要データ格納
                                    importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;

                                    // エラー情報格納
                                    importData.TorikomiErrorList = importErrorList;

                                    // The work list is released once its data has been copied into
                                    // importData.
                                    seltavikFileWorkM = null;
                                }
                                // This is reached only after the M-file succeeded or warned. Any
                                // collected row error, including the B-file warnings that came
                                // before, downgrades the overall result to WARNING_DATA_FORMAT.
                                if (importErrorList.Count > 0)
                                {
                                    // For example, a detail row whose unit price failed to parse
                                    // adds one error but keeps the row, so the import finishes
                                    // with this warning result.
                                    return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
                                }
                                // Reached only when neither file added any row error.
                                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                            // A failed detail read skips every building step. The errors collected
                            // so far, from both files, are still attached to importData so the
                            // caller can list them.
                            default:
                                // TorikomiUchiwakeDetail and TorikomiUchiwakeTekiyo are not
                                // assigned on this path.
                                importData.TorikomiErrorList = importErrorList;
                                return ret;
                        }
                    }
                // A failed header read means the detail file is never opened. Only the header
                // errors reach importData.
                default:
                    // The same error list object is handed over, so any header-row errors appended
                    // before the failure are visible to the caller.
                    importData.TorikomiErrorList = importErrorList;
                    return ret;
            }
        }

        /// <summary>
        ///指定されたファイルの有無を確認します
        /// </summary>
        /// <returns>確認結果：存在する＝true、存在しない＝false</returns>
        private bool checkFileExistance()
        {
            // 工事件名ファイルの場合
            if (torikomiSetei.DIRECTORY_PATH.EndsWith(BUKEN_FILE_END_STRING))
            {
                // The header file was chosen, so its path is used as it is, and the detail path is
                // derived from it.
                targetFileB = torikomiSetei.DIRECTORY_PATH;
                // LastIndexOf finds the same occurrence that EndsWith just confirmed, so Remove
                // cuts off exactly the trailing suffix and keeps the full directory and stem.
                int index = targetFileB.LastIndexOf(BUKEN_FILE_END_STRING);
                // The partner file name is built by swapping the suffix at its last occurrence.
                // Both files must exist next to each other, or the selection is rejected as a
                // format error.
                targetFileM = targetFileB.Remove(index) + MEISAI_FILE_END_STRING;
            }
            else if (torikomiSetei.DIRECTORY_PATH.EndsWith(MEISAI_FILE_END_STRING))
            {
                // The detail file was chosen; the header path is derived the same way, in the
                // opposite direction.
                targetFileM = torikomiSetei.DIRECTORY_PATH;
                int index = targetFileM.LastIndexOf(MEISAI_FILE_END_STRING);
                // For example, if the detail suffix were "_M.csv" and the header suffix "_B.csv",
                // then "C:\x\job_M.csv" would become "C:\x\job_B.csv".
                targetFileB = targetFileM.Remove(index) + BUKEN_FILE_END_STRING;
            }
            else
            {
                // Any other name is rejected before the disk is checked, and both target paths
                // keep their earlier values.
                return false;
            }
            // File.Exists also returns false when the path cannot be accessed, so an unreadable
            // partner file is treated as missing.
            if (!File.Exists(targetFileB) || !File.Exists(targetFileM))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///指定されたファイルを読み込みます。
        /// </summary>
        /// <returns>読込結果</returns>
        private D000_FileImportCommon.IMPORT_RESULT readCsvFileB()
        {
            // The flag is read after the parser has been disposed and turns an otherwise finished
            // read into ERR_DATA_FORMAT.
            bool hasError = false;
            try
            {
                // 工事件名ファイルを読込む場合
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                // TextFieldParser splits on commas and, by default, honours double-quoted fields,
                // so a quoted comma stays inside one field.
                using (TextFieldParser tfp = new TextFieldParser(targetFileB, enc))
                {
                    tfp.SetDelimiters(new string[] { "," });
                    // Spaces around fields are kept, so the length check and the stored strings
                    // see the raw field text.
                    tfp.TrimWhiteSpace = false;

                    // 1行目を飛ばす
                    tfp.ReadLine();

                    // A file that has only the heading lines is rejected before any field is read.
                    if (tfp.EndOfData)
                    {
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }

                    // 2行目を飛ばす
                    tfp.ReadLine();

                    // 3行目の項目なしかを判定
                    if (tfp.EndOfData)
                    {
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }

                    // 行番号 = 見出し2行の次の行
                    int gyoNo = 3;

                    string[] string_fields;

                    // A malformed line makes ReadFields throw. This inner catch turns that into
                    // ERR_FILE_READ, before the outer catch could report ERR_FILE_OPEN.
                    try
                    {
                        // Only the first data row is read; any further lines in the header file
                        // are ignored.
                        string_fields = tfp.ReadFields();
                    }
                    catch
                    {
                        // No row error is added for a read failure; only the result code reports
                        // it.
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                    }

                    // 項目数チェック
                    if (string_fields.Length != ITEM_COUNT_BUKEN_CSV)
                    {
                        // The item name joins the header caption with the record label, and the
                        // message states the expected column count.
                        importErrorList.Add(new VmImportErrorList()
                        {
                            RowNumber = gyoNo,
                            ItemName = string.Format(Display.TXT_BUKEN_HEADER, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                            ErrorMessage = string.Format(Message.ED000_013, ITEM_COUNT_BUKEN_CSV.ToString())
                        });
                        // The early return below means this flag is not what ends the read in this
                        // case.
                        hasError = true;
                        // A column-count mismatch in the header row stops the import right away,
                        // because no field can be mapped by position.
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }

                    // The index j addresses both the field array and _seltavikBukenColumnInfo, so
                    // the order of that table must match the file's column order.
                    for (int j = 0; j < ITEM_COUNT_BUKEN_CSV; j++)
                    {
                        // 該当項目が空欄でない場合
                        if (!string.IsNullOrEmpty(string_fields[j]))
                        {
                            // 該当項目情報取得
                            string col = _seltavikBukenColumnInfo[j].Name;
                            // Each header-file error names the column as the header caption
                            // followed by the column's logical name.
                            string columnName = string.Format(Display.TXT_BUKEN_HEADER, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + _seltavikBukenColumnInfo[j].LogicalName;
                            // The length limit is used only for string columns; numeric, date and
                            // flag columns ignore it.
                            int length = _seltavikBukenColumnInfo[j].Length;
                            // This assumes every Name in _seltavikBukenColumnInfo matches a
                            // property on DObjSeltavikFileWorkB. If one does not, GetProperty
                            // returns null and the access below throws, which the outer catch
                            // reports as ERR_FILE_OPEN.
                            PropertyInfo propInfo = seltavikFileWorkB.GetType().GetProperty(col);

                            // int型のチェック
                            if (propInfo.PropertyType.Equals(typeof(int?)))
                            {
                                // A parse failure only records ED000_012. The property keeps its
                                // default and hasError is not set, so the import continues.
                                int tmp;
                                if (!int.TryParse(string_fields[j], out tmp))
                                {
                                    // For example, a 受注区分 of "A" fails int.TryParse and lands
                                    // here, whereas "5" parses and is dropped silently in the
                                    // branch below.
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.ED000_012 });
                                }
                                // 受注区分の場合、数値チェック
                                else if (col == CommonUtility.GetPropertyName(() => seltavikFileWorkB.JvKbn))
                                {
                                    // A 受注区分 outside 0 to 2 is dropped without adding an error,
                                    // and the property keeps its default.
                                    if (0 <= tmp && tmp <= 2)
                                    {
                                        // Only 0, 1 and 2 are stored for 受注区分.
                                        propInfo.SetValue(seltavikFileWorkB, tmp);
                                    }
                                }
                                else
                                {
                                    // Every other int column stores any parsed value without a
                                    // range check.
                                    propInfo.SetValue(seltavikFileWorkB, tmp);
                                }
                            }
                            // decimal型のチェック
                            else if (propInfo.PropertyType.Equals(typeof(decimal?)))
                            {
                                decimal tmp;
                                // decimal.TryParse uses the current culture, so the decimal and
                                // group separators follow the machine's settings.
                                if (!decimal.TryParse(string_fields[j], out tmp))
                                {
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.ED000_012 });
                                }
                                else
                                {
                                    propInfo.SetValue(seltavikFileWorkB, tmp);
                                }
                            }
                            // DateTime型のチェック
                            else if (propInfo.PropertyType.Equals(typeof(DateTime?)))
                            {
                                DateTime tmp;
                                // DateTime.TryParse also follows the current culture. A failure is
                                // recorded with the warning message WD100_002 rather than the
                                // numeric parse message.
                                if (!DateTime.TryParse(string_fields[j], out tmp))
                                {
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_002 });
                                }
                                else
                                {
                                    propInfo.SetValue(seltavikFileWorkB, tmp);
                                }
                            }
                            // フラグの場合
                            else if (propInfo.PropertyType.Equals(typeof(bool)))
                            {
                                // Any value other than FLG_TRUE, including unexpected text, is
                                // read as false. A blank field never reaches this point, so the
                                // flag keeps its default in that case.
                                if (string_fields[j] == FLG_TRUE)
                                {
                                    // Only an exact match with FLG_TRUE sets true; case and
                                    // surrounding spaces matter, since trimming is turned off.
                                    propInfo.SetValue(seltavikFileWorkB, true);
                                }
                                else
                                {
                                    propInfo.SetValue(seltavikFileWorkB, false);
                                }
                            }
                            // 上記以外の項目
                            else if (propInfo.PropertyType.Equals(typeof(string)))
                            {
                                // A 官民 value other than "官" or "民" is reported, yet it still goes
                                // on to the length check and is stored if it fits.
                                if (col == CommonUtility.GetPropertyName(() => seltavikFileWorkB.ShubetsuKanMin))
                                {
                                    // 官民区分：官、民以外をチェック
                                    string[] KanMins = { "官", "民" };
                                    if (!KanMins.Contains(string_fields[j]))
                                    {
                                        // For example, "公" adds WD100_003 and is still stored.
                                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_003 });
                                    }
                                }
                                if (col == CommonUtility.GetPropertyName(() => seltavikFileWorkB.KojiKikan))
                                {
                                    // 工事期間：全角予約文字あるか？
                                    if (!Regex.IsMatch(string_fields[j], REGEX_KOJI_KIKAN))
                                    {
                                        // A 工事期間 that fails REGEX_KOJI_KIKAN is likewise reported
                                        // but still stored when its length fits.
                                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_004 });
                                    }
                                }
                                //  文字列長チェック
                                if (CommonUtility.CheckStrLen(string_fields[j], length) == -1)
                                {
                                    // The overflowing text is not stored; the property keeps its
                                    // default.
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = string.Format(Message.ED000_014, length.ToString()) });
                                    // Only a string-length overflow sets hasError in the header
                                    // file. Parse, 官民, and 工事期間 failures are recorded as row
                                    // errors but still let the import continue.
                                    hasError = true;
                                }
                                else
                                {
                                    // Characters with special byte codes are replaced before the
                                    // value is stored, so the stored text can differ from the
                                    // field.
                                    string tmp = convertUndefinedCharactor(string_fields[j]);
                                    propInfo.SetValue(seltavikFileWorkB, tmp);
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                // Any exception, including ones from the reflection and validation above and not
                // only from opening the file, is reported as ERR_FILE_OPEN.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }
            // Reached only when the parser finished without throwing; the exception path has
            // already returned.
            if (hasError)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 機種、型式のJIS第一水準の範囲内の特殊文字はStringが認識しないので
        /// バイト配列の判定で文字を挿入する。
        /// </summary>
        /// <param name="target">変換対象の文字列</param>
        private string convertUndefinedCharactor(string target)
        {
            // The result is built one character at a time from an empty string, so an empty input
            // returns an empty string.
            string converted = string.Empty;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // Each char is encoded on its own so that each one maps to exactly one Shift_JIS byte
            // sequence. A surrogate pair would be encoded as two separate halves.
            IEnumerable<char[]> charArray = target.ToCharArray().Select(item => new[] { item });
            // Each single-character array is encoded and examined independently.
            foreach (char[] ca in charArray)
            {
                // Encoding.GetEncoding returns an encoding with a replacement fallback, so a
                // character that Shift_JIS cannot encode becomes a one-byte "?" here. It is then
                // copied unchanged by the single-byte path.
                byte[] bytes = enc.GetBytes(ca);
                // Only double-byte Shift_JIS characters with lead byte BYTE_UC_FIRST are remapped,
                // using the trail byte. Every other character, and any trail byte not listed, is
                // copied unchanged.
                if (bytes.Length == 2 && bytes[0] == BYTE_UC_FIRST)
                {
                    // Trail bytes 144 to 150 each map to a fixed replacement. Three of them are
                    // written as literal text, and the rest use named constants.
                    switch (bytes[1])
                    {
                        case 144:
                            converted += CUBIC_METER;
                            continue;
                        case 145:
                            converted += SQUERE_CENTI_METER;
                            continue;
                        case 146:
                            converted += "ｍ";
                            continue;
                        case 147:
                            converted += KILO_LITER;
                            continue;
                        case 148:
                            converted += "L";
                            continue;
                        case 149:
                            converted += "厚";
                            continue;
                        case 150:
                            converted += SQUERE_MILI_METER;
                            continue;
                        default:
                            // Other trail bytes under the same lead byte keep the original
                            // character.
                            converted += new string(ca);
                            continue;
                    }
                }
                // Reached by every single-byte character and by double-byte characters with a
                // different lead byte.
                converted += new string(ca);
            }
            return converted;
        }

        /// <summary>
        ///指定されたファイルを読み込みます。
        /// </summary>
        /// <returns>読込結果</returns>
        private D000_FileImportCommon.IMPORT_RESULT readCsvFileM()
        {
            // Any exception below, including a null property lookup, gives ERR_FILE_OPEN. Rows
            // added to seltavikFileWorkM before the exception stay in the list.
            try
            {
                // 内訳明細ファイルを読込む場合
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                using (TextFieldParser tfp = new TextFieldParser(targetFileM, enc))
                {
                    tfp.SetDelimiters(new string[] { "," });
                    tfp.TrimWhiteSpace = false;

                    // 1行目を飛ばす
                    tfp.ReadLine();

                    // As with the header file, a file holding only the first heading line is
                    // rejected.
                    if (tfp.EndOfData)
                    {
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }

                    // 2行目を飛ばす
                    tfp.ReadLine();

                    // 3行目の項目なしかを判定
                    if (tfp.EndOfData)
                    {
                        // Two heading lines with no data row after them are also rejected.
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
                    }

                    // 行番号 = 見出し2行の次の行
                    int gyoNo = 3;

                    // Every remaining record is read. Each one either joins seltavikFileWorkM or
                    // is dropped by the filter at the end of the loop.
                    while (!tfp.EndOfData)
                    {
                        string[] string_fields;

                        try
                        {
                            // TextFieldParser can join several physical lines into one record when
                            // a quoted field contains line breaks. gyoNo counts parsed records,
                            // not physical lines.
                            string_fields = tfp.ReadFields();
                        }
                        catch
                        {
                            // One malformed record aborts the whole detail read, even though
                            // earlier rows have already been added to the list.
                            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                        }

                        // Each record gets its own object, so values never leak from one row to
                        // the next.
                        DObjSeltavikFileWorkM record = new DObjSeltavikFileWorkM();

                        // 行番号
                        record.GyoNo = gyoNo;

                        // 項目数チェック
                        if (string_fields.Length != ITEM_COUNT_MEISAI_CSV)
                        {
                            // This row error uses an empty item name, since no single column is at
                            // fault.
                            importErrorList.Add(new VmImportErrorList()
                            {
                                RowNumber = gyoNo,
                                ItemName = string.Empty,
                                ErrorMessage = string.Format(Message.ED000_013, ITEM_COUNT_MEISAI_CSV.ToString())
                            });
                            // 取込対象外の行
                            record.HasError = true;
                            // 保持レコードに追加
                            seltavikFileWorkM.Add(record);
                            // gyoNo has to advance before continue skips to the next record;
                            // otherwise every later row would report a row number one too small.
                            gyoNo++;

                            continue;
                        }

                        // j addresses both the field array and _seltavikMeisaiColumnInfo, so the
                        // table order must match the file's columns.
                        for (int j = 0; j < ITEM_COUNT_MEISAI_CSV; j++)
                        {
                            // 該当項目情報取得
                            string col = _seltavikMeisaiColumnInfo[j].Name;
                            string columnName = _seltavikMeisaiColumnInfo[j].LogicalName;
                            int length = _seltavikMeisaiColumnInfo[j].Length;
                            // propInfo must be non-null. The blank-field check below dereferences
                            // it for every column except KaisoCd0.
                            PropertyInfo propInfo = record.GetType().GetProperty(col);

                            // 階層コードの場合、空白はエラー
                            if (col == CommonUtility.GetPropertyName(() => record.KaisoCd0) && string.IsNullOrEmpty(string_fields[j]))
                            {
                                // A blank 階層コード excludes the row and, through the final HasError
                                // check, fails the whole detail read.
                                record.HasError = true;
                                importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.ED000_015 });
                            }
                            // 階層レベル以外が空白の場合は次の項目へ
                            else if (!(propInfo.Name == CommonUtility.GetPropertyName(() => record.KaisoLevel)) && string.IsNullOrEmpty(string_fields[j]))
                            {
                                // do nothing
                            }
                            // 階層レベル、各項目種別かどうか確認、丸め単位かどうかを確認、単価の場合、decimal型のチェック
                            else
                            {
                                // 階層レベル等の場合、int型のチェック
                                if (propInfo.PropertyType.Equals(typeof(int?)))
                                {
                                    // A blank KaisoLevel is not skipped by the check above. It
                                    // reaches this parse, fails on the empty string, and marks the
                                    // row HasError; other blank columns never get here.
                                    int tmp;
                                    if (!int.TryParse(string_fields[j], out tmp))
                                    {
                                        // An unparsable KaisoLevel excludes the row, because the
                                        // tree is built from it. A bad value in any other int
                                        // column is only reported.
                                        if (col == CommonUtility.GetPropertyName(() => record.KaisoLevel))
                                        {
                                            record.HasError = true;
                                        }
                                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.ED000_012 });
                                    }
                                    else
                                    {
                                        // A parsed value is stored as it is, without a range
                                        // check, for KaisoLevel as for every other int column.
                                        propInfo.SetValue(record, tmp);
                                    }
                                }
                                else if (propInfo.PropertyType.Equals(typeof(decimal?)))
                                {
                                    decimal tmp;
                                    // A bad decimal, such as a quantity or unit price, is reported
                                    // but never marks the row HasError.
                                    if (!decimal.TryParse(string_fields[j], out tmp))
                                    {
                                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.ED000_012 });
                                    }
                                    else
                                    {
                                        // Like the header file, parsing follows the current
                                        // culture.
                                        propInfo.SetValue(record, tmp);
                                    }
                                }
                                // フラグの場合
                                else if (propInfo.PropertyType.Equals(typeof(bool)))
                                {
                                    // The same exact-text rule as in the header file decides the
                                    // flag; blank flag fields never reach this point.
                                    if (string_fields[j] == FLG_TRUE)
                                    {
                                        propInfo.SetValue(record, true);
                                    }
                                    else
                                    {
                                        propInfo.SetValue(record, false);
                                    }
                                }
                                else if (propInfo.PropertyType.Equals(typeof(string)))
                                {
                                    // The length is checked before either rounding-unit check. An
                                    // overflowing rounding unit is reported and then neither
                                    // parsed nor stored.
                                    if (CommonUtility.CheckStrLen(string_fields[j], length) == -1)
                                    {
                                        // A length overflow in either rounding-unit column is
                                        // reported but does not mark the row HasError, so the row
                                        // is still imported. An overflow in any other string
                                        // column excludes the row.
                                        if (!_suryoMarumeTaniArray.Contains(col) && !_tankaMarumeTaniArray.Contains(col))
                                        {
                                            // For example, a name column longer than its limit
                                            // excludes the row, which turns the whole read into
                                            // ERR_DATA_FORMAT.
                                            record.HasError = true;
                                        }
                                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = string.Format(Message.ED000_014, length.ToString()) });
                                    }
                                    // 数量_丸め単位、数量_丸め単位のチェック
                                    else if (_suryoMarumeTaniArray.Contains(col))
                                    {
                                        // ①0
                                        // ②小数点第[6] 、数値[ ] [円回りだめ]
                                        // ③小数点第[1] 、数値[5] [四捨五入]
                                        // ④小数点第[1] 、数値[5]indexで判断 【（桁数 -１）以上の数字】[四捨五入]
                                        // ⑤小数点第[1] 、数値[0] [切り捨て]
                                        // ⑥小数点第[1] 、数値[0]indexで判断 【（桁数 -１）以上の数字】[切り捨て]
                                        // ⑦小数点第[1] 、数値[5] [切り上げ]
                                        // ⑧小数点第[1] 、数値[5]indexで判断 【（桁数 -１）以上の数字】[切り上げ]
                                        // ⑨小数点第[2] 、数値[5] [四捨五入]
                                        // ⑩小数点第[2] 、数値[5]indexで判断 【（桁数 -１）以上の数字】[四捨五入]
                                        // ⑪小数点第[2] 、数値[0] [切り捨て]
                                        // ⑫小数点第[2] 、数値[0]indexで判断 【（桁数 -１）以上の数字】[切り捨て]
                                        // ⑬小数点第[2] 、数値[5] [四捨五入]
                                        // ⑭小数点第[2] 、数値[5]indexで判断 【（桁数 -１）以上の数字】[四捨五入]
                                        // ⑮小数点第[2] 、数値[0] [切り捨て]
                                        // ⑯小数点第[2] 、数値[0]indexで判断 【（桁数 -１）以上の数字】[切り捨て]
                                        // ⑰小数点第[2] 、数値[5] [切り上げ]
                                        // ⑱小数点第[2] 、数値[5]indexで判断 【（桁数 -１）以上の数字】[切り上げ]

                                        int? marumeKeta = null;
                                        // Both values start as null. A unit of four or more
                                        // characters matches no case, so it is stored with null
                                        // keta and kind and no warning.
                                        int? marumeKbn = null;

                                        // Blank fields were skipped earlier, so the length here is
                                        // at least 1.
                                        switch (string_fields[j].Length)
                                        {
                                            case 1:
                                                // A single "0" means rounding at keta 1 that drops
                                                // only the fraction. Any other single character is a
                                                // warning, and both values stay null.
                                                if (string_fields[j] != "0")
                                                {
                                                    // For example, "5" adds WD100_005 and leaves both
                                                    // values null, but the raw text is still stored
                                                    // below.
                                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_005 });
                                                }
                                                else
                                                {
                                                    // A lone "0" sets keta 1 and the fraction-only
                                                    // truncation kind directly, without calling
                                                    // getMarumeKbn.
                                                    marumeKeta = 1;
                                                    marumeKbn = (int)MARUME_KBN.端数のみ切捨てる;
                                                }
                                                break;
                                            // Two- and three-character units share the same regex
                                            // check and are then split by length.
                                            case 2:
                                            case 3:
                                                // 数量_丸め単位のチェック
                                                if (!Regex.IsMatch(string_fields[j], REGEX_SURYO_MARUME_TANI))
                                                {
                                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_005 });
                                                }
                                                else
                                                {
                                                    // With three characters, the middle one sets the
                                                    // keta and the last one sets the kind.
                                                    if (string_fields[j].Length == 3)
                                                    {
                                                        char ketaNumChar = string_fields[j].ElementAt(1);

                                                        string ketaNumString = ketaNumChar.ToString();

                                                        // For a three-character unit the middle character is
                                                        // read as a digit and one is added, so a middle
                                                        // digit of 2 gives a keta of 3. Int32.Parse throws
                                                        // if that character is not a digit, so this relies
                                                        // on REGEX_SURYO_MARUME_TANI having accepted the
                                                        // value first.
                                                        marumeKeta = Int32.Parse(ketaNumString) + 1;
                                                        // The third character goes through getMarumeKbn, so
                                                        // anything other than '0', '1' or '2' leaves the
                                                        // kind null.
                                                        char lastNum = string_fields[j].ElementAt(2);

                                                        marumeKbn = getMarumeKbn(lastNum);
                                                    }
                                                    else
                                                    {
                                                        // With two characters, the first one sets the keta
                                                        // and the second one sets the kind.
                                                        char firstNum = string_fields[j].First();

                                                        // For two-character units, a leading 0 gives keta 1
                                                        // and a leading 1 to 3 gives keta 0. Any other
                                                        // leading character leaves keta null, and the second
                                                        // character picks the rounding kind.
                                                        switch (firstNum)
                                                        {
                                                            // For example, "01" gives keta 1 with the kind from
                                                            // '1', and "20" gives keta 0 with the kind from '0'.
                                                            case '0':
                                                                marumeKeta = 1;
                                                                break;
                                                            case '1':
                                                            case '2':
                                                            case '3':
                                                                marumeKeta = 0;
                                                                break;
                                                        }
                                                        char lastNum = string_fields[j].ElementAt(1);

                                                        marumeKbn = getMarumeKbn(lastNum);
                                                    }
                                                }
                                                break;
                                        }
                                        // Any quantity rounding column other than SuryoMarumeTaniU
                                        // is treated as the lower one and fills the D fields.
                                        if (col == CommonUtility.GetPropertyName(() => record.SuryoMarumeTaniU))
                                        {
                                            // These derived fields are written even when a warning
                                            // was added, in which case they hold null.
                                            record.MarumeKetaKbnU = marumeKeta;
                                            record.MarumeKbnU = marumeKbn;
                                        }
                                        else
                                        {
                                            record.MarumeKetaKbnD = marumeKeta;
                                            record.MarumeKbnD = marumeKbn;
                                        }

                                        // The raw unit text is stored whether or not it passed the
                                        // checks above.
                                        propInfo.SetValue(record, string_fields[j]);
                                    }
                                    // 単価_丸め単位、単価_丸め単位のチェック
                                    else if (_tankaMarumeTaniArray.Contains(col))
                                    {
                                        // A null code marks a unit price rounding that could not
                                        // be mapped.
                                        string hasuCho = null;

                                        // Units of any length other than 1 or 2 are stored as raw
                                        // text with a null code and no warning.
                                        switch (string_fields[j].Length)
                                        {
                                            case 1:
                                                // As for quantities, any single character other than
                                                // "0" adds WD100_005.
                                                if (string_fields[j] != "0")
                                                {
                                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_005 });
                                                }
                                                else
                                                {
                                                    // A single "0" unit price rounding maps to the same
                                                    // code as DECIMAL_1_ROUND.
                                                    hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.ToX0X1).ToString(); // 121
                                                }
                                                break;
                                            // Only two-character units are matched against the
                                            // named constants.
                                            case 2:
                                                // 単価_丸め単位のチェック
                                                if (!Regex.IsMatch(string_fields[j], REGEX_TANKA_MARUME_TANI))
                                                {
                                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = columnName, ErrorMessage = Message.WD100_005 });
                                                }
                                                else
                                                {
                                                    // A value that matches the regex but none of these
                                                    // constants leaves hasuCho null, with no error
                                                    // recorded.
                                                    switch (string_fields[j])
                                                    {
                                                        // X.XX
                                                        case DECIMAL_1_ROUND:
                                                            // The integer codes are stored as strings. Each
                                                            // trailing comment gives the resulting value.
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.ToX0X1).ToString(); // 121
                                                            break;
                                                        case DECIMAL_1_FLOOR:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.ToX0).ToString(); // 101
                                                            break;
                                                        case DECIMAL_1_CELING:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.ToX1).ToString(); // 111
                                                            break;
                                                        // XX.X
                                                        case INTEGER_1_ROUND:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0XX1).ToString(); // 122
                                                            break;
                                                        case INTEGER_1_FLOOR:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0XX).ToString(); // 102
                                                            break;
                                                        case INTEGER_1_CELING:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X1XX).ToString(); // 112
                                                            break;
                                                        // XXX.X
                                                        case INTEGER_10_ROUND:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0X1XX10).ToString(); // 123
                                                            break;
                                                        case INTEGER_10_FLOOR:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0XX10).ToString(); // 103
                                                            break;
                                                        case INTEGER_10_CELING:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X1XX10).ToString(); // 113
                                                            break;
                                                        // XXXX.X
                                                        case INTEGER_100_ROUND:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0X1XX100).ToString(); // 124
                                                            break;
                                                        case INTEGER_100_FLOOR:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0XX100).ToString(); // 104
                                                            break;
                                                        case INTEGER_100_CELING:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X1XX100).ToString(); // 114
                                                            break;
                                                        // XXXXX.X
                                                        case INTEGER_1000_ROUND:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0X1XX1000).ToString(); // 125
                                                            break;
                                                        case INTEGER_1000_FLOOR:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X0XX1000).ToString(); // 105
                                                            break;
                                                        case INTEGER_1000_CELING:
                                                            hasuCho = ((int)K_ESCOMPASS_COMMON_LIB.DataObject.DObject.Tm_2219_HasuChoseiCd.X1XX1000).ToString(); // 115
                                                            break;
                                                    }
                                                }
                                                break;
                                        }

                                        // The upper column fills HasuChoseiCdU; any other unit
                                        // price rounding column fills HasuChoseiCdD.
                                        if (col == CommonUtility.GetPropertyName(() => record.TankaMarumeTaniU))
                                        {
                                            record.HasuChoseiCdU = hasuCho;
                                        }
                                        else
                                        {
                                            record.HasuChoseiCdD = hasuCho;
                                        }
                                        // The raw text is kept alongside the derived code, even
                                        // when that code is null.
                                        propInfo.SetValue(record, string_fields[j]);
                                    }
                                    // 上記以外の項目
                                    else
                                    {
                                        // Only free-text columns go through the character
                                        // remapping; the rounding-unit columns above keep their
                                        // raw text.
                                        string tmp = convertUndefinedCharactor(string_fields[j]);
                                        propInfo.SetValue(record, tmp);
                                    }
                                }
                            }
                        }

                        // 規格以外が空白で規格が記載されている場合は摘要行とする
                        if (record.IsBlankExceptKikaku(torikomiSetei.COMMENT2_SONOTA1)
                            && !string.IsNullOrEmpty(record.Kikaku))
                        {
                            // Whether a field counts as blank depends on COMMENT2_SONOTA1 from the
                            // settings given to SelectImportTarget, so those settings must already
                            // be stored.
                            record.TekiyoGyoFlg = true;
                        }

                        // 取込対象の行
                        if (record.KaisoLevel == 0 || ((record.KomokuType != KOMOKU_TYPE_HEADER)
                                                    && (record.KomokuType != KOMOKU_TYPE_COMMENT_AND_BLANK
                                                    || !record.IsBlank(torikomiSetei.COMMENT2_SONOTA1))))
                        {
                            // 保持レコードに追加
                            seltavikFileWorkM.Add(record);
                        }
                        // Rows dropped by the check above still advance gyoNo. That check keeps a
                        // row when KaisoLevel is 0, or when it is neither a header type nor a
                        // comment-and-blank row judged blank. A dropped row never counts toward
                        // the final HasError check, even if its fields failed.
                        gyoNo++;
                    }
                }
            }
            catch
            {
                // This result is returned whatever kind of exception occurred, so it does not by
                // itself show that opening the file failed.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            // エラーの項目を含んでいる取込対象外レコードがあるか？
            bool hasError = seltavikFileWorkM.Where(p => p.HasError).Any();

            // Only rows marked HasError make the whole read fail. Errors that were only added to
            // importErrorList leave the result SUCCESS here, and ImportFile turns them into
            // WARNING_DATA_FORMAT later.
            return hasError ? D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT : D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 規格から丸め区分を算出
        /// </summary>
        /// <param name="marumeKbnChar">丸め区分</param>
        /// <returns>丸め区分</returns>
        private int? getMarumeKbn(char marumeKbnChar)
        {
            // Any character other than '0', '1' or '2' returns null, and callers store that null
            // without adding an error.
            int? marumeKbn = null;

            // For example, '1' gives MARUME_KBN.まるめる and '2' gives MARUME_KBN.まるめない.
            switch (marumeKbnChar)
            {
                // 端数のみ切り捨てる
                case '0':
                    marumeKbn = (int)MARUME_KBN.端数のみ切捨てる;
                    break;
                // まるめる
                case '1':
                    marumeKbn = (int)MARUME_KBN.まるめる;
                    break;
                // まるめない
                case '2':
                    marumeKbn = (int)MARUME_KBN.まるめない;
                    break;
            }

            // The result feeds MarumeKbnU or MarumeKbnD for two- and three-character quantity
            // rounding units.
            return marumeKbn;
        }
    }
}
