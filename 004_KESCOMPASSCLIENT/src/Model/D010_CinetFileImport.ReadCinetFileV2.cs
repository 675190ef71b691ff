/*
 * Reads a tab-delimited Shift_JIS import file into DObjCinetFileWorkV2 records, checking each
 * row's field count and each field's length, emptiness and numeric form. Problems are logged in
 * importErrorList, and each record keeps its own Error_Su count. readCinetFileV2 returns a result
 * code, and it calls convertEachItemOfTorikomiData only when no record has a counted error. That
 * method classifies each record, spreads its detail code over numbered hierarchy properties and
 * derives Kaiso and Disp_No. The code relies on shared fields: torikomiSetei, importErrorList,
 * cinetWork1, cinetWork2 and the _cinetV2 item tables. getMeishoList separately cuts a multi-line
 * code string into fixed-length pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System.Data;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        /// <summary>
        /// Cinetファイルの明細コードを分割して文字列リストを取得する
        /// </summary>
        /// <param name="target">取得対象の文字列</param>
        /// <param name="length">取得する文字列の長さ</param>
        /// <returns>指定された長さの文字列リスト</returns>
        private IList<string> getMeishoList(string target, int length)
        {
            // A null or empty target yields an empty list instead of being split.
            if (string.IsNullOrEmpty(target))
            {
                return new List<string>();
            }
            string[] arr;

            //明細コードの区切り文字が読み込んだファイルと違う場合があるので、OPTによって置換する
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.A110800066)
            {
                // Under this option code, line breaks are removed entirely rather than treated as
                // separators, and only the characters in _exCollec split the string.
                target = target.Replace("\r\n", string.Empty).Replace("\n", string.Empty);
                arr = target.Split(_exCollec, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                // CRLF is first folded to LF so one split character covers both endings;
                // "A\r\nB\n\nC" gives "A", "B", "C", because RemoveEmptyEntries drops the blank
                // line.
                target = target.Replace("\r\n", "\n");
                arr = target.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }

            // Each separated piece is passed with length to SplitString, and the results are
            // flattened into one list in the original order.
            IList<string> meisai = arr.SelectMany(x => SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(x, length)).ToArray();

            return meisai;
        }

        #region Cinetファイル取込
        /// <summary>
        /// Cinetファイル読込
        /// </summary>
        private D000_FileImportCommon.IMPORT_RESULT readCinetFileV2()
        {
            // The file is decoded as Shift_JIS, so byte-length checks below count bytes in that
            // encoding.
            var sjis = Encoding.GetEncoding("Shift_JIS");
            try
            {
                // Any exception thrown outside the inner ReadFields catch, including failing to
                // open this path, falls to the outer catch and returns ERR_FILE_OPEN.
                using (var tp = new TextFieldParser(torikomiSetei.DIRECTORY_PATH, sjis))
                {
                    //区切り文字にタブを指定
                    tp.SetDelimiters("\t");
                    // Surrounding spaces are kept, so the length checks see each field exactly as
                    // written.
                    tp.TrimWhiteSpace = false;

                    // Numbered from 1 and incremented once for each record returned by ReadFields;
                    // used as RowNumber in every error entry.
                    var gyo_no = 0;
                    // フィールドを読み取る
                    while (!tp.EndOfData)
                    {
                        string[] data;
                        try
                        {
                            // A line the parser cannot read aborts the whole import with
                            // ERR_FILE_READ; records already added to cinetWork2 stay there.
                            data = tp.ReadFields();
                        }
                        catch (Exception)
                        {
                            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                        }
                        var record = new DObjCinetFileWorkV2();
                        //ファイル行数をカウントして行番号を取得
                        gyo_no++;
                        record.Gyo_No = gyo_no;
                        //レコード一件ずつ必要な要素が全て記録されているかチェック
                        var recordLength = _cinetV2RecordItemInfo.Count;
                        // The field count must equal the number of item definitions. A mismatched
                        // row gets one error and Error_Su 1. It is still stored so the final error
                        // count sees it, and its fields are not checked further.
                        if (data.Length != recordLength)
                        {
                            importErrorList.Add(new VmImportErrorList 
                            { 
                                RowNumber = record.Gyo_No,
                                ItemName = null,
                                ErrorMessage = string.Format(Resource.Message.ED000_013, recordLength),
                            });
                            record.Error_Su += 1;
                            cinetWork2.Add(record);
                            continue;
                        }

                        //行の各要素が要求要素数を満たしているかチェック
                        for (int i = 0; i < recordLength; i++)
                        {
                            // Expected length of the item at this position; _cinetV2RecordItemInfo
                            // is indexed in file column order.
                            var itemLength = _cinetV2RecordItemInfo[i].Length;
                            int result;
                            //文字列要素は文字数、文字列以外は文字数換算のバイト数をチェック
                            if (_cinetV2StringLengthCollection.Contains(_cinetV2RecordItemInfo[i].Name))
                            {
                                result = CommonUtility.CheckStrLen(data[i], itemLength);
                            }
                            else
                            {
                                result = CommonUtility.CheckStrLenB(data[i], itemLength);
                            }
                            //要求要素数を満たしていない時
                            if (result == -1)
                            {
                                importErrorList.Add(new VmImportErrorList
                                {
                                    RowNumber = record.Gyo_No,
                                    ItemName = _cinetV2RecordItemInfo[i].LogicalName,
                                    ErrorMessage = string.Format(Resource.Message.ED000_014, itemLength),
                                });
                                //必須項目に関するエラーの場合はエラーカウント対象とする
                                if (_cinetV2NotEmptyCollection.Contains(_cinetV2RecordItemInfo[i].Name))
                                {
                                    record.Error_Su += 1;
                                    continue;
                                }
                            }

                            //この時点で取得した要素が空文字だった場合
                            if (string.IsNullOrEmpty(data[i]))
                            {
                                var propName = _cinetV2RecordItemInfo[i].Name;
                                // Required items and the three numeric items MEISAI_SU, TANKA and
                                // MEISAI_KG are logged as empty. Only required items add to
                                // Error_Su, so an empty quantity, price or weight is reported but
                                // does not block the import.
                                if (_cinetV2NotEmptyCollection.Contains(propName) || propName == CommonUtility.GetPropertyName(() => record.CIN_1218_MEISAI_SU) || propName == CommonUtility.GetPropertyName(() => record.CIN_1222_TANKA) || propName == CommonUtility.GetPropertyName(() => record.CIN_1223_MEISAI_KG))
                                {
                                    importErrorList.Add(new VmImportErrorList
                                    {
                                        RowNumber = gyo_no,
                                        ItemName = _cinetV2RecordItemInfo[i].LogicalName,
                                        ErrorMessage = Resource.Message.ED000_015,
                                    });
                                    if (_cinetV2NotEmptyCollection.Contains(propName))
                                    {
                                        record.Error_Su += 1;
                                    }
                                }
                                continue;
                            }

                            // dynamic lets the string be passed to TryParse and SetValue with
                            // overloads resolved at run time.
                            dynamic val = data[i];
                            // The record property is found by the item's Name; when no property
                            // matches, the field passes the checks above but is not stored.
                            var prop = record.GetType().GetProperty(_cinetV2RecordItemInfo[i].Name);
                            if (prop != null)
                            {
                                if (prop.PropertyType.Equals(typeof(decimal?)))
                                {
                                    decimal dataVal;
                                    // A non-decimal value is always logged and left unset, but it
                                    // is counted as an error only for MEISAI_SU, TANKA and
                                    // MEISAI_KG.
                                    if (!decimal.TryParse(val, out dataVal))
                                    {
                                        importErrorList.Add(new VmImportErrorList
                                        {
                                            RowNumber = gyo_no,
                                            ItemName = _cinetV2RecordItemInfo[i].LogicalName,
                                            ErrorMessage = Resource.Message.ED000_012,
                                        });
                                        if (prop.Name == CommonUtility.GetPropertyName(() => record.CIN_1218_MEISAI_SU)
                                            || prop.Name == CommonUtility.GetPropertyName(() => record.CIN_1222_TANKA)
                                            || prop.Name == CommonUtility.GetPropertyName(() => record.CIN_1223_MEISAI_KG))
                                        {
                                            record.Error_Su += 1;
                                        }
                                    }
                                    else
                                    {
                                        prop.SetValue(record, dataVal);
                                    }
                                }
                                else if (prop.PropertyType.Equals(typeof(string)))
                                {
                                    // These two codes are stored as strings but must parse as int:
                                    // "12" is stored, while "1A" is logged and counted.
                                    if (prop.Name == CommonUtility.GetPropertyName(() => record.CIN_1288_MEISAI_ZOKUSEI_CD)
                                        || prop.Name == CommonUtility.GetPropertyName(() => record.CIN_1289_HOJO_MEISAI_CD))
                                    {
                                        int checkVal;
                                        if (!int.TryParse(val, out checkVal))
                                        {
                                            importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = gyo_no,
                                                ItemName = _cinetV2RecordItemInfo[i].LogicalName,
                                                ErrorMessage = Resource.Message.ED000_012,
                                            });
                                            record.Error_Su += 1;
                                        }
                                        else
                                        {
                                            prop.SetValue(record, val);
                                        }
                                    }
                                    else
                                    {
                                        // Every other string field is limited to 1024 bytes; a
                                        // longer value is counted as an error and not stored.
                                        result = CommonUtility.CheckStrLenB(val, 1024);
                                        if (result == -1)
                                        {
                                            record.Error_Su += 1;
                                            importErrorList.Add(new VmImportErrorList
                                            {
                                                RowNumber = gyo_no,
                                                ItemName = _cinetV2RecordItemInfo[i].LogicalName,
                                                ErrorMessage = Resource.Message.ED000_021,
                                            });
                                        }
                                        else
                                        {
                                            prop.SetValue(record, val);
                                        }
                                    }
                                }
                            }
                        }
                        // Every parsed row is added, including rows with errors, so the error
                        // count below covers all of them.
                        cinetWork2.Add(record);
                    }
                }
            }
            catch (Exception)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }
            //エラーが一つでもあったら取込失敗とする
            var errorCount = cinetWork2.Where(item => item.Error_Su > 0).Count();
            if (errorCount > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            //取込データの各項目を整形したりする処理
            convertEachItemOfTorikomiData();

            //「合計行取込みしない」がチェックされていた場合の処理
            if (NotImportSubtotalRow)
            {
                // Rows with Zokusei_Kbn 3 are dropped, and the filtered copy replaces cinetWork2.
                cinetWork2 = cinetWork2.Where(x => x.Zokusei_Kbn != 3).ToList();
            }

            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 取込データの行ごとの各項目を整形したりする処理
        /// </summary>
        private void convertEachItemOfTorikomiData()
        {
            // torikomiSetei.VERSION chooses which work list is converted: 1 uses cinetWork1 and 2
            // uses cinetWork2.
            if (torikomiSetei.VERSION == 1)
            {
                foreach (var record in cinetWork1)
                {
                    //内訳明細か明細化を、このタイミングで判別しておく
                    record.Uchiwake_Meisai =judgeUchiwakeMeisaiV1(record);
                    // Only the values 0 and 1 dispatch to a classifier; any other result leaves
                    // the record's category settings untouched.
                    switch (record.Uchiwake_Meisai)
                    {
                        case 0:
                            setUchiwakeZokuseShubetsuKbnV1(record);
                            break;
                        case 1:
                            setMeisaiZokuseiShubetsuKbnV1(record);
                            break;
                    }

                    // Each extracted level value is written to the property named KAISO_NO plus
                    // its 1-based position, so index 0 goes to the property ending in 1.
                    var meisaiList = extractMeisaiCd(record.CIN_1200_MEISAI_CD);
                    for (var i = 0; i < meisaiList.Count; i++)
                    {
                        var pro = record.GetType().GetProperty(KAISO_NO + (i + 1));
                        pro.SetValue(record, meisaiList[i]);
                    }
                    // Kaiso is the index of the first 0, and Disp_No the last nonzero value. For
                    // [3, 2, 0, 0] that gives Kaiso 2 and Disp_No 2. The list must therefore hold
                    // at least one 0 and at least one nonzero value.
                    record.Kaiso = meisaiList.Select((kaisoNo, index) => new { kaisoNo = kaisoNo, index = index }).Where(kaisoNoAndIndex => kaisoNoAndIndex.kaisoNo == 0).Select(kaisoNoAndIndex => kaisoNoAndIndex.index).First();
                    record.Disp_No = meisaiList.Where(kaiso => kaiso != 0).Last();
                }
            }
            else if (torikomiSetei.VERSION == 2)
            {
                foreach (var record in cinetWork2)
                {
                    //内訳明細か明細化を、このタイミングで判別しておく
                    record.Uchiwake_Meisai = judgeUchiwakeMeisaiV2(record);
                    // The category is set before the hierarchy is known, so the setter called here
                    // uses the judged value even if the Kaiso check below changes it.
                    switch (record.Uchiwake_Meisai)
                    {
                        case 0:
                            setUchiwakeZokuseiShubetsuKbnV2(record);
                            break;
                        case 1:
                            setMeisaiZokuseiShubetsuKbnV2(record);
                            break;
                    }

                    var meisaiList = extractMeisaiCd(record.CIN_1200_MEISAI_CD);
                    for (var i = 0; i < meisaiList.Count; i++)
                    {
                        var pro = record.GetType().GetProperty(KAISO_NO + (i + 1));
                        pro.SetValue(record, meisaiList[i]);
                    }
                    // Same derivation as above: first zero index and last nonzero value of the
                    // extracted levels.
                    record.Kaiso = meisaiList.Select((kaisoNo, index) => new { kaisoNo = kaisoNo, index = index }).Where(kaisoNoAndIndex => kaisoNoAndIndex.kaisoNo == 0).Select(kaisoNoAndIndex => kaisoNoAndIndex.index).First();
                    record.Disp_No = meisaiList.Where(kaiso => kaiso != 0).Last();

                    //階層が1の場合は、内訳明細区分を0:内訳明細に更新する
                    if (record.Kaiso == 1)
                    {
                        // A top-level record is always treated as category 0, whatever the earlier
                        // judgment returned.
                        record.Uchiwake_Meisai = 0;
                    }
                    switch (record.Uchiwake_Meisai)
                    {
                        case 0:
                            //"内訳明細"の時に、明細属性区分が"1（明細）"の場合
                            if (record.Zokusei_Kbn == 1)
                            {
                                //すでにエラーが存在している場合は削除
                                var err = importErrorList.Where(x => (int?)x.RowNumber == record.Gyo_No
                                                                && (x.ItemName == _cinetV2RecordItemInfo[13].LogicalName
                                                                || x.ItemName == _cinetV2RecordItemInfo[15].LogicalName
                                                                || x.ItemName == _cinetV2RecordItemInfo[16].LogicalName)).ToArray();
                                // The matches are copied with ToArray first, so removing them does
                                // not modify the list while it is being enumerated.
                                foreach (var item in err)
                                {
                                    importErrorList.Remove(item);
                                }
                            }
                            break;
                        case 1:
                            //"明細"の時に、明細属性区分が「1:明細」の場合
                            if (record.Zokusei_Kbn == 1)
                            {
                                //すでにエラーが存在している場合は削除
                                var err = importErrorList.Where(x => (int?)x.RowNumber == record.Gyo_No
                                                                && (x.ItemName == _cinetV2RecordItemInfo[13].LogicalName
                                                                || x.ItemName == _cinetV2RecordItemInfo[15].LogicalName
                                                                || x.ItemName == _cinetV2RecordItemInfo[16].LogicalName)).ToArray();
                                foreach (var item in err)
                                {
                                    importErrorList.Remove(item);
                                }
                            }
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
