/*
 * Reads a CINET V1 file into this importer's shared state. The whole file is loaded as bytes and
 * the per-block line bytes are stripped. Header (鏡) tag/length/value fields are then written by
 * reflection onto cinetKagami1. Each detail row becomes a DObjCinetFileWorkV1 added to cinetWork1,
 * followed by extra rows created when its 品名 splits into more than two lines. Problems are
 * collected in importErrorList, but only an unreadable file, a too-short file, a declined dialog,
 * a missing detail end marker or a row with Error_Su above zero stops the import, so SUCCESS can
 * be returned while importErrorList still holds entries. The tag tables
 * _cinetV1ItemInfoCollectionKagami and _cinetV1ItemInfoCollectionMeisai map tags to properties,
 * and the item conversion and subtotal filter run only after every row passes.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.IO;
using System.Text;
using System.Linq;
using K_ESCOMPASS_CLIENT.Model;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Data;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// CINET のファイル取込
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {



        /// <summary>
        /// CINETの鏡データを読み込みます。
        /// </summary>
        /// <returns>取込結果</returns>
        private D000_FileImportCommon.IMPORT_RESULT readCinetFileV1()
        {
            // Every field is decoded with the encoding registered under the JIS name; items
            // flagged IsMultiByte are decoded with SHIFT_IN_CD placed in front of their bytes.
            Encoding encFrom = Encoding.GetEncoding(JIS);

            //オプション更新版
            bool isGardezaModeFlg = false;

            // The mode needs both the per-mesh system type and the GARDEZA option code; when on,
            // 品名, 規格仕様 and 備考 of each detail row are narrowed before they are split into lines.
            if ((((App)Application.Current).SystemType == ClientConstant.SystemType.IndividualProductionPerMesh)
                    && (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE)ClientConstant.GARDEZA_SYSTEM_OPTION))
            {
                isGardezaModeFlg = true;
            }

            byte[] byts;
            // Any exception while reading the file maps to ERR_FILE_OPEN without adding an entry
            // to importErrorList.
            try
            {
                byts = File.ReadAllBytes(torikomiSetei.DIRECTORY_PATH);
            }
            catch (Exception)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            // 改行コードを取る
            List<byte> bytList = new List<byte>();
            // The file is handled in 251-byte blocks and a partial last block is dropped. For
            // example, an 800-byte file gives blocks 0 to 2: blocks 0 and 1 are copied whole (502
            // bytes), block 2 loses its first byte, and bytes 753 onward are ignored unless a
            // delimiter block is met first.
            for (int blockIdx = 0; blockIdx < byts.Length / 251; blockIdx++)
            {
                // 区切り文字判定
                // 区切り文字の前に改行コードが入っていたら外す
                if (byts[blockIdx * 251] == KUGIRI_MOJI_9_0X39)
                {
                    // When a block starts with the delimiter, everything from there to the end of
                    // the file is copied with no further stripping. Blocks 0 and 1 keep their
                    // first byte; later blocks drop it, just as ordinary later blocks do.
                    if (blockIdx == 0 || blockIdx == 1)
                    {
                        bytList.AddRange(byts.Skip(blockIdx * 251));
                        break;
                    }

                    bytList.AddRange(byts.Skip(blockIdx * 251 + 1));
                    break;
                }

                // 鏡データと先頭行以外は1バイト追加
                if (blockIdx == 0 || blockIdx == 1)
                {
                    bytList.AddRange(byts.Skip(blockIdx * 251).Take(251));
                }
                else
                {
                    // From block 2 on, the first byte of each block is treated as a line byte and
                    // skipped, and the KAGAMI_END_0XFA constant is used as the number of bytes
                    // taken.
                    bytList.AddRange(byts.Skip(blockIdx * 251 + 1).Take(KAGAMI_END_0XFA));
                }
            }

            // From here on, every index refers to this compacted array, not to the file offsets.
            byts = bytList.ToArray();

            // 鏡1 ... 251byte, 鏡2 ... 251byte, 明細 ... 250byte 固定
            if (byts.Length <= V1_MODE_HANTEI_INDEX2)
            {
                // Stopping here guarantees that byts[V1_MODE_HANTEI_INDEX2] can be read by the
                // format check below.
                importErrorList.Add(new VmImportErrorList() { ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED010_002 });
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            // 書式判定用(1031=0101を見る)
            int offset;
            // Both format bytes must equal V1_MODE_HANTEI_VALUE_0X80 to select the extended
            // offset; any other combination falls back to 9.
            if (byts[V1_MODE_HANTEI_INDEX1] == V1_MODE_HANTEI_VALUE_0X80 &&
                byts[V1_MODE_HANTEI_INDEX2] == V1_MODE_HANTEI_VALUE_0X80)
            {
                offset = V1_MODE_KAKUCHO_17;
            }
            else
            {
                // With the default offset of 9, reading starts at index 260 of the compacted
                // bytes.
                offset = 9;
            }
            // 鏡2先頭の位置
            int i = 251 + offset;

            // TFD作成元の場合、確認ダイアログの表示
            if (byts[i] == TFD_START_0XF0)
            {
                string msg =
                    K_ESCOMPASS_CLIENT.Resource.Message.WD010_001
                    + Environment.NewLine
                    + K_ESCOMPASS_CLIENT.Resource.Message.WD010_002
                    + Environment.NewLine
                    + K_ESCOMPASS_CLIENT.Resource.Message.WD010_003
                    + Environment.NewLine + Environment.NewLine
                    + K_ESCOMPASS_CLIENT.Resource.Message.WD010_004;
                // Yes leaves i on the TFD byte, so the first pass of the loop below consumes it
                // and switches tags to the two-byte form.
                var dialogResult = MessageBox.Show(
                    msg,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_WARNING,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning);
                // Declining returns CANCEL before anything is written to cinetKagami1 or
                // cinetWork1.
                if (dialogResult == MessageBoxResult.No)
                {
                    return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
                }
            }

            // 明細構成数、エラー数取得用
            int gyoNo = 0;
            // シフトインフラグ
            bool isShiftIn = false;

            // ファイルの読込
            // 残りデータで１明細分の情報を格納
            while (i < byts.Length)
            {
                // 鏡2終了部か
                if (byts[i] == KAGAMI_END_0XFA)
                {
                    // データの桁数が200を超えるかどうか
                    if (byts[i + 2] != 251)
                    {
                        // The header loop ends here with i still on the end byte; the code after
                        // the loop steps past it before the details are read.
                        break;
                    }

                    // 改行のぶん進める
                    i += 2;

                    // 鏡後改行を止める
                    //明細があるか確認「FC」
                    if (byts[i + 1] == MULTI_MEISAI_END_0XFC)
                    {
                        // When the end marker is followed by the multi-detail marker, one more
                        // byte is skipped. This must come before the unconditional skip below, or
                        // the offsets of the next field shift by one.
                        i++;
                    }

                    // 明細始まりの項目へ 「FA」の次に入っている値を飛ばす
                    // ここは多明細後処理の前に判定しなければダメ
                    i++;
                }

                // TFDだったらスキップ 鏡ではないシフトアウト SO「0E」でマジになる
                if (byts[i] == TFD_START_0XF0)
                {
                    // Once set, the flag stays on for the rest of the header, so all later header
                    // tags are read as two bytes.
                    isShiftIn = true;
                    i++;
                    continue;
                }

                // A header tag is one byte until a TFD byte has been seen, and two bytes after
                // that.
                int tag;                                // 明細名
                if (!isShiftIn)
                {
                    // 鏡のtag
                    tag = byts[i];
                    i++;
                }
                else
                {
                    //明細のtag
                    string w1 = byts[i].ToString("X").PadLeft(2, '0');
                    string w2 = byts[i + 1].ToString("X").PadLeft(2, '0');
                    // The two bytes form a big-endian number; for example 0x12 and 0x34 give
                    // "1234", which parses to 4660.
                    tag = int.Parse(w1 + w2, System.Globalization.NumberStyles.HexNumber);
                    i += 2;
                }
                // Length is a single byte, so a field holds at most 255 bytes. Take stops at the
                // end of the data, but i still advances by the full length, which can move i past
                // the end and finish the loop.
                int length = byts[i];                 // 長さ
                i++;
                byte[] tagItem = byts.Skip(i).Take(length).ToArray();    // 抽出されたデータ
                i += length;

                // InfoCollection内のレコードのうち、Tagが一致するレコードを参照
                var rec = _cinetV1ItemInfoCollectionKagami.Where(record => record.Tag == tag);
                // Only a tag with exactly one table entry is applied; unknown or duplicated tags
                // are consumed and their values dropped.
                if (rec.Count() == 1)
                {
                    var recFirst = rec.First();

                    // データ最大サイズより大きい値が設定された場合はエラーメッセージを表示
                    if (length > recFirst.MaxLength)
                    {
                        // The oversize value is still decoded and stored. Header errors carry row
                        // number 0 because gyoNo has not been incremented yet.
                        importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = String.Format(K_ESCOMPASS_CLIENT.Resource.Message.ED000_014, recFirst.MaxLength) });
                    }

                    String valueO;

                    if (recFirst.IsMultiByte)
                    {
                        List<byte> mbytes = new List<byte>();
                        mbytes.AddRange(SHIFT_IN_CD);
                        mbytes.AddRange(tagItem);
                        valueO = encFrom.GetString(mbytes.ToArray());
                    }
                    else
                    {
                        valueO = encFrom.GetString(tagItem);
                    }
                    // PropertyName must name a property on cinetKagami1's type, because pinfo is
                    // used without a null check.
                    PropertyInfo pinfo = cinetKagami1.GetType().GetProperty(recFirst.PropertyName);

                    // Only long?, decimal? and string properties are filled and other types are
                    // ignored. A failed parse leaves the property unchanged and adds ED000_012
                    // without affecting the import result.
                    if (pinfo.PropertyType.Equals(typeof(Nullable<Int64>)))
                    {
                        Int64 value;
                        if (!Int64.TryParse(valueO, out value))
                        {
                            importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_012 });
                        }
                        else
                        {
                            pinfo.SetValue(cinetKagami1, value);
                        }

                    }
                    else if (pinfo.PropertyType.Equals(typeof(Nullable<decimal>)))
                    {
                        decimal value;
                        if (!decimal.TryParse(valueO, out value))
                        {
                            importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_012 });
                        }
                        else
                        {
                            pinfo.SetValue(cinetKagami1, value);
                        }
                    }
                    else if (pinfo.PropertyType.Equals(typeof(String)))
                    {
                        pinfo.SetValue(cinetKagami1, valueO);
                    }
                }
            }

            // 鏡終了部の明細を読み始める
            i++;
            // Each pass builds one detail row. The byte at i (the one after the header end byte,
            // or the 251 byte that closed the previous row) is skipped first, and the section ends
            // at the multi-detail end marker.
            while (i < byts.Length && byts[i] != MULTI_MEISAI_END_0XFC)
            {
                i++;  // 明細始まりの項目へ。FAの次に入っている値を飛ばす。

                DObjCinetFileWorkV1 cinetWorkV1 = new DObjCinetFileWorkV1();
                // Rows are numbered from 1, and the number is used in error entries; extra rows
                // created from the same row share it.
                gyoNo++;
                cinetWorkV1.Gyo_No = gyoNo;
                //２バイト読んで    1バイト読んで 文字列読み込んで これを繰り返す
                while (i < byts.Length && (byts[i] != MULTI_MEISAI_END_0XFC && byts[i] != 251))
                {
                    // 「読み込んで」 相当
                    string w1 = byts[i].ToString("X").PadLeft(2, '0');
                    string w2 = byts[i + 1].ToString("X").PadLeft(2, '0');
                    // Detail tags are always two bytes, read big-endian as in the header.
                    int tag = int.Parse(w1 + w2, System.Globalization.NumberStyles.HexNumber);
                    i += 2;
                    int length = byts[i];
                    i++;
                    byte[] tagItem = byts.Skip(i).Take(length).ToArray();
                    i += length;

                    // InfoCollection内のレコードのうち、Tagが一致するレコードを参照
                    var rec = _cinetV1ItemInfoCollectionMeisai.Where(record => record.Tag == tag).ToArray();
                    if (rec.Count() == 1)
                    {
                        var recFirst = rec.First();

                        // データ最大サイズより大きい値が設定された場合はエラーメッセージを表示
                        if (length > recFirst.MaxLength)
                        {
                            importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = String.Format(K_ESCOMPASS_CLIENT.Resource.Message.ED000_014, recFirst.MaxLength) });

                            // An oversize value counts toward Error_Su, and so fails the import,
                            // only for the three key codes; for other items it is just reported.
                            if (recFirst.PropertyName == CommonUtility.GetPropertyName(() => cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD)
                                || recFirst.PropertyName == CommonUtility.GetPropertyName(() => cinetWorkV1.CIN_1200_MEISAI_CD)
                                || recFirst.PropertyName == CommonUtility.GetPropertyName(() => cinetWorkV1.CIN_1289_HOJO_MEISAI_CD)
                                )
                            {
                                cinetWorkV1.Error_Su += 1;
                            }
                        }

                        String valueO;

                        if (recFirst.IsMultiByte)
                        {
                            List<byte> mbytes = new List<byte>();
                            mbytes.AddRange(SHIFT_IN_CD);
                            mbytes.AddRange(tagItem);
                            valueO = encFrom.GetString(mbytes.ToArray());
                        }
                        else
                        {
                            valueO = encFrom.GetString(tagItem);
                        }
                        // NUL characters are removed after decoding, so zero padding inside a
                        // field does not reach the parsers or the stored text.
                        valueO = valueO.Replace("\0", "");

                        PropertyInfo pinfo = cinetWorkV1.GetType().GetProperty(rec.First().PropertyName);

                        // Details fill only decimal? and string properties. A decimal parse
                        // failure is reported but not counted in Error_Su.
                        if (pinfo.PropertyType.Equals(typeof(Nullable<decimal>)))
                        {
                            decimal value;
                            if (!decimal.TryParse(valueO, out value))
                            {
                                importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_012 });
                            }
                            else
                            {
                                pinfo.SetValue(cinetWorkV1, value);
                            }
                        }
                        else if (pinfo.PropertyType.Equals(typeof(String)))
                        {
                            // 明細属性 and 補助明細 codes must parse as int but are stored as the decoded
                            // text, so "01" stays "01".
                            if (pinfo.Name == CommonUtility.GetPropertyName(() => cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD) ||
                                pinfo.Name == CommonUtility.GetPropertyName(() => cinetWorkV1.CIN_1289_HOJO_MEISAI_CD))
                            {
                                int n;
                                if (!int.TryParse(valueO, out n))
                                {
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_012 });
                                    cinetWorkV1.Error_Su += 1;
                                }
                                else
                                {
                                    pinfo.SetValue(cinetWorkV1, valueO);
                                }
                            }
                            else
                            {
                                // Other strings go through CheckStrLenB with a limit of 1024. A
                                // result of -1 is counted and reported as ED000_021, and any other
                                // result stores the text.
                                int len = CommonUtility.CheckStrLenB(valueO, 1024);
                                if (len == -1)
                                {
                                    cinetWorkV1.Error_Su += 1;
                                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = recFirst.LogicalName, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_021 });
                                }
                                else
                                {
                                    pinfo.SetValue(cinetWorkV1, valueO);
                                }
                            }
                        }
                    }
                }

                // The three key codes are mandatory. Each one left null or empty adds ED000_015
                // and one to Error_Su, whether it was missing or rejected above.
                if (cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD == null || cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD == "")
                {
                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = K_ESCOMPASS_CLIENT.Resource.Display.CIN_1288_MEISAI_ZOKUSEI_CD, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_015 });
                    cinetWorkV1.Error_Su += 1;
                }

                if (cinetWorkV1.CIN_1200_MEISAI_CD == null || cinetWorkV1.CIN_1200_MEISAI_CD == "")
                {
                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = K_ESCOMPASS_CLIENT.Resource.Display.CIN_1200_MEISAI_CD, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_015 });
                    cinetWorkV1.Error_Su += 1;
                }

                if (cinetWorkV1.CIN_1289_HOJO_MEISAI_CD == null || cinetWorkV1.CIN_1289_HOJO_MEISAI_CD == "")
                {
                    importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = K_ESCOMPASS_CLIENT.Resource.Display.CIN_1289_HOJO_MEISAI_CD, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED000_015 });
                    cinetWorkV1.Error_Su += 1;
                }

                //品名、規格仕様、明細ごとのCINET返却用備考は全角を半角に変換
                if (isGardezaModeFlg)
                {
                    // This runs before the line splitting, so the widths of 32 and 20 are applied
                    // to the narrowed text.
                    cinetWorkV1.CIN_1213_HINMEI_NM = Strings.StrConv(cinetWorkV1.CIN_1213_HINMEI_NM, VbStrConv.Narrow, 0);
                    cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM = Strings.StrConv(cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM, VbStrConv.Narrow, 0);
                    cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO = Strings.StrConv(cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO, VbStrConv.Narrow, 0);
                }

                // Starts empty so that the AddRange at the end of the row adds nothing when no
                // extra rows are built.
                IEnumerable<DObjCinetFileWorkV1> tsuikaMeisaiArray =
                    new DObjCinetFileWorkV1[] { };

                // 品名、規格仕様、明細ごとの備考行分割処理
                var meishoList = this.getMeishoList(cinetWorkV1.CIN_1213_HINMEI_NM, 32);
                // 品名 処理
                if (meishoList.Count > 1)
                {
                    cinetWorkV1.CIN_1213_HINMEI_NM = meishoList[0] + "\r\n" + meishoList[1];
                    meishoList = meishoList.Skip(2)
                        .ToList();
                }
                else if (meishoList.Count == 1)
                {
                    cinetWorkV1.CIN_1213_HINMEI_NM = meishoList[0];
                    meishoList = meishoList.Skip(1)
                        .ToList();
                }

                // 規格仕様 処理
                var kikakuList = this.getMeishoList(cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM, 32);
                // 備考 処理
                var bikoList = this.getMeishoList(cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO, 20);

                // With no name overflow, 規格仕様 and 備考 stay whole on the original row, however many
                // lines they have.
                if (meishoList.Count == 0)
                {
                    cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM = string.Join("\r\n", kikakuList);
                    cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO = string.Join("\r\n", bikoList);

                    // 規格仕様備考増設
                    if (bikoList.Count > kikakuList.Count && bikoList.Count > 2)
                    {
                        // 規格仕様 is padded with one CRLF per 備考 line beyond kikakuGyoIdx. For
                        // example, 5 備考 lines and 3 規格仕様 lines add 2; 4 備考 lines and no 規格仕様 lines
                        // use index 2 and also add 2.
                        var kikakuGyoIdx = 0;
                        if (kikakuList.Count < 1)
                        {
                            kikakuGyoIdx = 2;
                        }
                        else
                        {
                            kikakuGyoIdx = kikakuList.Count;
                        }

                        var kaigyoStr = string.Empty;
                        foreach (var bikoitem in bikoList.Skip(kikakuGyoIdx))
                        {
                            kaigyoStr += "\r\n";
                        }

                        cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM += kaigyoStr;
                    }
                }
                else
                {

                    // 規格仕様 処理
                    if (!String.IsNullOrEmpty(cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM))
                    {
                        // As with the name, the original row keeps the first two lines, and the
                        // remainder goes to the extra rows. The list is trimmed only when the
                        // field has text.
                        if (kikakuList.Count > 1)
                        {
                            cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM = kikakuList[0] + "\r\n" + kikakuList[1];
                            kikakuList = kikakuList.Skip(2)
                                .ToList();
                        }
                        else if (kikakuList.Count == 1)
                        {
                            cinetWorkV1.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM = kikakuList[0];
                            kikakuList = kikakuList.Skip(1)
                                .ToList();
                        }
                    }
                    // 備考 処理
                    if (!String.IsNullOrEmpty(cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO))
                    {
                        if (bikoList.Count > 1)
                        {
                            // 備考 follows the same two-line rule, so the three lists now hold only
                            // lines destined for extra rows.
                            cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO = bikoList[0] + "\r\n" + bikoList[1];
                            bikoList = bikoList.Skip(2)
                                .ToList();
                        }
                        else if (bikoList.Count == 1)
                        {
                            cinetWorkV1.CIN_1251_MEISAIBETSU_BIKO = bikoList[0];
                            bikoList = bikoList.Skip(1)
                                .ToList();
                        }
                    }

                    // 品名、規格仕様、備考の行数が異なるため、追加明細の品名、規格仕様、備考の最大値で結合リストを作成する
                    var meishoKikakuBikoList =
                        (from meishoIndex in meishoList.Select((meisho, mIndex) => new { meisho, mIndex })
                         join kikakuIndex in kikakuList.Select((kikaku, kIndex) => new { kikaku, kIndex })
                             on meishoIndex.mIndex equals kikakuIndex.kIndex into outerKikakuList
                         from outerKikaku in outerKikakuList.DefaultIfEmpty()
                         join bikoIndex in bikoList.Select((biko, bIndex) => new { biko, bIndex })
                             on meishoIndex.mIndex equals bikoIndex.bIndex into outerBikoList
                         from outerBiko in outerBikoList.DefaultIfEmpty()
                         select new
                         {
                             // The outer joins give one entry per overflow name line, paired with
                             // the 規格仕様 and 備考 line at the same index or with empty text. The list
                             // is therefore exactly meishoList.Count long, and overflow lines of
                             // the other two fields past that length are handled separately below.
                             meisho = meishoIndex.meisho,
                             kikaku = outerKikaku == null ? string.Empty : outerKikaku.kikaku,
                             biko = outerBiko == null ? string.Empty : outerBiko.biko
                         }).ToList();

                    tsuikaMeisaiArray =
                        Enumerable.Range(0, (meishoList.Count + 1) / 2)
                            .Select(item => new DObjCinetFileWorkV1
                            {
                                CIN_1200_MEISAI_CD = cinetWorkV1.CIN_1200_MEISAI_CD,
                                CIN_1288_MEISAI_ZOKUSEI_CD = cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD,
                                CIN_1289_HOJO_MEISAI_CD = HOJOMEISAI_CD_90.ToString(),
                                CIN_1213_HINMEI_NM =
                                    meishoKikakuBikoList[item * 2].meisho + "\r\n" +
                                    (((meishoList.Count - 1) >= ((item * 2) + 1))
                                        ? meishoKikakuBikoList[(item * 2) + 1].meisho
                                        : string.Empty),
                                CIN_1214_KIKAKU_SHIYO_TEKIYO_NM =
                                    (meishoKikakuBikoList[item * 2].kikaku ?? string.Empty) + "\r\n" +
                                    (((meishoList.Count - 1) >= ((item * 2) + 1))
                                        ? meishoKikakuBikoList[(item * 2) + 1].kikaku
                                        : string.Empty),
                                CIN_1251_MEISAIBETSU_BIKO =
                                    (meishoKikakuBikoList[item * 2].biko ?? string.Empty) + "\r\n" +
                                    (((meishoList.Count - 1) >= ((item * 2) + 1))
                                        ? meishoKikakuBikoList[(item * 2) + 1].biko
                                        : string.Empty),
                                Gyo_No = cinetWorkV1.Gyo_No,
                                Tsuika_Gyo_Flg = true
                            })
                            .ToArray();

                    // 規格仕様: 元明細分が追加分よりも多い場合
                    if (kikakuList.Count > meishoList.Count)
                    {
                        // 規格仕様 lines beyond the overflow name count are appended to the last extra
                        // row. A CRLF is added first only when the text does not already end with
                        // one; for example, 1 name line and 3 remaining 規格仕様 lines append the 2nd
                        // and 3rd after the existing trailing CRLF.
                        var offsetStr = string.Join("\r\n", kikakuList.Skip(meishoList.Count).ToArray());
                        var lastmeisai = tsuikaMeisaiArray.LastOrDefault();
                        if (lastmeisai != null)
                        {
                            if (lastmeisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM.EndsWith("\r\n"))
                            {
                                lastmeisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM += offsetStr;
                            }
                            else
                            {
                                lastmeisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM += "\r\n" + offsetStr;
                            }
                        }
                    }

                    // 備考: 元明細分が追加分よりも多い場合
                    if (bikoList.Count > meishoList.Count)
                    {
                        // 備考 lines beyond the overflow name count are appended to the last extra
                        // row in the same way.
                        var offsetStr = string.Join("\r\n", bikoList.Skip(meishoList.Count).ToArray());
                        var lastmeisai = tsuikaMeisaiArray.LastOrDefault();
                        if (lastmeisai != null)
                        {
                            if (lastmeisai.CIN_1251_MEISAIBETSU_BIKO.EndsWith("\r\n"))
                            {
                                lastmeisai.CIN_1251_MEISAIBETSU_BIKO += offsetStr;
                            }
                            else
                            {
                                lastmeisai.CIN_1251_MEISAIBETSU_BIKO += "\r\n" + offsetStr;
                            }
                        }

                        // 通常明細と同列の備考が追加明細よりも多い場合、
                        // 通常明細の規格仕様に改行を加えて備考と同じ行数にする
                        if (bikoList.Count > kikakuList.Count)
                        {
                            var kikakuGyoIdx = 0;
                            if (meishoList.Count >= kikakuList.Count)
                            {
                                // The index is the number of 規格仕様 slots the extra rows already
                                // hold, so padding covers only the further 備考 lines. For example,
                                // 3 overflow name lines, 1 規格仕様 line and 6 備考 lines give index 4
                                // and 2 CRLFs.
                                kikakuGyoIdx = ((meishoList.Count + 1) / 2) * 2;
                            }
                            else
                            {
                                kikakuGyoIdx = kikakuList.Count;
                            }

                            var kaigyoStr = string.Empty;
                            foreach (var bikoitem in bikoList.Skip(kikakuGyoIdx))
                            {
                                kaigyoStr += "\r\n";
                            }

                            if (lastmeisai != null)
                            {
                                lastmeisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM += kaigyoStr;
                            }
                        }
                    }
                }

                // The original row is added before its extra rows, so each group stays together in
                // cinetWork1.
                cinetWork1.Add(cinetWorkV1);
                cinetWork1.AddRange(tsuikaMeisaiArray);
            }

            // Reaching the end of the data means the multi-detail end marker was never found. The
            // rows already added stay in cinetWork1.
            if (i >= byts.Length)
            {
                importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = string.Empty, ErrorMessage = K_ESCOMPASS_CLIENT.Resource.Message.ED010_001 });
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            // Only Error_Su decides failure here, so errors that were reported but not counted do
            // not block the import.
            int count = cinetWork1.Where(item => item.Error_Su > 0).Count();
            if (count > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            // 各項目の変換(VM作りながら。)
            convertEachItemOfTorikomiData();

            // 小計行を取り込まない場合
            if (NotImportSubtotalRow)
            {
                // 小計は小計行OFFならここで切る。
                cinetWork1 = cinetWork1.Where(x => x.Zokusei_Kbn != CategoryConstant.UCHIWAKE_ZOKUSEI_KBN_3 || x.Zokusei_Kbn == null).ToList();
            }

            // Conversion and the optional subtotal filter have already been applied to cinetWork1
            // at this point.
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }
    }
}
