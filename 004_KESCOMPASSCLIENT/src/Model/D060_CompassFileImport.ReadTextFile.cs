/*
 * Reads a Shift_JIS text file of fixed-length byte records and loads it into the importer's work
 * objects. The first line is a header parsed into compassWorkHD, and every later line becomes a
 * DObjCompassFileWorkDT detail record. Each field is cut out by byte offset and length from the
 * item-info lists, then written to the property of the same name through reflection. Problems go
 * to importErrorList as messages; only some of them also raise an Error_Su count, and only those
 * counts decide the returned result. When an initial file path is passed, the header is skipped
 * and details go to compassWorkInitMeisai instead of compassWorkDT.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 読込ファイル内容取得
        /// </summary>
        /// <param name="initFilePath"></param>
        /// <returns></returns>
        private D000_FileImportCommon.IMPORT_RESULT readTextFile(string initFilePath = null)
        {
            // A non-null path marks the initial-load mode, which changes header handling and the
            // list that receives detail records.
            bool isInit = initFilePath != null;
            string filepath = torikomiSetei.DIRECTORY_PATH;

            if (isInit)
            {
                filepath = initFilePath;
            }

            // Only the extension is checked, before the file is opened; a mismatch returns
            // ERR_FILE_FORMAT without touching any of the work lists.
            string extension = System.IO.Path.GetExtension(filepath).ToLower();

            switch (extension)
            {
                case EXTENSION_WITH_PERIOD_TXT_LOWER:
                case EXTENSION_WITH_PERIOD_TXT_UPPER:
                    break;
                default:
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
            }

            // This outer catch covers the encoding lookup and the opening of the reader, so a
            // failure there returns ERR_FILE_OPEN.
            try
            {
                // Shift_JIS固定とする
                var sjisEnc = Encoding.GetEncoding("Shift_JIS");

                // Disposing the reader in using also runs on the early return from the inner
                // catch.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(filepath, sjisEnc))
                {
                    // 行カウンタ
                    int rowCounter = 0;

                    // Any exception while reading or parsing lines returns ERR_FILE_READ. Records
                    // and messages added before the failing line stay in their lists.
                    try
                    {
                        // Peek returns -1 at end of stream, so the loop reads every remaining
                        // line, including an empty final one if present.
                        while (sr.Peek() >= 0)
                        {
                            // Each line is encoded back to Shift_JIS bytes so that field offsets
                            // count bytes, not characters. For example, ten full-width characters
                            // take 20 bytes, but only ten characters in str.
                            string str = sr.ReadLine();
                            rowCounter++;
                            // 1行ごとのレイアウト長さ詳細（半角全角区別のため）
                            var byteBuffer = Encoding.GetEncoding("Shift_JIS").GetBytes(str);

                            // 1行目のヘッダレコード
                            if (rowCounter == 1)
                            {
                                // 初期取得の場合はスキップ
                                if (!isInit)
                                {
                                    // 2816バイトでない
                                    if (byteBuffer.Length != RECORD_MAX_LENGTH)
                                    {
                                        // A header of the wrong byte length is counted on
                                        // compassWorkHD, which later makes the method return
                                        // ERR_DATA_FORMAT.
                                        this.compassWorkHD.Error_Su += 1;
                                        this.importErrorList.Add(new VmImportErrorList
                                        {
                                            RowNumber = rowCounter,
                                            ItemName = string.Empty,
                                            ErrorMessage = string.Format(Message.ED000_013, RECORD_MAX_LENGTH),
                                        });
                                    }
                                    else
                                    {
                                        // 1行目は固定長ヘッダレコード。固定長1バイトから読む(1オリジン)
                                        foreach (var item in this._compassHdRecordItemInfo)
                                        {
                                            // item.Index is passed as the zero-based byte offset
                                            // into the line buffer. A field reaching past the
                                            // buffer makes GetString throw, which ends in
                                            // ERR_FILE_READ. Trailing padding is trimmed off.
                                            string splitStr = sjisEnc.GetString(byteBuffer, item.Index, item.Length).TrimEnd();
                                            if (string.IsNullOrEmpty(splitStr))
                                            {
                                                // Blank header fields are skipped, so the matching
                                                // property keeps whatever value it already had.
                                                continue;
                                            }
                                            // Items with no matching property on the header object
                                            // are ignored. Of the matching properties, only
                                            // decimal? and string types are filled.
                                            PropertyInfo prop = this.compassWorkHD.GetType().GetProperty(item.Name);
                                            if (prop != null)
                                            {
                                                if (prop.PropertyType.Equals(typeof(decimal?)))
                                                {
                                                    // Decimalに変換できない場合エラー
                                                    decimal val;
                                                    if (!decimal.TryParse(splitStr, out val))
                                                    {
                                                        // A header value that does not parse as a number is
                                                        // only reported. Error_Su is not raised, so this
                                                        // alone does not change the result.
                                                        this.importErrorList.Add(new VmImportErrorList
                                                        {
                                                            RowNumber = rowCounter,
                                                            ItemName = item.LogicalName,
                                                            ErrorMessage = Message.ED000_012,
                                                        });
                                                        // エラーデータは値はNULLのままにする
                                                    }
                                                    else
                                                    {
                                                        prop.SetValue(this.compassWorkHD, val);
                                                    }
                                                }
                                                else if (prop.PropertyType.Equals(typeof(string)))
                                                {
                                                    prop.SetValue(this.compassWorkHD, splitStr);
                                                }
                                            }
                                        }
                                    }
                                }
                                continue;
                            }

                            // 2行目以降の明細行
                            var newRecord = new DObjCompassFileWorkDT();

                            // 2816バイトでない
                            if (byteBuffer.Length != RECORD_MAX_LENGTH)
                            {
                                // A detail line of the wrong length is still stored, with its
                                // count and row number set, so it shows up in the error check at
                                // the end. It goes to compassWorkDT even in initial-load mode, and
                                // it skips field parsing and convertData.
                                newRecord.Error_Su += 1;
                                newRecord.Gyo_No = rowCounter;
                                this.compassWorkDT.Add(newRecord);
                                this.importErrorList.Add(new VmImportErrorList
                                {
                                    RowNumber = rowCounter,
                                    ItemName = string.Empty,
                                    ErrorMessage = string.Format(Message.ED000_013, RECORD_MAX_LENGTH),
                                });
                                continue;
                            }

                            // 2行目以降は固定長明細レコード。固定長1バイトから読む(1オリジン)
                            foreach (var item in this._compassDtRecordItemInfo)
                            {
                                // Unlike the header, blank detail fields are not skipped here.
                                // Blankness is judged per property below, and a blank unmapped BUF
                                // item fails its numeric check.
                                string splitStr = sjisEnc.GetString(byteBuffer, item.Index, item.Length).TrimEnd();
                                
                                PropertyInfo prop = newRecord.GetType().GetProperty(item.Name);

                                if (prop != null)
                                {
                                    // A blank value leaves the property unset. It is reported only
                                    // for items in the not-blank list, and counted as an error
                                    // only if the item is also in the blank-error list; otherwise
                                    // the message is a warning.
                                    if (splitStr == string.Empty)
                                    {
                                        if (this._compassDtNotBlankItemInfo.Contains(prop.Name))
                                        {
                                            if (this._compassDtBlankErrorItemInfo.Contains(prop.Name))
                                            {
                                                newRecord.Error_Su += 1;
                                            }
                                            this.importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = rowCounter,
                                                ItemName = item.LogicalName,
                                                ErrorMessage = Message.ED000_015,
                                            });
                                        }
                                    }
                                    else if (prop.PropertyType.Equals(typeof(int?)))
                                    {
                                        // Intに変換できない場合エラー
                                        int val;
                                        // Whether a parse failure counts toward Error_Su depends
                                        // on getErrorOrWarning for this property. The message is
                                        // added either way.
                                        if (!int.TryParse(splitStr, out val))
                                        {
                                            var errorWarningKbn = this.getErrorOrWarning(prop.Name);
                                            if (errorWarningKbn == ErrorWarningKbn.Error)
                                            {
                                                newRecord.Error_Su += 1;
                                            }
                                            this.importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = rowCounter,
                                                ItemName = item.LogicalName,
                                                ErrorMessage = Message.ED000_012,
                                            });
                                            // エラーデータは値はNULLのままにする
                                        }
                                        else
                                        {
                                            // 最小・最大値チェック
                                            var tempVal = this._compassDtRecordItemNumRangeInfo.Where(range => range.Name == prop.Name);
                                            // The range check runs only when exactly one range
                                            // entry has this name. No entry, or duplicate entries,
                                            // skip the check.
                                            if (tempVal.Count() == 1)
                                            {
                                                var get = tempVal.First();
                                                // With MinValue 1 and a value of 0, MIN_ERROR is
                                                // returned, the record is counted, and the message
                                                // is formatted with 1.
                                                switch (SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckNumRange<int>(val, get.MinValue, get.MaxValue))
                                                {
                                                    case SYMETEC_COMMON_LIB.Utility.CommonUtility.CHECK_NUM_RANGE_RET.MIN_ERROR:
                                                        newRecord.Error_Su += 1;
                                                        this.importErrorList.Add(new VmImportErrorList
                                                        {
                                                            RowNumber = rowCounter,
                                                            ItemName = item.LogicalName,
                                                            ErrorMessage = string.Format(Message.ED000_016, get.MinValue),
                                                        });
                                                        break;
                                                    case SYMETEC_COMMON_LIB.Utility.CommonUtility.CHECK_NUM_RANGE_RET.MAX_ERROR:
                                                        newRecord.Error_Su += 1;
                                                        this.importErrorList.Add(new VmImportErrorList
                                                        {
                                                            RowNumber = rowCounter,
                                                            ItemName = item.LogicalName,
                                                            ErrorMessage = string.Format(Message.ED000_017, get.MaxValue),
                                                        });
                                                        break;
                                                }
                                            }
                                            // The parsed value is stored even when it failed the
                                            // range check, so the record holds the out-of-range
                                            // number along with its error count.
                                            prop.SetValue(newRecord, val);
                                        }
                                    }
                                    else if (prop.PropertyType.Equals(typeof(decimal?)))
                                    {
                                        // Decimalに変換できない場合エラー
                                        decimal val;
                                        // Decimal fields follow the same error-or-warning rule as
                                        // integer fields, but they have no range check.
                                        if (!decimal.TryParse(splitStr, out val))
                                        {
                                            var errorWarningKbn = this.getErrorOrWarning(prop.Name);
                                            if (errorWarningKbn == ErrorWarningKbn.Error)
                                            {
                                                newRecord.Error_Su += 1;
                                            }
                                            this.importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = rowCounter,
                                                ItemName = item.LogicalName,
                                                ErrorMessage = Message.ED000_012,
                                            });
                                            // エラーデータは値はNULLのままにする
                                        }
                                        else
                                        {
                                            prop.SetValue(newRecord, val);
                                        }
                                    }
                                    else if (prop.PropertyType.Equals(typeof(DateTime?)))
                                    {
                                        // DateTimeに変換できない場合エラー
                                        DateTime val;
                                        // DateTime.TryParse uses the current culture's formats. A
                                        // failure only adds the warning message and never raises
                                        // Error_Su.
                                        if (!DateTime.TryParse(splitStr, out val))
                                        {
                                            this.importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = rowCounter,
                                                ItemName = item.LogicalName,
                                                // エラーデータはWarning扱いとして、取り込み中止とは別メッセージとする
                                                ErrorMessage = Message.WD060_001,
                                            });
                                            // エラーデータは値はNULLのままにする
                                        }
                                        else
                                        {
                                            prop.SetValue(newRecord, val);
                                        }
                                    }
                                    else if (prop.PropertyType.Equals(typeof(string)))
                                    { 
                                        // These two string properties must hold digits.
                                        // GetPropertyName takes each name from the lambda, so the
                                        // comparison follows the property names.
                                        if ((prop.Name == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => newRecord.GYOSHU_CD)) 
                                         || (prop.Name == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => newRecord.MEISAI_BANGO)))
                                        {
                                            // Intに変換できない場合エラー
                                            Int32 val;
                                            // A non-numeric code is reported but not counted, and
                                            // the text is stored anyway. For example, "A1" adds
                                            // ED000_012 and the property still gets "A1".
                                            if (!int.TryParse(splitStr, out val))                     
                                            {
                                                this.importErrorList.Add(new VmImportErrorList
                                                {
                                                    RowNumber = rowCounter,
                                                    ItemName = item.LogicalName,
                                                    ErrorMessage = Message.ED000_012,
                                                });
                                            }
                                        }

                                        prop.SetValue(newRecord, splitStr);
                                    }
                                }
                                else
                                {
                                    // BUFは数値チェック（通常値及び0は想定していない値）
                                    if (item.Name == BUF)
                                    {
                                        // BUF has no property on the record, so the check only
                                        // adds a message and never counts an error. Blank or
                                        // padded content fails TryParse here.
                                        Int32 val;
                                        if (!int.TryParse(splitStr, out val))
                                        {
                                            this.importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = rowCounter,
                                                ItemName = item.LogicalName,
                                                ErrorMessage = Message.ED000_012,
                                            });
                                        }
                                    }
                                }
                            }

                            // Gyo_No is set before convertData, so the conversion step and later
                            // messages can refer to the source line.
                            newRecord.Gyo_No = rowCounter;
                            convertData(newRecord);

                            // Detail rows from the initial file are kept apart from the regular
                            // import list, so the final error count only looks at compassWorkDT.
                            if (!isInit)
                            {
                                this.compassWorkDT.Add(newRecord);
                            }
                            else
                            {
                                this.compassWorkInitMeisai.Add(newRecord);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        // Returning here skips the data-format checks below, even if some records
                        // already carry errors.
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                    }
                }
            }
            catch (System.Exception)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            // The lists and counts are appended to and not cleared in this method. The checks
            // below therefore also see anything the caller left in compassWorkHD or compassWorkDT.
            if (this.compassWorkHD.Error_Su > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            // Only records with a positive Error_Su block the import. Warnings left in
            // importErrorList still allow SUCCESS to be returned.
            int errorCounter = this.compassWorkDT.Where(item => item.Error_Su > 0).Count();
            if (errorCounter > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            // SUCCESS can therefore come back while importErrorList still holds warning-level
            // messages for the caller to show.
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }
    }
}
