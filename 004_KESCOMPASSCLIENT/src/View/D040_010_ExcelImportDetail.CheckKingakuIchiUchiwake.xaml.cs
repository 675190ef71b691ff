/*
 * Checks that imported Excel work rows carry consistent amounts: each row's Kingaku must equal
 * Suryo times Tanka, rounded to zero decimals with the rounding kind from the selected import
 * setting. When a row has sub-rows in workForImport, their rounded amounts must also sum to that
 * row's Tanka. Type 3 rows are matched to breakdown children through Kari_Oya_Uchiwake_No and
 * checked recursively, while other rows are matched to top-level detail rows sharing their
 * Kari_Uchiwake_No. The first mismatch returns false.
 */
#region using
using System.Collections.Generic;
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.Utility;
#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region " ボタンイベント "

        /// <summary>
        /// 金額1 内訳が設定されているかどうか
        /// 金額を設定していなく、数量と単価は設定されている場合は0
        /// </summary>
        /// <param name="uchiwakeCollection"></param>
        /// <returns></returns>
        private bool checkKingakuIchiUchiwake(IEnumerable<DObjExcelFileWork> uchiwakeCollection)
        {
            // An empty collection passes and returns true.
            foreach (var uchiwake in uchiwakeCollection)
            {
                // Null quantity or price counts as 0, so a row with no quantity passes only when
                // Kingaku is null or 0; e.g. Suryo 2.5 and Tanka 3 give 7.5 before rounding.
                var kin1 = CommonUtility.EffectiveDigit((uchiwake.Suryo ?? 0) * (uchiwake.Tanka ?? 0),
                    0,
                    (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                if (kin1 != (uchiwake.Kingaku ?? 0) || kin1 == null)
                {
                    return false;
                }

                // For type 3 rows, the children are breakdown rows (Uchiwake_Meisai 0, Zokusei_Kbn
                // 0, not Tekiyo_Gyo_Flg) whose parent number is this row's number.
                if (uchiwake.Shubetsu_Kbn == 3)
                {
                    var noChildParent = this.workForImport.Where(item => item.Uchiwake_Meisai == 0
                        && item.Zokusei_Kbn == 0
                        && item.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                        && item.Tekiyo_Gyo_Flg == false).ToArray();

                    if (!noChildParent.Any())
                    {
                        continue;
                    }

                    // Children of 100 and 250 require this row's Tanka to be 350.
                    var sumKin = noChildParent.Sum(
                        x => CommonUtility.EffectiveDigit((x.Suryo ?? 0) * (x.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value));
                    if (sumKin != (uchiwake.Tanka ?? 0) || sumKin == null)
                    {
                        return false;
                    }

                    // Recursion applies the same checks to the children, so nested type 3 rows are
                    // followed down their parent chain.
                    if (!this.checkKingakuIchiUchiwake(noChildParent))
                    {
                        return false;
                    }

                    continue;
                }

                // Other rows are matched to detail rows with the same number that have no parent
                // detail, so only the first detail level is checked here.
                var parent = this.workForImport.Where(item => item.Uchiwake_Meisai == 1
                        && item.Zokusei_Kbn == 0
                        && item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                        && item.Kari_Oya_Meisai_No == null
                        && item.Tekiyo_Gyo_Flg == false).ToArray();
                if (!parent.Any())
                {
                    continue;
                }
                var childSumKin = parent.Sum(
                    x => CommonUtility.EffectiveDigit((x.Suryo ?? 0) * (x.Tanka ?? 0), 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value));
                if (childSumKin != (uchiwake.Tanka ?? 0) || childSumKin == null)
                {
                    return false;
                }
                // Each detail row must also match its own rounded amount, but its sub-details are
                // not followed.
                foreach (var pItem in parent)
                {
                    var pkin1 = CommonUtility.EffectiveDigit((pItem.Suryo ?? 0) * (pItem.Tanka ?? 0),
                    0,
                    (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                    if (pkin1 != (pItem.Kingaku ?? 0) || pkin1 == null)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
