/*
 * Helpers for importing Compass work records: one cleans the remark text on the imported breakdown
 * details, and the others join name parts, map Compass codes to ESC values, or set classification
 * and flag fields on a single DObjCompassFileWorkDT in place. cutCrlfFrmUchiwakeBiko works over
 * the torikomiUchiwakeDetail collection, while the other methods take one record or value and do
 * not depend on each other. judgeKeiKbn also reads App.Current.OptionCode, so its result for "S",
 * "T" and "D" depends on the running option.
 */
using System.Linq;
using System.Net.Http;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using Newtonsoft.Json;
using System;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// コンパスデータをImportするクラス
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        ///  内訳備考のCRLFをカットして格納する
        /// </summary>
        private void cutCrlfFrmUchiwakeBiko() {
            // Each detail is rewritten in place; a null or empty remark is skipped and left as it
            // is.
            foreach(var detail in torikomiUchiwakeDetail) {
                if(!string.IsNullOrEmpty(detail.UCHIWAKE_BIKO)) {
                    // Only CRLF splits lines, so a lone CR or LF stays inside a line.
                    // StringSplitOptions.None keeps empty entries so each position matches its
                    // place in the text.
                    var lines = detail.UCHIWAKE_BIKO.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                    int index = 0;

                    // The captured counter gives each line its position; it works because
                    // ToDictionary enumerates the Select exactly once, in order.
                    var linesIndexKv = lines.Select(line => new { index = index++, line = line }).ToDictionary(kv => kv.index, kv => kv.line);
                    // The highest of these positions is the last non-empty line, and everything
                    // after it is dropped.
                    int[] notEmptyIndexes = linesIndexKv.Where(kv => !string.IsNullOrEmpty(kv.Value)).Select(kv => kv.Key).ToArray();

                    // If every line is empty, for example "\r\n\r\n", no index is found and the
                    // remark becomes null.
                    string biko = null;
                    if(notEmptyIndexes.Count() > 0) {
                        int max = notEmptyIndexes.Max();
                        // When only the first line has text, a single CRLF is kept if more lines
                        // followed, so "A\r\n\r\n" (lines "A","","") becomes "A\r\n".
                        if(max == 0) {
                            biko = lines[0];
                            if(1 < lines.Count()) {
                                biko += "\r\n";
                            }
                        } else {
                            for(int i = 0;i <= max;i++) {
                                biko += lines[i];
                                if(i < max) {
                                    biko += "\r\n";
                                }
                            }
                        }
                    }
                    detail.UCHIWAKE_BIKO = biko;
                }
            }
        }
        /// <summary>
        /// The two parts are joined with CRLF only when the upper part has text; ("A", null) gives
        /// "A\r\n", and an empty upper part returns the lower part unchanged, even if it is null.
        /// </summary>
        private string concatJodanGedan(string jodan,string gedan) {
            if(!string.IsNullOrEmpty(jodan)) {
                return jodan + "\r\n" + gedan;
            } else {
                return gedan;
            }
        }

        /// <summary>
        /// 均等割区分を変換する
        /// </summary>
        /// <param name="kintowariKbn"></param>
        /// <returns></returns>
        private int? convertKintowariKbn(int? kintowariKbn) {
            // Mapping is 1→0, 2→3, 3→2, 4→1, 5→3; 2 and 5 both give 3, and null or any other value
            // gives null.
            switch(kintowariKbn) {
                case 1:
                    return 0;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 3;
                default:
                    return null;
            }
        }
        /// <summary>
        /// コンパス内訳区分をESC内訳区分に変換する
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private int judgeUchiwakeMeisai(DObjCompassFileWorkDT record) {
            // "S" gives 0, "M" and "B" give 1, and any other value, including null, falls to 9.
            switch(record.DATASHUBETSU) {
                case "S":
                    return 0;
                case "M":
                case "B":
                    return 1;
                default:
                    return 9;
            }
        }

        /// <summary>
        /// 摘要行フラグの判定
        /// </summary>
        /// <param name="record"></param>
        private void setTekiyoGyoFlg(DObjCompassFileWorkDT record) {
            // The row counts as description-only when the aggregation name, both name parts, all
            // four units, and all four quantities, prices and amounts are empty or zero.
            if(string.IsNullOrEmpty(record.SHUKEI_BUI_NM) && string.IsNullOrEmpty(record.MEISHO_UE) && string.IsNullOrEmpty(record.MEISHO_SHITA) &&
                string.IsNullOrEmpty(record.TANI_1) && string.IsNullOrEmpty(record.TANI_2) && string.IsNullOrEmpty(record.TANI_3) && string.IsNullOrEmpty(record.TANI_4) &&
                isDecimalZeroOrNull(record.SURYO_1) && isDecimalZeroOrNull(record.SURYO_2) && isDecimalZeroOrNull(record.SURYO_3) && isDecimalZeroOrNull(record.SURYO_4) &&
                isDecimalZeroOrNull(record.TANKA_1) && isDecimalZeroOrNull(record.TANKA_2) && isDecimalZeroOrNull(record.TANKA_3) && isDecimalZeroOrNull(record.TANKA_4) &&
                isDecimalZeroOrNull(record.KINGAKU_1) && isDecimalZeroOrNull(record.KINGAKU_2) && isDecimalZeroOrNull(record.KINGAKU_3) && isDecimalZeroOrNull(record.KINGAKU_4)) {
                // The flag is set only when a specification part has text; it is never reset to
                // false, so any earlier value stays.
                if(!string.IsNullOrEmpty(record.KIKAKU_UE) || !string.IsNullOrEmpty(record.KIKAKU_SHITA)) {
                    record.Tekiyo_Gyo_Flg = true;
                }
            }
        }
        /// <summary>
        /// Null and any zero value, such as 0.00m, both return true.
        /// </summary>
        private bool isDecimalZeroOrNull(decimal? prm) {
            bool rtn = false;
            if(prm == null || prm == 0) {
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// 内訳の税フラグと属性区分と種別区分を設定する
        /// </summary>
        /// <param name="record"></param>
        private void setUchiwakeZokuseiShubetsuKbn(DObjCompassFileWorkDT record) {

            // Only "Z" sets Shohizei_Flg; every branch here sets it to true or leaves it
            // unchanged.
            switch(record.RECORDZOKUSEI) {
                case "Z":
                    record.Shohizei_Flg = true;
                    record.Zokusei_Kbn = 0;
                    record.Shubetsu_Kbn = 3;
                    break;
                case "M":
                case "K":
                    // When SHITAKAISO_KBN is 0 but SHITAKAISO_DATASHUBETSU has text, neither
                    // Zokusei_Kbn nor Shubetsu_Kbn is changed.
                    if(record.SHITAKAISO_KBN == 0) {
                        if(string.IsNullOrWhiteSpace(record.SHITAKAISO_DATASHUBETSU)) {
                            record.Zokusei_Kbn = 0;
                            record.Shubetsu_Kbn = 3;
                        }
                    } else {
                        if(record.SHITAKAISO_KBN >= 1) {
                            // In the lower-level data type, "M" or "B" gives kind 0, and "S" or
                            // anything else gives 3.
                            switch(record.SHITAKAISO_DATASHUBETSU) {
                                case "M":
                                case "B":
                                    record.Zokusei_Kbn = 0;
                                    record.Shubetsu_Kbn = 0;
                                    break;
                                case "S":
                                    record.Zokusei_Kbn = 0;
                                    record.Shubetsu_Kbn = 3;
                                    break;
                                default:
                                    record.Zokusei_Kbn = 0;
                                    record.Shubetsu_Kbn = 3;
                                    break;
                            }
                        } else {
                            // Reached for any SHITAKAISO_KBN that is neither 0 nor 1 or more; it
                            // gets the default 0 and 3.
                            record.Zokusei_Kbn = 0;
                            record.Shubetsu_Kbn = 3;
                        }
                    }
                    break;
                case "C":
                    // Input attribute "P" gives attribute 2 and anything else gives 1. The kind
                    // then follows the same lower-level rules as "M" and "K", but only
                    // Shubetsu_Kbn is changed.
                    if(record.NYURYOKU_ZOKUSEI == "P") {
                        record.Zokusei_Kbn = 2;
                    } else {
                        record.Zokusei_Kbn = 1;
                    }
                    // As in the "M"/"K" branch, SHITAKAISO_KBN 0 with a non-blank lower-level data
                    // type leaves Shubetsu_Kbn unchanged.
                    if(record.SHITAKAISO_KBN == 0) {
                        if(string.IsNullOrWhiteSpace(record.SHITAKAISO_DATASHUBETSU)) {
                            record.Shubetsu_Kbn = 3;
                        }
                    } else if(record.SHITAKAISO_KBN >= 1) {
                        switch(record.SHITAKAISO_DATASHUBETSU) {
                            case "S":
                                record.Shubetsu_Kbn = 3;
                                break;
                            case "M":
                            case "B":
                                record.Shubetsu_Kbn = 0;
                                break;
                            default:
                                record.Shubetsu_Kbn = 3;
                                break;
                        }
                    } else {
                        record.Shubetsu_Kbn = 3;
                    }
                    break;
                // "S", "T", "D" and the digits "0" to "9" all get attribute 3, and "R" gets 4, all
                // with kind 3.
                case "S":
                case "T":
                case "D":
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    record.Zokusei_Kbn = 3;
                    record.Shubetsu_Kbn = 3;
                    break;
                case "R":
                    record.Zokusei_Kbn = 4;
                    record.Shubetsu_Kbn = 3;
                    break;
                // Any unlisted attribute, including null, gets the default pair 0 and 3.
                default:
                    record.Zokusei_Kbn = 0;
                    record.Shubetsu_Kbn = 3;
                    break;
            }
        }
        /// <summary>
        /// 明細の属性区分と種別区分を設定する
        /// </summary>
        /// <param name="record"></param>
        private void setMeisaiZokuseiShubetsuKbn(DObjCompassFileWorkDT record) {
            // Unlike the breakdown version, most branches give kind 0, and there is no default, so
            // "Z" and any unlisted attribute leave both fields untouched.
            switch(record.RECORDZOKUSEI) {
                case "M":
                case "K":
                    // With SHITAKAISO_KBN 0, only a blank lower-level data type sets 0 and 0. With
                    // 1 or more, only "M" or "B" sets them. Any other combination keeps the
                    // earlier values.
                    if(record.SHITAKAISO_KBN == 0) {
                        if(string.IsNullOrWhiteSpace(record.SHITAKAISO_DATASHUBETSU)) {
                            record.Zokusei_Kbn = 0;
                            record.Shubetsu_Kbn = 0;
                        }
                    } else {
                        if(record.SHITAKAISO_KBN >= 1) {
                            switch(record.SHITAKAISO_DATASHUBETSU) {
                                case "M":
                                case "B":
                                    record.Zokusei_Kbn = 0;
                                    record.Shubetsu_Kbn = 0;
                                    break;
                                case "S":
                                    //Nothing
                                    break;
                            }
                        }
                    }

                    break;
                case "C":
                    // For "C" the kind is always 0, whatever the lower-level fields hold; the
                    // attribute follows the same "P" rule as for breakdowns.
                    if(record.NYURYOKU_ZOKUSEI == "P") {
                        record.Zokusei_Kbn = 2;
                    } else {
                        record.Zokusei_Kbn = 1;
                    }
                    record.Shubetsu_Kbn = 0;
                    break;
                case "S":
                case "T":
                case "D":
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    record.Zokusei_Kbn = 3;
                    record.Shubetsu_Kbn = 0;
                    break;
                case "R":
                    record.Zokusei_Kbn = 4;
                    record.Shubetsu_Kbn = 0;

                    break;
            }
        }

        /// <summary>
        /// レコード属性から経区分を判定する
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private int? judgeKeiKbn(DObjCompassFileWorkDT record) {
            // Digits "0" to "9" always map to the digit plus 4, so "7" gives 11. "S", "T" and "D"
            // depend on the option code: GALRORIA and TETSUGAKU_WES give 1, 2 and 3, and any other
            // option gives 2, 4 and 5. Under other options "T" and "0" both return 4, and "D" and
            // "1" both return 5. Any other value returns null.
            switch(record.RECORDZOKUSEI) {
                case "S":
                    switch(App.Current.OptionCode) {
                        case ClientConstant.OPT_CODE.GALRORIA:
                        case ClientConstant.OPT_CODE.TETSUGAKU_WES:
                            return 1;
                        default:
                            return 2;
                    }
                case "T":
                    switch(App.Current.OptionCode) {
                        case ClientConstant.OPT_CODE.GALRORIA:
                        case ClientConstant.OPT_CODE.TETSUGAKU_WES:
                            return 2;
                        default:
                            return 4;
                    }
                case "D":
                    switch(App.Current.OptionCode) {
                        case ClientConstant.OPT_CODE.GALRORIA:
                        case ClientConstant.OPT_CODE.TETSUGAKU_WES:
                            return 3;
                        default:
                            return 5;
                    }
                case "0":
                    return 4;
                case "1":
                    return 5;
                case "2":
                    return 6;
                case "3":
                    return 7;
                case "4":
                    return 8;
                case "5":
                    return 9;
                case "6":
                    return 10;
                case "7":
                    return 11;
                case "8":
                    return 12;
                case "9":
                    return 13;
                default:
                    return null;
            }
        }
    }
}
