/*
 * Checks the breakdown rows of an imported COMPASS work table for amount consistency. For each row
 * it recomputes every column's amount as quantity times unit price, rounded by hasuKeisan with
 * defaultKinHasuChoseiCd, and compares the result with that column's KINGAKU. It then gathers the
 * related detail rows from the shared compassWorkDT field: child rows for Shubetsu_Kbn 0, and
 * Uchiwake_Meisai 1 rows with the same Kari_Uchiwake_No otherwise. Their totals plus
 * shohizeiKeisan amounts must match the breakdown's unit prices in linked columns. The domestic
 * path recurses through checkKingakuIchiUchiwake, the foreign path ends in checkKingakuIchiMeisai,
 * and the first mismatch returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASSファイル取込クラス
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        #region 内部メソッド

        /// <summary>
        /// 金額1（品代）内訳のチェック
        /// </summary>
        /// <param name="uchiwakeCollection">COMPASSファイルワークDT</param>
        private Boolean checkKingakuIchiUchiwake(IEnumerable<DObjCompassFileWorkDT> uchiwakeCollection)
        {
            // Each row is checked in full before the next one, and any failure ends the whole
            // method, so the result is true only if every row and every row reached by recursion
            // passes.
            foreach (var uchiwake in uchiwakeCollection)
            {
                // 内訳行の金額を取得
                decimal? sum1 = hasuKeisan.AdjustNumeric(uchiwake.SURYO_1.GetValueOrDefault() * uchiwake.TANKA_1.GetValueOrDefault(), defaultKinHasuChoseiCd);
                // A null SURYO or TANKA becomes 0 through GetValueOrDefault, and so does a null
                // KINGAKU. An unused column (0 × 0 = 0 against 0) therefore always passes.
                decimal? sum2 = hasuKeisan.AdjustNumeric(uchiwake.SURYO_2.GetValueOrDefault() * uchiwake.TANKA_2.GetValueOrDefault(), defaultKinHasuChoseiCd);
                // Each of the four columns is rounded separately before comparison. For example,
                // quantity 3 at unit price 33.5 gives 100.5, which must equal KINGAKU_2 after the
                // configured rounding.
                decimal? sum3 = hasuKeisan.AdjustNumeric(uchiwake.SURYO_3.GetValueOrDefault() * uchiwake.TANKA_3.GetValueOrDefault(), defaultKinHasuChoseiCd);
                // The results are decimal?, so the != below uses lifted comparison. A null result
                // from AdjustNumeric would count as a mismatch against the non-null KINGAKU.
                decimal? sum4 = hasuKeisan.AdjustNumeric(uchiwake.SURYO_4.GetValueOrDefault() * uchiwake.TANKA_4.GetValueOrDefault(), defaultKinHasuChoseiCd);

                // 明細金額と内訳金額が相違している場合
                if (sum1 != uchiwake.KINGAKU_1.GetValueOrDefault()
                    || sum2 != uchiwake.KINGAKU_2.GetValueOrDefault()
                    || sum3 != uchiwake.KINGAKU_3.GetValueOrDefault()
                    || sum4 != uchiwake.KINGAKU_4.GetValueOrDefault())
                {
                    // A single column mismatch is enough to reject, and no detail rows are
                    // examined for this row.
                    return false;
                }

                #region 国内
                // 国内用計算 (種別区分 0: a breakdown with a lower level, as setUchiwakeZokuseiShubetsuKbn sets it)
                if (uchiwake.Shubetsu_Kbn == 0)
                {
                    // 内訳明細属性が[内訳①]であり、かつ属性区分が[０：通常］
                    // かつかり親内訳番号が内訳行のかり内訳番号と一致する行で、レコード属性「M」「Z」「K」である行を取得
                    var uchiwakeNaizei = compassWorkDT
                                        .Where(uchiwakeItem => uchiwakeItem.Uchiwake_Meisai == 0
                                                        && uchiwakeItem.Zokusei_Kbn == 0
                                                        && uchiwakeItem.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                                                        && !uchiwakeItem.Tekiyo_Gyo_Flg
                                                        && (uchiwakeItem.RECORDZOKUSEI == "M" || uchiwakeItem.RECORDZOKUSEI == "Z" || uchiwakeItem.RECORDZOKUSEI == "K")).ToArray();

                    // 親明細取得
                    // レコード属性が「M」「K」である行
                    if (uchiwakeNaizei.Any())
                    {
                        // Z rows are left out here, so tax rows add to the totals only through
                        // shohizeiKeisan and are never passed into the recursive check below.
                        var oyaMeisai = uchiwakeNaizei.Where(item => (item.RECORDZOKUSEI == "M" || item.RECORDZOKUSEI == "K")).ToArray();

                        // 明細計算(品代)
                        var meisaiSum1 = oyaMeisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_1.GetValueOrDefault() * x.TANKA_1.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(自己)
                        var meisaiSum2 = oyaMeisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_2.GetValueOrDefault() * x.TANKA_2.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(他者)
                        var meisaiSum3 = oyaMeisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_3.GetValueOrDefault() * x.TANKA_3.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(資材)
                        var meisaiSum4 = oyaMeisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_4.GetValueOrDefault() * x.TANKA_4.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // レコード属性が「Z」の行
                        var uchiwakeZei = uchiwakeNaizei.Where(item => item.RECORDZOKUSEI == "Z").ToArray();

                        // Each Z row is passed to shohizeiKeisan along with the whole matched set,
                        // including the M, K and other Z rows. The returned four-part amount is
                        // added to the matching column total.
                        foreach (var uchiwakeZeiItem in uchiwakeZei)
                        {
                            // 消費税の計算
                            var shohizei = shohizeiKeisan(uchiwakeZeiItem, uchiwakeNaizei);

                            // For example, if child M rows give 100 and 40 in column 1 and the tax
                            // row adds 10, meisaiSum1 becomes 150. It must then equal TANKA_1 when
                            // KANKEIDUKE_1 is KANKEIGIRI.
                            meisaiSum1 += shohizei.Item1;
                            // Column 2 total, built the same way as column 1.
                            meisaiSum2 += shohizei.Item2;
                            // Column 3 total, built the same way.
                            meisaiSum3 += shohizei.Item3;
                            // Column 4 total. Columns whose KANKEIDUKE is not KANKEIGIRI are
                            // summed but never compared.
                            meisaiSum4 += shohizei.Item4;
                        }

                        // 関係付けのある列の内訳単価と明細合計をチェックし、計算が一致しない場合
                        if ((uchiwake.KANKEIDUKE_1 == KANKEIDUKE_KANKEIGIRI && meisaiSum1 != uchiwake.TANKA_1.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_2 == KANKEIDUKE_KANKEIGIRI && meisaiSum2 != uchiwake.TANKA_2.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_3 == KANKEIDUKE_KANKEIGIRI && meisaiSum3 != uchiwake.TANKA_3.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_4 == KANKEIDUKE_KANKEIGIRI && meisaiSum4 != uchiwake.TANKA_4.GetValueOrDefault()))
                            return false;

                        // 親明細の内訳チェック
                        if (!checkKingakuIchiUchiwake(oyaMeisai))
                            return false;
                    }
                }
                #endregion 国内
                #region 外国
                // 外国用計算
                else
                {
                    // かり内訳番号が一致する[内訳②]の行を取得
                    var uchiwakeGaikoku = compassWorkDT.Where(item => item.Uchiwake_Meisai == 1
                                               && item.Zokusei_Kbn == 0
                                               && item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                                               && item.Kari_Oya_Meisai_No == null
                                               && !item.Tekiyo_Gyo_Flg
                                               && item.KANKEIDUKE_1 != KANKEIDUKE_KANKEIGIRI).ToArray();

                    // 対象行が存在する場合
                    if (uchiwakeGaikoku.Any())
                    {
                        // レコード属性が「M」「K」の行
                        var meisai = uchiwakeGaikoku.Where(item => item.RECORDZOKUSEI == "M" || item.RECORDZOKUSEI == "K").ToArray();

                        // 明細計算(品代)
                        var meisaiSum1 = meisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_1.GetValueOrDefault() * x.TANKA_1.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(自己)
                        var meisaiSum2 = meisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_2.GetValueOrDefault() * x.TANKA_2.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(他者)
                        var meisaiSum3 = meisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_3.GetValueOrDefault() * x.TANKA_3.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // 明細計算(資材)
                        var meisaiSum4 = meisai.Sum(x => hasuKeisan.AdjustNumeric(x.SURYO_4.GetValueOrDefault() * x.TANKA_4.GetValueOrDefault(), defaultKinHasuChoseiCd));

                        // レコード属性が「Z」の行
                        var uchiwakeSum2 = uchiwakeGaikoku.Where(item => item.RECORDZOKUSEI == "Z").ToArray();

                        // The rows in uchiwakeGaikoku share this breakdown's Kari_Uchiwake_No,
                        // have no Kari_Oya_Meisai_No, and are excluded when their own KANKEIDUKE_1
                        // is KANKEIGIRI. Their tax amounts are added here in the same way as in
                        // the domestic path.
                        foreach (var uchiwakeZeiItem in uchiwakeSum2)
                        {
                            // 消費税の計算
                            var shohizei = shohizeiKeisan(uchiwakeZeiItem, uchiwakeGaikoku);

                            // Column 1 tax is added to the column 1 total.
                            meisaiSum1 += shohizei.Item1;
                            // Column 2 tax is added to the column 2 total.
                            meisaiSum2 += shohizei.Item2;
                            // Column 3 tax is added to the column 3 total.
                            meisaiSum3 += shohizei.Item3;
                            // Column 4 tax is added to the column 4 total, before the unit-price
                            // comparison.
                            meisaiSum4 += shohizei.Item4;
                        }

                        // 関係付けのある列の内訳単価と明細合計をチェックし、計算が一致しない場合
                        if ((uchiwake.KANKEIDUKE_1 == KANKEIDUKE_KANKEIGIRI && meisaiSum1 != uchiwake.TANKA_1.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_2 == KANKEIDUKE_KANKEIGIRI && meisaiSum2 != uchiwake.TANKA_2.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_3 == KANKEIDUKE_KANKEIGIRI && meisaiSum3 != uchiwake.TANKA_3.GetValueOrDefault())
                            || (uchiwake.KANKEIDUKE_4 == KANKEIDUKE_KANKEIGIRI && meisaiSum4 != uchiwake.TANKA_4.GetValueOrDefault()))
                            return false;

                        // 内訳と親明細の金額チェック
                        foreach (var item in uchiwakeGaikoku) {

                            // 親明細の金額計算
                            var oya1 = hasuKeisan.AdjustNumeric(item.SURYO_1.GetValueOrDefault() * item.TANKA_1.GetValueOrDefault(), defaultKinHasuChoseiCd);
                            // Unlike the domestic path, every matched row is checked here, Z rows
                            // included, against its own stored amounts.
                            var oya2 = hasuKeisan.AdjustNumeric(item.SURYO_2.GetValueOrDefault() * item.TANKA_2.GetValueOrDefault(), defaultKinHasuChoseiCd);
                            // Column 3 of the same row, rounded with the same code.
                            var oya3 = hasuKeisan.AdjustNumeric(item.SURYO_3.GetValueOrDefault() * item.TANKA_3.GetValueOrDefault(), defaultKinHasuChoseiCd);
                            // Column 4 of the same row, rounded with the same code.
                            var oya4 = hasuKeisan.AdjustNumeric(item.SURYO_4.GetValueOrDefault() * item.TANKA_4.GetValueOrDefault(), defaultKinHasuChoseiCd);

                            // The same rule as for the breakdown row itself: any of the four
                            // columns differing rejects the set.
                            if (oya1 != item.KINGAKU_1.GetValueOrDefault()
                                || oya2 != item.KINGAKU_2.GetValueOrDefault()
                                || oya3 != item.KINGAKU_3.GetValueOrDefault()
                                || oya4 != item.KINGAKU_4.GetValueOrDefault())
                            {
                                // This exits the method, not just the loop, so the remaining
                                // breakdown rows are not checked.
                                return false;
                            }
                        }

                        // 明細が入力をしているかチェック
                        // ・入力属性が編集可のレコード属性 OR [金額内訳]が「3:消費税」
                        // 外国用
                        var oyaMeisai = meisai.Where(item =>
                            NYURYOKU_ZOKUSEI_OYA_MEISAI.Contains(item.NYURYOKU_ZOKUSEI) || item.Kin_Uchi_Kbn == MEISAI_TYPE_3).ToArray();

                        // 明細金額をチェックし、計算が一致しない場合
                        if (!checkKingakuIchiMeisai(oyaMeisai))
                            return false;
                    }
                }
                #endregion 外国
            }

            // This is also reached for an empty collection, and when a breakdown row has no
            // matching detail rows, since those cases skip the inner checks.
            return true;
        }
        #endregion 内部メソッド
    }
}
