/*
 * Validates imported breakdown rows by recomputing each amount as quantity times unit price for
 * three column pairs. Each product is rounded to zero decimals using the rounding mode in
 * selectedExcelTorikomiSetei, then compared with the stored amount. Child rows are looked up in
 * the form's reuptakeExcelFileWork collection, so that field must be filled before this check
 * runs. Lines with ShubetsuKbn 3 are checked against their child rows and then recursively. Other
 * lines are checked one level deep against rows with the same number. The result is a single
 * pass/fail flag that does not say which row failed.
 */
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow, K_ESCOMPASS_CLIENT.Model.ID000_FileImporter
    {
        #region 内訳_計算チェック
        /// <summary>
        /// 内訳全体のチェック
        /// </summary>
        /// <param name="uchiwakeCollection">対象内訳データ</param>
        /// <returns>validateResult</returns>
        private bool checkKingakuIchiUchiwakeReuptake(IEnumerable<DObjReuptakeExcelFileWork> uchiwakeCollection)
        {
            // An empty collection passes. The first mismatch anywhere, including inside a nested
            // call, ends the whole check with false.
            foreach (DObjReuptakeExcelFileWork uchiwake in uchiwakeCollection)
            {
                // 金額の計算式チェック
                decimal? intKingaku1 = CommonUtility.EffectiveDigit((uchiwake.Suryo ?? 0) * (uchiwake.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);
                // The second and third pairs are checked the same way as the main pair. A null
                // operand counts as zero, so Tanka1Su null with Tanka1Tanka 300 gives 0, and only
                // a null or zero Tanka1Kg then passes.
                decimal? intKingaku2 = CommonUtility.EffectiveDigit((uchiwake.Tanka1Su ?? 0) * (uchiwake.Tanka1Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);
                decimal? intKingaku3 = CommonUtility.EffectiveDigit((uchiwake.Tanka2Su ?? 0) * (uchiwake.Tanka2Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);
                // All three recomputed amounts must equal the stored ones, and a null stored
                // amount is read as zero.
                if (intKingaku1 != (uchiwake.Kingaku ?? 0) || intKingaku2 != (uchiwake.Tanka1Kg ?? 0) || intKingaku3 != (uchiwake.Tanka2Kg ?? 0))
                {
                    return false;
                }

                if (uchiwake.ShubetsuKbn == 3)
                {
                    // 明細行の総価金額整合性チェック
                    var itemsOfDetail = reuptakeExcelFileWork.Where(item => item.UchiwakeMeisai == 0 && item.ZokuseiKbn == 0 && item.OyaUchiwakeNo == uchiwake.UchiwakeNo && item.TekiyoGyoFlg != true).ToArray();
                    // A ShubetsuKbn 3 line with no qualifying child rows is accepted on its own
                    // amounts alone, and the loop moves to the next line.
                    if (!itemsOfDetail.Any())
                    {
                        continue;
                    }

                    // 数量×単価の合計値
                    decimal? totalAmountOfNormalDetail = itemsOfDetail.Sum(x => CommonUtility.EffectiveDigit((x.Suryo ?? 0) * (x.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // 内数量×内単価の合計値
                    decimal? totalAmountOfNaiDetail = itemsOfDetail.Sum(x => CommonUtility.EffectiveDigit((x.Tanka1Su ?? 0) * (x.Tanka1Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // 副内数量×副内単価の合計値
                    decimal? totalAmountOfFukuDetail = itemsOfDetail.Sum(x => CommonUtility.EffectiveDigit((x.Tanka2Su ?? 0) * (x.Tanka2Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // Each child row's product is rounded before summing, so the totals are sums
                    // of rounded values. All three totals are compared with the parent line's
                    // Tanka.
                    if (totalAmountOfNormalDetail != (uchiwake.Tanka ?? 0) || totalAmountOfNaiDetail != (uchiwake.Tanka ?? 0) || totalAmountOfFukuDetail != (uchiwake.Tanka ?? 0))
                    {
                        return false;
                    }
                    // 明細行で1件でも整合性チェックにかかった場合エラー
                    if (!checkKingakuIchiUchiwakeReuptake(itemsOfDetail))
                    {
                        // The recursion runs on the child rows, so a child that is itself
                        // ShubetsuKbn 3 has its own children checked in turn, following the
                        // OyaUchiwakeNo chain downward.
                        return false;
                    }
                }
                else
                {
                    // For other lines, rows are matched on the line's own UchiwakeNo with
                    // UchiwakeMeisai 1 rather than on OyaUchiwakeNo. Rows with TekiyoGyoFlg true
                    // are excluded, but a null flag still counts, as in the branch above.
                    var itemsOfKosyu = reuptakeExcelFileWork.Where(item => item.UchiwakeMeisai == 1 && item.ZokuseiKbn == 0 && item.UchiwakeNo == uchiwake.UchiwakeNo && item.TekiyoGyoFlg != true).ToArray();
                    if (!itemsOfKosyu.Any())
                    {
                        continue;
                    }

                    // 数量×単価の合計値
                    decimal? totalAmountOfNormalDetail = itemsOfKosyu.Sum(x => CommonUtility.EffectiveDigit((x.Suryo ?? 0) * (x.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // 内数量×内単価の合計値
                    decimal? totalAmountOfNaiDetail = itemsOfKosyu.Sum(x => CommonUtility.EffectiveDigit((x.Tanka1Su ?? 0) * (x.Tanka1Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // 副内数量×副内単価の合計値
                    decimal? totalAmountOfFukuDetail = itemsOfKosyu.Sum(x => CommonUtility.EffectiveDigit((x.Tanka2Su ?? 0) * (x.Tanka2Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN));
                    // This uses the same sum rule as for ShubetsuKbn 3 lines: each row is rounded
                    // first, then the totals are compared with this line's Tanka.
                    if (totalAmountOfNormalDetail != (uchiwake.Tanka ?? 0) || totalAmountOfNaiDetail != (uchiwake.Tanka ?? 0) || totalAmountOfFukuDetail != (uchiwake.Tanka ?? 0))
                    {
                        return false;
                    }

                    // These lines are not checked recursively; each one is compared only with its
                    // own amounts.
                    foreach (var detail in itemsOfKosyu)
                    {
                        // 明細行の項目チェック
                        decimal? totalAmountDetail = CommonUtility.EffectiveDigit((detail.Suryo ?? 0) * (detail.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);
                        decimal? totalAmountDetailNai = CommonUtility.EffectiveDigit((detail.Tanka1Su ?? 0) * (detail.Tanka1Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);
                        decimal? totalAmountDetailFuku = CommonUtility.EffectiveDigit((detail.Tanka2Su ?? 0) * (detail.Tanka2Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN);

                        // Each row's own three amounts must match its recomputed products, with
                        // nulls read as zero, just as for the outer line.
                        if (totalAmountDetail != (detail.Kingaku ?? 0) || totalAmountDetailNai != (detail.Tanka1Kg ?? 0) || totalAmountDetailFuku != (detail.Tanka2Kg ?? 0))
                        {
                            return false;
                        }
                    }
                }
            }

            // This is reached only when every line and every examined child row matched.
            return true;
        }
        #endregion
    }
}
