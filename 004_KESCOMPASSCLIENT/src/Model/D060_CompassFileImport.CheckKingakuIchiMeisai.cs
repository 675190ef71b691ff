/*
 * Checks imported work records whose amounts come from their detail lines, and converts a stored
 * colour code. The check method recomputes each record's own amounts from quantity times unit
 * price, then gathers child records from compassWorkDT by parent number. It totals the children,
 * adds consumption tax through shohizeiKeisan for each Z record, and compares the total with the
 * parent. It then recurses into the children. The rounding fields hasuKeisan,
 * defaultKinHasuChoseiCd, effectiveType and the rate shohizeiRt must be set before the check runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// Returns four tax amounts, one per column, for the group that contains shohizeiRecord, or
        /// four zeros when no group contains it.
        /// </summary>
        private Tuple<decimal?, decimal?, decimal?, decimal?> shohizeiKeisan(
            DObjCompassFileWorkDT shohizeiRecord,
            IEnumerable<DObjCompassFileWorkDT> records)
        {
            // Each group holds the records in input order up to and including a Z record; records
            // after the last Z belong to no group.
            var groupRecords = new List<IEnumerable<DObjCompassFileWorkDT>>();
            var r = new List<DObjCompassFileWorkDT>();

            // 「Z」のレコードまでを1つのグループとして区切る。
            foreach (var item in records)
            {
                r.Add(item);
                if (item.RECORDZOKUSEI == "Z")
                {
                    groupRecords.Add(r);
                    // 別のグループの処理を続ける為、新しいListにする。
                    r = new List<DObjCompassFileWorkDT>();
                }
            }
            // Start at zero so a record found in no group adds nothing to the caller's totals.
            decimal? goukei_1 = 0;
            decimal? goukei_2 = 0;
            decimal? goukei_3 = 0;
            decimal? goukei_4 = 0;
            {
                //同一グループのレコードを取得
                var shohizeiTaishou = groupRecords
                    .Where(item => item.Contains(shohizeiRecord))
                    .FirstOrDefault();

                if (shohizeiTaishou != null)
                {
                    {
                        // Every record in the group contributes, including the Z record itself,
                        // before any rounding. For example, lines of 2 × 100 and 1 × 50 with a
                        // rate of 0.1 give 25 for column 1.
                        goukei_1 = shohizeiTaishou.Sum(x => (x.SURYO_1 ?? 0) * (x.TANKA_1 ?? 0) * (decimal)shohizeiRt);
                        goukei_2 = shohizeiTaishou.Sum(x => (x.SURYO_2 ?? 0) * (x.TANKA_2 ?? 0) * (decimal)shohizeiRt);
                        goukei_3 = shohizeiTaishou.Sum(x => (x.SURYO_3 ?? 0) * (x.TANKA_3 ?? 0) * (decimal)shohizeiRt);
                        goukei_4 = shohizeiTaishou.Sum(x => (x.SURYO_4 ?? 0) * (x.TANKA_4 ?? 0) * (decimal)shohizeiRt);

                        // With no effectiveType the unrounded products are returned, so fractions
                        // pass straight into the caller's totals.
                        if (effectiveType == null)
                            return new Tuple<decimal?, decimal?, decimal?, decimal?>(goukei_1, goukei_2, goukei_3, goukei_4);
                        // Each column is then cut to zero decimal places in the way this effective
                        // type selects.
                        var effectiveTypeComp = (CommonUtility.EFFECTIVE_TYPE)effectiveType;
                        goukei_1 = CommonUtility.EffectiveDigit(goukei_1, 0, effectiveTypeComp);
                        goukei_2 = CommonUtility.EffectiveDigit(goukei_2, 0, effectiveTypeComp);
                        goukei_3 = CommonUtility.EffectiveDigit(goukei_3, 0, effectiveTypeComp);
                        goukei_4 = CommonUtility.EffectiveDigit(goukei_4, 0, effectiveTypeComp);
                    }
                }
            }
            return new Tuple<decimal?, decimal?, decimal?, decimal?>(goukei_1, goukei_2, goukei_3, goukei_4);
        }

        /// <summary>
        /// 金額内訳明細チェック
        /// </summary>
        /// <param name="meisaiCollection"></param>
        /// <returns></returns>
        private bool checkKingakuIchiMeisai(IEnumerable<DObjCompassFileWorkDT> meisaiCollection)
        {
            // Returns false on the first mismatch, and true when every record passes, including an
            // empty collection.
            foreach (var meisai in meisaiCollection)
            {
                // Each record's own amount is qty × price after the default rounding, with missing
                // values treated as 0. It must equal the stored KINGAKU in all four columns.
                var kingaku_1 = this.hasuKeisan.AdjustNumeric((meisai.SURYO_1 ?? 0) * (meisai.TANKA_1 ?? 0), defaultKinHasuChoseiCd);
                var kingaku_2 = this.hasuKeisan.AdjustNumeric((meisai.SURYO_2 ?? 0) * (meisai.TANKA_2 ?? 0), defaultKinHasuChoseiCd);
                var kingaku_3 = this.hasuKeisan.AdjustNumeric((meisai.SURYO_3 ?? 0) * (meisai.TANKA_3 ?? 0), defaultKinHasuChoseiCd);
                var kingaku_4 = this.hasuKeisan.AdjustNumeric((meisai.SURYO_4 ?? 0) * (meisai.TANKA_4 ?? 0), defaultKinHasuChoseiCd);
                if (
                    kingaku_1 != (meisai.KINGAKU_1 ?? 0) ||
                    kingaku_2 != (meisai.KINGAKU_2 ?? 0) ||
                    kingaku_3 != (meisai.KINGAKU_3 ?? 0) ||
                    kingaku_4 != (meisai.KINGAKU_4 ?? 0))
                {
                    return false;
                }

                // Holds the direct breakdown children of this record: M or Z lines with the
                // matching parent number. Summary lines and lines with KANKEIDUKE_1 set are left
                // out.
                DObjCompassFileWorkDT[] MeisaiuchiwakeMeisai;

                {
                    // 訂正内訳明細取込

                    MeisaiuchiwakeMeisai = compassWorkDT.Where(item => (item.Uchiwake_Meisai == 1 &&
                                                                           item.Zokusei_Kbn == 0 &&
                                                                           item.Kari_Oya_Meisai_No == meisai.Kari_Meisai_No &&
                                                                           item.Tekiyo_Gyo_Flg == false &&
                                                                           item.KANKEIDUKE_1 != 1) &&
                                                                          (item.RECORDZOKUSEI == "M" || item.RECORDZOKUSEI == "Z")
                    ).ToArray();

                    // Without children there is nothing to total, and the record passes on its own
                    // amount check alone.
                    if (MeisaiuchiwakeMeisai.Any())
                    {
                        var shohizeiRec = MeisaiuchiwakeMeisai.Where(item => item.RECORDZOKUSEI == "M" || item.RECORDZOKUSEI == "K").ToArray();
                        // Each child amount is rounded on its own before summing, so the total can
                        // differ from rounding the summed products once.
                        decimal? kingaku_1_total = shohizeiRec.Sum(x => this.hasuKeisan.AdjustNumeric(((x.SURYO_1 ?? 0) * (x.TANKA_1 ?? 0)), defaultKinHasuChoseiCd));
                        decimal? kingaku_2_total = shohizeiRec.Sum(x => this.hasuKeisan.AdjustNumeric(((x.SURYO_2 ?? 0) * (x.TANKA_2 ?? 0)), defaultKinHasuChoseiCd));
                        decimal? kingaku_3_total = shohizeiRec.Sum(x => this.hasuKeisan.AdjustNumeric(((x.SURYO_3 ?? 0) * (x.TANKA_3 ?? 0)), defaultKinHasuChoseiCd));
                        decimal? kingaku_4_total = shohizeiRec.Sum(x => this.hasuKeisan.AdjustNumeric(((x.SURYO_4 ?? 0) * (x.TANKA_4 ?? 0)), defaultKinHasuChoseiCd));

                        // Tax is added once for each Z record, taken from the group that ends at
                        // that Z.
                        var shohizeiKeyRecc = MeisaiuchiwakeMeisai.Where(item => item.RECORDZOKUSEI == "Z").ToArray();
                        foreach (var shohizeiRecc in shohizeiKeyRecc)
                        {
                            // 消費税計算
                            var shohizei = shohizeiKeisan(shohizeiRecc, MeisaiuchiwakeMeisai);

                            // For example, children of 300 and 200 plus a tax of 50 give 550.
                            kingaku_1_total += shohizei.Item1;
                            kingaku_2_total += shohizei.Item2;
                            kingaku_3_total += shohizei.Item3;
                            kingaku_4_total += shohizei.Item4;
                        }
                        {
                            // A non-zero BESHI_BUNBO divides the total and rounds it again, so 550
                            // with a value of 2 becomes the rounded 275. A null or zero value
                            // leaves the total as it is.
                            if (meisai.BESHI_BUNBO != null && meisai.BESHI_BUNBO != 0)
                            {
                                kingaku_1_total = this.hasuKeisan.AdjustNumeric(kingaku_1_total / meisai.BESHI_BUNBO, defaultKinHasuChoseiCd);
                                kingaku_2_total = this.hasuKeisan.AdjustNumeric(kingaku_2_total / meisai.BESHI_BUNBO, defaultKinHasuChoseiCd);
                                kingaku_3_total = this.hasuKeisan.AdjustNumeric(kingaku_3_total / meisai.BESHI_BUNBO, defaultKinHasuChoseiCd);
                                kingaku_4_total = this.hasuKeisan.AdjustNumeric(kingaku_4_total / meisai.BESHI_BUNBO, defaultKinHasuChoseiCd);
                            }
                            //単価金額自動計算項目の取り込んだ明細内容を確認
                            Boolean isSame = true;
                            // Only columns whose KANKEIDUKE flag is 1 are compared. Other columns
                            // are not checked at this level.
                            switch (meisai.NYURYOKU_ZOKUSEI)
                            {
                                // For these input kinds the children's total must equal the
                                // parent's stored amount.
                                case "-":
                                case "E":
                                    if ((meisai.KANKEIDUKE_1 == 1 && kingaku_1_total != (meisai.KINGAKU_1 ?? 0)) ||
                                        (meisai.KANKEIDUKE_2 == 1 && kingaku_2_total != (meisai.KINGAKU_2 ?? 0)) ||
                                        (meisai.KANKEIDUKE_3 == 1 && kingaku_3_total != (meisai.KINGAKU_3 ?? 0)) ||
                                        (meisai.KANKEIDUKE_4 == 1 && kingaku_4_total != (meisai.KINGAKU_4 ?? 0)))
                                        isSame = false;
                                    break;
                                // For every other kind, including unknown values, the total must
                                // equal the parent's unit price instead. So a "*" parent with
                                // KANKEIDUKE_1 set needs TANKA_1 of 275 in the example above.
                                case "*":
                                case "+":
                                case "D":
                                default:
                                    if ((meisai.KANKEIDUKE_1 == 1 && kingaku_1_total != (meisai.TANKA_1 ?? 0)) ||
                                        (meisai.KANKEIDUKE_2 == 1 && kingaku_2_total != (meisai.TANKA_2 ?? 0)) ||
                                        (meisai.KANKEIDUKE_3 == 1 && kingaku_3_total != (meisai.TANKA_3 ?? 0)) ||
                                        (meisai.KANKEIDUKE_4 == 1 && kingaku_4_total != (meisai.TANKA_4 ?? 0)))
                                        isSame = false;
                                    break;
                            }
                            // After this record passes, the children are checked the same way,
                            // which walks down through grandchildren. Only the M children are
                            // passed on.
                            if (!isSame)
                                return false;

                            //子明細 or 孫明細の文 (再帰で子孫Dataを取得)
                            if (!checkKingakuIchiMeisai(shohizeiRec))
                                return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the code as a 0xBBGGRR value and returns the same colour as an opaque ARGB
        /// integer, or -1 for null.
        /// </summary>
        private int? convertColor(int? colorCode)
        {
            var color = -1;
            if (colorCode == null)
            {
                color = -1;
            }
            else
            {
                System.Drawing.Color c = new System.Drawing.Color();

                // Padding to six hex digits keeps the three two-digit slices aligned for small
                // values; for example, 0xFF becomes "0000FF".
                var colorStr = Convert.ToString((int)colorCode, 16).PadLeft(6, '0');

                var r = Convert.ToByte(Convert.ToInt32(colorStr.Substring(0, 2), 16));
                var g = Convert.ToByte(Convert.ToInt32(colorStr.Substring(2, 2), 16));
                var b = Convert.ToByte(Convert.ToInt32(colorStr.Substring(4, 2), 16));

                // The bytes are passed in reverse order, so the low byte of the code becomes red.
                // For example, 0x0000FF becomes opaque red, 0xFFFF0000 as a signed int.
                c = System.Drawing.Color.FromArgb(255, b, g, r);
                color = c.ToArgb();
            }

            return color;
        }
    }
}
