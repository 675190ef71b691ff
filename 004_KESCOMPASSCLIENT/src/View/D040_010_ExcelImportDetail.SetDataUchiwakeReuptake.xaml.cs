/*
 * Rebuilds the two import lists, torikomiUchiwakeDetail and torikomiUchiwakeTekiyo, from the
 * reuptake Excel work rows whose UchiwakeMeisai is 0, and handles each row once per entry of
 * torikomisakiList. The position of that entry picks the column set: the first entry reads the
 * Tanka1 columns, the second the Tanka2 columns and the third the plain quantity, unit, price and
 * amount columns. A detail row gives one UdtDataTorikomiUchiwakeDetail per destination. The
 * multi-line spec text of any row is cut into pieces and added as UdtDataTorikomiUchiwakeTekiyo
 * rows tied to the most recent detail row. Two counters, tekiyoUchiwakeNo and oyaUchiwakeNo, carry
 * that link and the running display number from row to row, so the order of reuptakeExcelFileWork
 * matters.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        // データをセットする
        private void setDataUchiwakeReuptake()
        {
            // 親内訳番号を基準にする
            long? tekiyoUchiwakeNo = null;
            // oyaUchiwakeNo is the next display number for spec text. It restarts at 1 when a
            // detail row is handled for the first destination and grows only after the last
            // destination, so all destinations of one record number their spec lines alike.
            // tekiyoUchiwakeNo, declared above, stays null until the first detail row, so spec
            // rows met before any detail row get a null UCHIWAKE_NO.
            int oyaUchiwakeNo = 1;
            // Both lists are replaced rather than appended to, so each call discards the result of
            // the previous one.
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            // Only rows with UchiwakeMeisai equal to 0 take part, and ToArray fixes that set
            // before the loop starts.
            DObjReuptakeExcelFileWork[] ExcelFiles = reuptakeExcelFileWork.Where(item => item.UchiwakeMeisai == 0).ToArray();
            // 取得したデータを設定
            foreach (DObjReuptakeExcelFileWork record in ExcelFiles)
            {
                // TankaKbn counts the destinations already handled for this record and restarts at
                // 0 for each record: it is 0 for the first entry of torikomisakiList, 1 for the
                // second and 2 for the third, and it keeps rising past 2 if the list is longer.
                int TankaKbn = 0;
                // 単価区分分ループ
                foreach (VmCheckList data in torikomisakiList)
                {
                    // HanyoMeishoKbn is read with .Value, so a destination without a code throws
                    // InvalidOperationException here.
                    int torikomiSakiHanyoNmKbn = data.HanyoMeishoKbn.Value;
                    // Spec-only rows (TekiyoGyoFlg) make no detail row and go straight to the spec
                    // section below.
                    if (!record.TekiyoGyoFlg)
                    {
                        #region 内訳明細設定
                        var obj = new UdtDataTorikomiUchiwakeDetail();
                        // The row id is parsed as hexadecimal, so "1A" becomes 26. An empty id
                        // gives null, and text that is not hexadecimal throws FormatException.
                        obj.GYO_ID_NO = string.IsNullOrEmpty(record.GyoIdNo) ? (long?)null : Convert.ToInt64(record.GyoIdNo, 16);
                        obj.UCHIWAKE_NO = record.UchiwakeNo;
                        obj.OYA_UCHIWAKE_NO = record.OyaUchiwakeNo;
                        obj.DISP_NO = record.DispNo;
                        obj.UCHIWAKE_ZOKUSEI_KBN = record.ZokuseiKbn;
                        obj.UCHIWAKE_SHUBETSU_KBN = record.ShubetsuKbn;
                        obj.HAIJO_FLG = record.ZokuseiStr == Display.TXT_ELIMINATE; // 利用する項目「消去行フラグに設定」
                        obj.KEI_KBN = record.KeiKbn;
                        // An empty symbol leaves KIGO_NM at whatever value the new object already
                        // holds.
                        if (!string.IsNullOrEmpty(record.Kigo))
                        {
                            obj.KIGO_NM = record.Kigo;
                        }

                        // 内訳明細機能で内訳内容(名称)の文字数制限を掛けてるようなので
                        // 仕様通りに32文字でカットする処理を行います
                        var uchiwakeNm = getUchiwakeNmReuptake(record, TankaKbn);

                        // The name comes from getUchiwakeNmReuptake. It reads the Tanka1 hierarchy
                        // columns when TankaKbn is 0 or 1 and the plain ones otherwise, and it
                        // gives null when KaisoLevel is outside 1 to 15.
                        obj.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, uchiwakeNm, 32); // 利用する項目「内訳内容」
                        // This value survives only when TankaKbn is above 2, because the chain
                        // below overwrites the quantity for 0, 1 and 2; each of those branches
                        // again falls back to 1 when its column is empty.
                        if (!record.Suryo.HasValue)
                        {
                            obj.UCHIWAKE_SU = 1m;
                        }
                        else
                        {
                            obj.UCHIWAKE_SU = record.Suryo;
                        }
                        if (TankaKbn == 0)
                        {
                            obj.UCHIWAKE_SU = record.Tanka1Su ?? 1m;
                        }
                        else if (TankaKbn == 1)
                        {
                            obj.UCHIWAKE_SU = record.Tanka2Su ?? 1m;
                        }
                        else if (TankaKbn == 2)
                        {
                            obj.UCHIWAKE_SU = record.Suryo ?? 1m;
                        }

                        //"単価１は、单位
                        //単価２は、单位
                        //数量以外は、単位"

                        // 利用する項目「単位(名称)」
                        if (TankaKbn == 0)
                        {
                            // An empty unit column becomes Display.TXT_SHIKI. When TankaKbn is
                            // above 2, none of the three branches runs and TANI_NM is left unset.
                            if (string.IsNullOrEmpty(record.Tanka1TaniNm))
                            {
                                obj.TANI_NM = Display.TXT_SHIKI;
                            }
                            else
                            {
                                obj.TANI_NM = record.Tanka1TaniNm;
                            }
                        }
                        else if (TankaKbn == 1)
                        {
                            if (string.IsNullOrEmpty(record.Tanka2TaniNm))
                            {
                                obj.TANI_NM = Display.TXT_SHIKI;
                            }
                            else
                            {
                                obj.TANI_NM = record.Tanka2TaniNm;
                            }
                        }
                        else if (TankaKbn == 2)
                        {
                            if (string.IsNullOrEmpty(record.Tani))
                            {
                                obj.TANI_NM = Display.TXT_SHIKI;
                            }
                            else
                            {
                                obj.TANI_NM = record.Tani;
                            }
                        }



                        //"単価１は、単価１単価
                        //単価２は、単価２単価
                        //数量以外は、単価単価"
                        // 利用する項目「単価(工事原価)」
                        if (TankaKbn == 0)
                        {
                            // As with the unit, no branch of this chain or of the amount chain
                            // below runs when TankaKbn is above 2, so price and amount stay
                            // unassigned.
                            obj.UCHIWAKE_TN = record.Tanka1Tanka;
                        }
                        else if (TankaKbn == 1)
                        {
                            obj.UCHIWAKE_TN = record.Tanka2Tanka;
                        }
                        else if (TankaKbn == 2)
                        {
                            obj.UCHIWAKE_TN = record.Tanka;
                        }

                        //"単価１は、単価１金抜
                        //単価２は、単価２金抜
                        //数量以外は、金額金抜"
                        // 利用する項目「金抜(工事原価)」
                        if (TankaKbn == 0)
                        {
                            obj.UCHIWAKE_KG = record.Tanka1Kg;
                        }
                        else if (TankaKbn == 1)
                        {
                            obj.UCHIWAKE_KG = record.Tanka2Kg;
                        }
                        else if (TankaKbn == 2)
                        {
                            obj.UCHIWAKE_KG = record.Kingaku;
                        }
                        // Every detail row carries the property number of the current import
                        // settings and the destination code, so one record with three destinations
                        // yields three detail rows that share one UCHIWAKE_NO.
                        obj.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        obj.MOTO_TEI_KBN = torikomiSakiHanyoNmKbn;
                        obj.UCHIWAKE_SU_RT = 1m;
                        obj.UCHIWAKE_TN_RT = 1m;
                        obj.KANKEIGIRI_FLG = false;
                        // The decimal-place counts are taken from the final quantity and price, so
                        // these calls must stay after the branches that set those values.
                        obj.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(obj.UCHIWAKE_SU, false);
                        obj.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(obj.UCHIWAKE_TN, true);
                        obj.UCHIWAKE_SU_UCHI_KBN = 0;
                        obj.UCHIWAKE_KIN_UCHI_KBN = record.KinUchiKbn;

                        // 1 marks a detail row that has its own lower spec text, and 0 one that
                        // has none. The spec section below sets it to 2 when a spec-only row is
                        // handled while oyaUchiwakeNo is still 1.
                        obj.TEKIYO_KAISHI_KBN = (
                            !string.IsNullOrEmpty(record.KikakuShita)
                            ? 1
                            : 0); // P376で参照

                        obj.SHOHIZEI_FLG = false; // P364
                        torikomiUchiwakeDetail.Add(obj);
                        #endregion
                        // Only the first destination resets the counters, so the later
                        // destinations of the same record reuse the same tekiyoUchiwakeNo and
                        // starting number. The check compares code values, so a later destination
                        // that repeats the first code also resets them.
                        if (torikomiSakiHanyoNmKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // 出力区分 === 一位を表示の場合
                            oyaUchiwakeNo = 1;
                            tekiyoUchiwakeNo = record.UchiwakeNo;
                        }
                    }
                    #region 摘要設定

                    // count collects the spec pieces added for this destination only, because it
                    // restarts for each destination.
                    int count = 0;

                    // From the third destination on, and only when its code is 90, the text comes
                    // from KikakuShita; every other case reads Tanka1KikakuNmShita.
                    if (TankaKbn >= 2 && torikomiSakiHanyoNmKbn == 90)
                    {
                        if (!string.IsNullOrEmpty(record.KikakuShita) || record.TekiyoGyoFlg)
                        {
                            // The first spec-only row after a detail row, found while
                            // oyaUchiwakeNo is still 1, marks every detail row with the linked
                            // UCHIWAKE_NO with TEKIYO_KAISHI_KBN 2, across all destinations. Once
                            // the number has moved past 1, later spec rows don't mark them again.
                            if (record.TekiyoGyoFlg && oyaUchiwakeNo == 1)
                            {
                                var items = torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == tekiyoUchiwakeNo);
                                foreach (var item in items)
                                {
                                    item.TEKIYO_KAISHI_KBN = 2;
                                }
                            }

                            int currentCount = 0;
                            // CRLF is folded to LF before splitting so that Windows line breaks
                            // leave no trailing CR, while a lone CR stays in the text. A null text
                            // is treated as empty.
                            var lines = (record.KikakuShita ?? string.Empty).Replace("\r\n", "\n").Split("\n".ToCharArray());
                            foreach (var line in lines)
                            {
                                // Each line is cut by SplitString with a length of 32, and each
                                // resulting block becomes its own spec row.
                                var blocks = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(line, 32);
                                foreach (var vm in blocks.Select((x, index) => new { kikaku = x, index = index }))
                                {
                                    #region Spread設定
                                    var item = new UdtDataTorikomiUchiwakeTekiyo();
                                    item.UCHIWAKE_NO = tekiyoUchiwakeNo;
                                    item.MOTO_TEI_KBN = torikomiSakiHanyoNmKbn;
                                    // With oyaUchiwakeNo 1 and the text "AB\nCD", each line gives
                                    // one block, so DISP_NO is 1 for AB and 2 for CD. count
                                    // becomes 2, and after the last destination oyaUchiwakeNo
                                    // becomes 3 for the next row's text.
                                    item.DISP_NO = oyaUchiwakeNo + currentCount + vm.index;
                                    item.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                    item.TEKIYO_NM = vm.kikaku;

                                    torikomiUchiwakeTekiyo.Add(item);
                                    #endregion
                                }
                                // currentCount advances by the number of blocks, so the next
                                // line's numbers continue straight after this line's.
                                currentCount += blocks.Count;
                            }
                            count += currentCount;
                        }

                        // Only the last destination advances oyaUchiwakeNo, and only by that
                        // destination's own count; the counts of the earlier destinations are not
                        // added.
                        if (torikomiSakiHanyoNmKbn == torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            oyaUchiwakeNo += count;
                        }
                    }
                    else
                    {
                        // Same steps as the branch above, but the text comes from
                        // Tanka1KikakuNmShita, including for the second destination.
                        if (!string.IsNullOrEmpty(record.Tanka1KikakuNmShita) || record.TekiyoGyoFlg)
                        {
                            if (record.TekiyoGyoFlg && oyaUchiwakeNo == 1)
                            {
                                var items = torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == tekiyoUchiwakeNo);
                                foreach (var item in items)
                                {
                                    item.TEKIYO_KAISHI_KBN = 2;
                                }
                            }

                            int currentCount = 0;
                            var lines = (record.Tanka1KikakuNmShita ?? string.Empty).Replace("\r\n", "\n").Split("\n".ToCharArray());
                            foreach (var line in lines)
                            {
                                var blocks = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(line, 32);
                                foreach (var vm in blocks.Select((x, index) => new { kikaku = x, index = index }))
                                {
                                    var item = new UdtDataTorikomiUchiwakeTekiyo();
                                    item.UCHIWAKE_NO = tekiyoUchiwakeNo;
                                    item.MOTO_TEI_KBN = torikomiSakiHanyoNmKbn;
                                    item.DISP_NO = oyaUchiwakeNo + currentCount + vm.index;
                                    item.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                    item.TEKIYO_NM = vm.kikaku;

                                    torikomiUchiwakeTekiyo.Add(item);
                                }
                                currentCount += blocks.Count;
                            }
                            count += currentCount;
                        }

                        if (torikomiSakiHanyoNmKbn == torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            oyaUchiwakeNo += count;
                        }
                    }
                    #endregion
                    // Moving to the next destination changes which column set is used for this
                    // record.
                    TankaKbn++;
                }
            }
        }
        /// <summary>
        /// Returns the hierarchy name from the Kaiso1 to Kaiso15 column that matches the record's
        /// KaisoLevel. Any other level, including 0 or a negative value, returns null.
        /// </summary>
        private string getUchiwakeNm(DObjCp3ExcelFileWork record)
        {
            switch (record.KaisoLevel)
            {
                case 1: return record.Kaiso1;
                case 2: return record.Kaiso2;
                case 3: return record.Kaiso3;
                case 4: return record.Kaiso4;
                case 5: return record.Kaiso5;
                case 6: return record.Kaiso6;
                case 7: return record.Kaiso7;
                case 8: return record.Kaiso8;
                case 9: return record.Kaiso9;
                case 10: return record.Kaiso10;
                case 11: return record.Kaiso11;
                case 12: return record.Kaiso12;
                case 13: return record.Kaiso13;
                case 14: return record.Kaiso14;
                case 15: return record.Kaiso15;
                default: return null;
            }
        }
        /// <summary>
        /// Same mapping as getUchiwakeNm, except that a tankaKbn below 2 picks the Tanka1Kaiso
        /// columns. setDataUchiwakeReuptake passes its destination index as tankaKbn.
        /// </summary>
        private string getUchiwakeNmReuptake(DObjReuptakeExcelFileWork record, int tankaKbn)
        {
            if (tankaKbn < 2)
            {
                switch (record.KaisoLevel)
                {
                    case 1: return record.Tanka1Kaiso1;
                    case 2: return record.Tanka1Kaiso2;
                    case 3: return record.Tanka1Kaiso3;
                    case 4: return record.Tanka1Kaiso4;
                    case 5: return record.Tanka1Kaiso5;
                    case 6: return record.Tanka1Kaiso6;
                    case 7: return record.Tanka1Kaiso7;
                    case 8: return record.Tanka1Kaiso8;
                    case 9: return record.Tanka1Kaiso9;
                    case 10: return record.Tanka1Kaiso10;
                    case 11: return record.Tanka1Kaiso11;
                    case 12: return record.Tanka1Kaiso12;
                    case 13: return record.Tanka1Kaiso13;
                    case 14: return record.Tanka1Kaiso14;
                    case 15: return record.Tanka1Kaiso15;
                    default: return null;
                }
            }

            // Reached only when tankaKbn is 2 or more, and then the plain Kaiso columns are used.
            switch (record.KaisoLevel)
            {
                case 1: return record.Kaiso1;
                case 2: return record.Kaiso2;
                case 3: return record.Kaiso3;
                case 4: return record.Kaiso4;
                case 5: return record.Kaiso5;
                case 6: return record.Kaiso6;
                case 7: return record.Kaiso7;
                case 8: return record.Kaiso8;
                case 9: return record.Kaiso9;
                case 10: return record.Kaiso10;
                case 11: return record.Kaiso11;
                case 12: return record.Kaiso12;
                case 13: return record.Kaiso13;
                case 14: return record.Kaiso14;
                case 15: return record.Kaiso15;
                default: return null;
            }
        }
    }
}
