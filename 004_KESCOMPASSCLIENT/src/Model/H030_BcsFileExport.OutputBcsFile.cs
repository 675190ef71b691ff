/*
 * Builds the BCS export, a comma-separated Shift_JIS text file with one line per work record, and
 * fills parts of those records beforehand. The kanriKaisoNo counters and kamokuCode array are
 * shared state: setKanriKaisoNo advances a level and clears the deeper ones, and getKanriKaisoNo
 * copies the current values into a record, so the counters must be advanced before each record is
 * filled. setFuzokuGoiseiSuryoTanka fixes the quantities at 1 and derives the unit prices by
 * summing the amounts of child detail rows. outputBcsFile then writes every record, and the fields
 * appended to each line depend on version, rncpBcsMode and shumokuKamokuSaimokuBuiCdOutput.
 */
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 補助行工省数・単価取得
        /// </summary>
        /// <param name="record"></param>
        /// <param name="bcsFileWork"></param>
        private void setFuzokuGoiseiSuryoTanka(UdtDatateikyoMeisaiDetailRet record, DObjBcsFileWork bcsFileWork)
        {
            // 補助行かどうかわからないので、共通処置
            bcsFileWork.SURYO_SU = 1M;       //工省数※初期
            // Both quantities stay 1 whatever the child rows hold; only the unit price fields
            // below are derived.
            bcsFileWork.SURYO_SU_2 = 1M;     //工省数※初期

            // 親子データ結合
            var taisyogai = from childInf in datateikyoMeisaiInfRet
                            join childDetail in datateikyoMeisaiDetailRet
                            on new { childInf.BUKEN_NO, childInf.MEISAI_NO } equals new { childDetail.BUKEN_NO, childDetail.MEISAI_NO }
                            where childInf.OYA_MEISAI_NO == record.MEISAI_NO
                            select new { childDetail, hasuCode = childInf.KIN_HASU_CHOSEI_CD };

            // 補助元酒抜き分計算
            var sagakuMotoListByHasu = from x in taisyogai
                                       group x by x.childDetail.MOTO_TEI_KBN into taihi
                                       select new
                                       {
                                           // Each child amount is quantity times unit price, with
                                           // null treated as 0. It goes through
                                           // hasuKeisan.AdjustNumeric with that child's own
                                           // rounding code before summing, so rounding applies per
                                           // child and not to the total. Example: children 2 ×
                                           // 100.4 and 1 × 50 under one key give
                                           // AdjustNumeric(200.8) + AdjustNumeric(50).
                                           Key = taihi.Key,
                                           Sum = taihi.Sum(y => hasuKeisan.AdjustNumeric((y.childDetail.MEISAI_SU ?? 0) * (y.childDetail.MEISAI_TN ?? 0), y.hasuCode))
                                       };

            // The query is deferred, so the join and grouping run again for each Where. When no
            // child carries the key motoTeiKbnList[0], TANKA_TN is set to 0 rather than keeping an
            // earlier value.
            var record1 = sagakuMotoListByHasu.Where(x => x.Key == motoTeiKbnList[0]).FirstOrDefault();
            bcsFileWork.TANKA_TN = record1 != null ? record1.Sum : 0;

            // 労務単価補助行の場合、当初補助元分の単価がセットされてくるので、ここで補正する。
            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
            {
                // TANKA_TN_2 is set only in RNCP mode, when a second key exists and VE_MODE is
                // off; otherwise the record keeps whatever TANKA_TN_2 it already held.
                if (motoTeiKbnList[1] != null && !VE_MODE)
                {
                    var record2 = sagakuMotoListByHasu.Where(x => x.Key == motoTeiKbnList[1]).FirstOrDefault();
                    bcsFileWork.TANKA_TN_2 = record2 != null ? record2.Sum : 0;
                }
            }
        }

        /// <summary>
        /// 管理会社コードの２～７枝番を取得する。
        /// </summary>
        /// <param name="bcsFileWork"></param>
        private void getKanriKaisoNo(ref DObjBcsFileWork bcsFileWork)
        {
            // Levels 1 to 7 go through getKanriKaisoNoV1, which may substitute a subject code.
            // Indexes 7 to 12 of kanriKaisoNo feed MEISAI_CD1 to 6 directly, so the array needs at
            // least 13 entries.
            bcsFileWork.KAISO_NO1 = getKanriKaisoNoV1(0);
            bcsFileWork.KAISO_NO2 = getKanriKaisoNoV1(1);
            bcsFileWork.KAISO_NO3 = getKanriKaisoNoV1(2);
            bcsFileWork.KAISO_NO4 = getKanriKaisoNoV1(3);
            bcsFileWork.KAISO_NO5 = getKanriKaisoNoV1(4);
            bcsFileWork.KAISO_NO6 = getKanriKaisoNoV1(5);
            bcsFileWork.KAISO_NO7 = getKanriKaisoNoV1(6);
            // A counter of 0 becomes null, and outputBcsFile writes null through its "####"
            // pattern as an empty field.
            bcsFileWork.MEISAI_CD1 = kanriKaisoNo[7] != 0 ? kanriKaisoNo[7] : (int?)null;
            bcsFileWork.MEISAI_CD2 = kanriKaisoNo[8] != 0 ? kanriKaisoNo[8] : (int?)null;
            bcsFileWork.MEISAI_CD3 = kanriKaisoNo[9] != 0 ? kanriKaisoNo[9] : (int?)null;
            bcsFileWork.MEISAI_CD4 = kanriKaisoNo[10] != 0 ? kanriKaisoNo[10] : (int?)null;
            bcsFileWork.MEISAI_CD5 = kanriKaisoNo[11] != 0 ? kanriKaisoNo[11] : (int?)null;
            bcsFileWork.MEISAI_CD6 = kanriKaisoNo[12] != 0 ? kanriKaisoNo[12] : (int?)null;
        }

        /// <summary>
        /// Returns the level counter at index, or null when it is 0. When kamokuSetFlg is false and
        /// kamokuCode holds a non-null, non-zero value at the same index, that code replaces the
        /// counter. Example: counter 3 with code 15 gives 15 when the flag is false and 3 when it
        /// is true; counter 0 with code null gives null.
        /// </summary>
        private int? getKanriKaisoNoV1(int index)
        {
            int? kanriKaisoNoV1 = kanriKaisoNo[index] != 0 ? kanriKaisoNo[index] : (int?)null;
            if (kamokuSetFlg)
            {
                return kanriKaisoNoV1;
            }
            // 科目コードが設定されている場合、科目コードを設定する
            if (kamokuCode[index] != null)
            {
                // A stored code of 0 is ignored, so the counter, or null, is kept.
                if (kamokuCode[index] != 0)
                {
                    kanriKaisoNoV1 = kamokuCode[index]; 
                }                
            }
            return kanriKaisoNoV1;
        }

        /// <summary>
        /// 科目コード単位で管理会社コードの２～７枝番をセットする
        /// </summary>
        /// <param name="kaisoNo"></param>
        /// <param name="KamokuCode"></param>
        private void setKanriKaisoNo(int kaisoNo, string KamokuCode)
        {
            // kaisoNo is 1-based, so level n uses index n-1. Example: counters {1,2,5,4,...} and
            // setKanriKaisoNo(2, code) give {1,3,0,0,...}, and the next level-3 row then counts
            // from 1.
            int kamokuCodeIntTyoushi;
            // 出力先枝番領域に数値をセットする
            kanriKaisoNo[kaisoNo - 1]++;

            // 科目コードの出力用配列領域に科目コードの格納
            if (kamokuCode != null && int.TryParse(KamokuCode, out kamokuCodeIntTyoushi))
            {
                // A code that does not parse as an integer leaves the earlier code at this index.
                // The loop below resets only counters, so kamokuCode entries of deeper levels keep
                // their values.
                kamokuCode[kaisoNo - 1] = kamokuCodeIntTyoushi;
            }

            // 下位をクリア
            for (int zeroSet = kaisoNo; zeroSet < kanriKaisoNo.Count(); zeroSet++)
            {
                // Zeroing every deeper counter restarts their numbering under the new parent;
                // getKanriKaisoNo then reports those levels as null.
                kanriKaisoNo[zeroSet] = 0;
            }
        }

        /// <summary>
        /// BCSファイルを出力
        /// </summary>
        /// <param name="bcsFileWork"></param>
        /// <returns></returns>
        private H000_FileExportCommon.EXPORT_RESULT outputBcsFile(IEnumerable<DObjBcsFileWork> bcsFileWork)
        {
            string separator;

            // Errors while writing rows are caught inside and give ERR_FILE_WRITE. Errors creating
            // the file or writer, and errors thrown when the using blocks dispose and flush the
            // writer, reach this outer catch and give ERR_FILE_OPEN.
            try
            {
                // FileMode.Create overwrites any file already at saveFilePath.
                using (var fs = new FileStream(saveFilePath, FileMode.Create))
                using (var sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    try
                    {
                        //区切り文字
                        separator = ",";

                        // Each record becomes one line: seven level fields, codes and year, then
                        // name, specification, quantity, work type, unit price and remark texts.
                        // The base part ends with the upper remark and no trailing comma, and each
                        // optional block below begins with its own comma.
                        foreach (var record in bcsFileWork)
                        {
                            List<String> splitStr = new List<string>();

                            //改層NO.1
                            sw.Write(@"{0:####}{1}", record.KAISO_NO1, separator);
                            //改層NO.2
                            sw.Write(@"{0:####}{1}", record.KAISO_NO2, separator);
                            //改層NO.3
                            sw.Write(@"{0:####}{1}", record.KAISO_NO3, separator);
                            //改層NO.4
                            sw.Write(@"{0:####}{1}", record.KAISO_NO4, separator);
                            //改層NO.5
                            sw.Write(@"{0:####}{1}", record.KAISO_NO5, separator);
                            //改層NO.6
                            sw.Write(@"{0:####}{1}", record.KAISO_NO6, separator);
                            //改層NO.7
                            sw.Write(@"{0:####}{1}", record.KAISO_NO7, separator);
                            //総合科目コード   ※空文字で出力
                            sw.Write(@"{0:#}{1}", record.SO_NO, separator);
                            //年度
                            sw.Write(@"{0:####}{1}", record.TOSHI_NO, separator);
                            //業種コード
                            sw.Write(@"{0}{1}", this.getCsvString(record.GYOSHU_CD), separator);
                            //名称(詳)
                            //名称(詳)行分割
                            splitStr = CommonUtility.SplitString(
                                (record.MEISHO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                32);
                            // Line breaks are removed and CommonUtility.SplitString cuts the text
                            // at 32. Only the first piece is written and the rest is dropped; an
                            // empty split result gives an empty quoted field.
                            string meishoShitaNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                            sw.Write(@"{0}{1}", this.getCsvString(meishoShitaNm), separator);

                            //"仕様(詳)"
                            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                            {
                                //そのまま出力。
                                sw.Write(@"{0}{1}", this.getCsvString(record.SHIYO_SHITA_NM), separator); 
                            }
                            else
                            {
                                //行分割
                                splitStr = CommonUtility.SplitString(
                                    (record.SHIYO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                    BYTE_COUNT_SHIYO);
                                // Outside RNCP mode the specification is cut at BYTE_COUNT_SHIYO.
                                // In RNCP mode, above, it is written whole inside quotes, line
                                // breaks included.
                                string shiyoShitaNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                                sw.Write(@"{0}{1}", this.getCsvString(shiyoShitaNm), separator);
                            }

                            //数量
                            sw.Write(@"{0:0.###}{1}", record.SURYO_SU, separator);
                            
                            //工種名
                            //工種名行分割
                            splitStr = CommonUtility.SplitString(
                                (record.KOSHO_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                4);
                            // Only the first piece of the work type name, cut at 4, is written.
                            string koshoNm = splitStr.Count == 0 ? string.Empty : splitStr[0];
                            // The quantity before this used the "0.###" pattern, so 1.23456
                            // becomes 1.235 and 2 becomes 2. The unit price after this uses "0",
                            // so 301.6 becomes 302, with no decimals and no grouping.
                            sw.Write(@"{0}{1}", this.getCsvString(koshoNm), separator);
                            //単価
                            sw.Write(@"{0:0}{1}", record.TANKA_TN, separator);
                            //備考(詳)
                            //備考(詳)行分割
                            splitStr = CommonUtility.SplitString(
                                (record.BIKO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                BYTE_COUNT_BIKO);
                            // Both the lower and the upper remark are cut at BYTE_COUNT_BIKO.
                            string bikoShitaNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                            sw.Write(@"{0}{1}", this.getCsvString(bikoShitaNm), separator);
                            //名称(上)
                            //名称(上)行分割
                            splitStr = CommonUtility.SplitString(
                                (record.MEISHO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                32);
                            // The upper name uses the same cut size of 32 as the lower name.
                            string meishoUeNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                            sw.Write(@"{0}{1}", this.getCsvString(meishoUeNm), separator);
                            //仕様(上)
                            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                            {
                                //そのまま出力。
                                sw.Write(@"{0}{1}", this.getCsvString(record.SHIYO_UE_NM), separator);
                            }
                            else
                            {
                                //行分割
                                splitStr = CommonUtility.SplitString(
                                    (record.SHIYO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                    BYTE_COUNT_SHIYO);
                                // Same mode rule as the lower specification: the text is cut here
                                // and written whole in RNCP mode.
                                string shiyoUeNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                                sw.Write(@"{0}{1}", this.getCsvString(shiyoUeNm), separator);
                            }
                            //備考(上)
                            //備考(上)行分割
                            splitStr = CommonUtility.SplitString(
                                (record.BIKO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""),
                                BYTE_COUNT_BIKO);
                            string bikoUeNm = splitStr.Count == 0 ? string.Empty : splitStr[0];

                            // The upper remark is the last base field. A row that is neither
                            // version 2 nor RNCP and has no code block ends here.
                            sw.Write(@"{0}", this.getCsvString(bikoUeNm));

                            // Version 2 is checked first, so a version 2 file never gets the RNCP
                            // fields, even in RNCP mode.
                            if (version == 2)
                            {
                                // The leading comma joins this block to the base fields, and its
                                // last field, SUBSET_VERSION, has no trailing comma. Null
                                // MEISAI_CD values print as empty fields, and MEISAI_CD6 uses "##"
                                // instead of "####".
                                sw.Write(@"{0}", separator);
                                //セパレーター２
                                sw.Write(@"{0:####}{1}", record.MEISAI_CD1, separator);
                                //セパレーター３
                                sw.Write(@"{0:####}{1}", record.MEISAI_CD2, separator);
                                //セパレーター４
                                sw.Write(@"{0:####}{1}", record.MEISAI_CD3, separator);
                                //セパレーター５
                                sw.Write(@"{0:####}{1}", record.MEISAI_CD4, separator);
                                //セパレーター６
                                sw.Write(@"{0:####}{1}", record.MEISAI_CD5, separator);
                                //セパレーター７
                                sw.Write(@"{0:##}{1}", record.MEISAI_CD6, separator);
                                //建設資機材コード
                                sw.Write(@"{0}{1}", record.KENSETSU_SHIKIZAI_CD, separator);
                                //施工規格
                                sw.Write(@"{0}{1}", this.getCsvString(record.SEKEI_KIGO), separator);
                                //工種科目コード
                                sw.Write(@"{0}{1}", record.KOSHU_KAMOKU_CD, separator);
                                //部位区分コード
                                sw.Write(@"{0}{1}", record.BUI_KUBN_CD, separator);
                                //低価
                                sw.Write(@"{0}{1}", record.TEIKA.ToString(), separator);
                                //単価係数
                                sw.Write(@"{0}{1}", record.TANKA_KAKERITSU.ToString(), separator);
                                //仕訳区分
                                sw.Write(@"{0}{1}", record.SHIWAKE_KBN, separator);
                                //バージョン
                                sw.Write(@"{0}", record.SUBSET_VERSION);
                            }
                            else if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                            {
                                // The RNCP block converts the shumoku code with
                                // ChangeValueUtility.DbToTextShumokuCode and trims it. The kamoku
                                // and saimoku codes are trimmed, and null becomes an empty quoted
                                // field. Quantity 2 and price 2, set by setFuzokuGoiseiSuryoTanka,
                                // use the same "0.###" and "0" patterns as the base fields.
                                sw.Write(@"{0}", separator);
                                //種目コード　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(K_ESCOMPASS_CLIENT.Utility.ChangeValueUtility.DbToTextShumokuCode(record.SHUMOKU_CODE).Trim()), separator);
                                //科目コード　　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.KAMOKU_CODE == null ? string.Empty : record.KAMOKU_CODE.Trim()), separator);
                                //細目コード　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.SAIMOKU_CODE == null ? string.Empty : record.SAIMOKU_CODE.Trim()), separator);
                                //分母　※RNCP固定
                                sw.Write(@"{0:0.###}{1}", record.BESHI_BUNBO, separator);
                                //コメント１行目上　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.COMMENT1_UE), separator);
                                //コメント１行目下　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.COMMENT1_SHITA), separator);
                                //コメント２行目上　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.COMMENT2_UE), separator);
                                //コメント２行目下　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.COMMENT2_SHITA), separator);
                                //単価２の数量　※RNCP固定
                                sw.Write(@"{0:0.###}{1}", record.SURYO_SU_2, separator);
                                //工種２　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.KOSHO_NM_2), separator);
                                //単価２　※RNCP固定
                                sw.Write(@"{0:0}{1}", record.TANKA_TN_2, separator);
                                //備考２　※RNCP固定
                                sw.Write(@"{0}{1}", this.getCsvString(record.BIKO_SHITA_NM_2), separator);
                                //備考２　※RNCP固定
                                sw.Write(@"{0}", this.getCsvString(record.BIKO_UE_NM_2));
                            }


                            // This block is independent of version and mode, so it can follow
                            // either block above. In an RNCP row, the kamoku and saimoku codes
                            // then appear twice, trimmed and quoted the same way.
                            if (shumokuKamokuSaimokuBuiCdOutput == true)
                            {
                                sw.Write(@"{0}", separator);
                                //種目工種コード　※構築時標準出力
                                sw.Write(@"{0}{1}", this.getCsvString(record.SHUMOKU_CODE == null ? string.Empty : record.SHUMOKU_CODE.Trim()), separator);
                                //科目工種コード　※構築時標準出力
                                sw.Write(@"{0}{1}", this.getCsvString(record.KAMOKU_CODE == null ? string.Empty : record.KAMOKU_CODE.Trim()), separator);
                                //細目　　　　　　※構築時標準出力
                                sw.Write(@"{0}{1}", this.getCsvString(record.SAIMOKU_CODE == null ? string.Empty : record.SAIMOKU_CODE.Trim()), separator);
                                //部位区分コード　※構築時標準出力
                                sw.Write(@"{0}", this.getCsvString(record.BUI_KUBN_CD == null ? string.Empty : record.BUI_KUBN_CD.Trim()));
                            }

                            // Environment.NewLine ends each row, so the line ending follows the
                            // platform running the export.
                            sw.Write(@"{0}", Environment.NewLine);
                        }
                    }
                    catch (Exception)
                    {
                        return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_WRITE;
                    }
                }
            }
            catch
            {
                return H000_FileExportCommon.EXPORT_RESULT.ERR_FILE_OPEN;
            }

            // SUCCESS is returned only after every record has been written and both streams have
            // been disposed without error.
            return H000_FileExportCommon.EXPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// CSV文字列取得
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string getCsvString(string target)
        {
            // Null becomes an empty field, every double quote is replaced by ESCAPED_DOUBLE_QUATE,
            // and the result is wrapped in double quotes, so commas inside the text stay within
            // one field. Example: null gives two quotes with nothing between.
            if (target == null) target = string.Empty;
            if (target != null)
                target = target.Replace(@"""", ESCAPED_DOUBLE_QUATE);
            target = @"""" + target + @"""";
            return target;
        }
    }
}
