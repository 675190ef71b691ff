/*
 * Validates imported Cp3 Excel work rows: each row's Kingaku must equal its Suryo times Tanka
 * after EffectiveDigit applies the selected setting's SHOSU_SHORI_KBN, and a parent's Tanka must
 * equal the rounded total of the rows below it. The method walks the given rows and looks up
 * related rows in this.cp3FileWork by UchiwakeNo. It recurses through rows whose ShubetsuKbn is 3.
 * cp3FileWork and selectedExcelTorikomiSetei, with SHOSU_SHORI_KBN set, must be filled in before
 * it runs.
 */
namespace K_ESCOMPASS_CLIENT.View {
    public partial class D040_010_ExcelImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow  , K_ESCOMPASS_CLIENT.Model.ID000_FileImporter {
        /// <summary>
        /// Returns false at the first mismatch, and true only when every row, and every row reached
        /// below it, passes.
        /// </summary>
        private bool checkKingakuIchiUchiwakeCp3(System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork> uchiwakeCollection) {
            // A null Suryo, Tanka or Kingaku counts as 0, so a row with no quantity passes only if
            // its amount is 0 or null.
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork uchiwake in uchiwakeCollection) {
                // 金額が数量と単価の積の計算結果に端数処理区分を適用したものと異なる
                if (SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit((uchiwake.Suryo ?? 0m) * (uchiwake.Tanka ?? 0m), 0, (SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value) != (uchiwake.Kingaku ?? 0m)) {
                    return false;
                }
                // Rows with ShubetsuKbn 3 are checked against child rows; all other rows are
                // checked against their detail rows.
                if (uchiwake.ShubetsuKbn == 3) {
                    // Child rows are taken from the whole cp3FileWork, not just from the current
                    // collection; rows with TekiyoGyoFlg set are left out.
                    K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork[] children = System.Linq.Enumerable.ToArray<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(System.Linq.Enumerable.Where<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(this.cp3FileWork, (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork item) => {
                        if (item.UchiwakeMeisai == 0 && item.ZokuseiKbn == 0 && item.OyaUchiwakeNo == uchiwake.UchiwakeNo) {
                            return !item.TekiyoGyoFlg;
                        }
                        return false;
                    }));
                    // A row with no such children passes on its own amount check alone.
                    if (!System.Linq.Enumerable.Any<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(children)) {
                        continue;
                    }
                    // For example, children of 2 × 150 and 1 × 200 round to 300 + 200 = 500, so
                    // this row's Tanka must be 500.
                    if (System.Linq.Enumerable.Sum<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(children, (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork x) => SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit((x.Suryo ?? 0m) * (x.Tanka ?? 0m), 0, (SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value)) != (uchiwake.Tanka ?? 0m)) {
                        return false;
                    }
                    // The recursive call checks each child's own Kingaku, then that child's own
                    // children or detail rows.
                    if (!this.checkKingakuIchiUchiwakeCp3(children)) {
                        return false;
                    }
                    continue;
                }
                K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork[] meisaiList = System.Linq.Enumerable.ToArray<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(System.Linq.Enumerable.Where<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(this.cp3FileWork, (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork item) => {
                    if (item.UchiwakeMeisai == 1 && item.ZokuseiKbn == 0 && item.UchiwakeNo == uchiwake.UchiwakeNo) {
                        return !item.TekiyoGyoFlg;
                    }
                    else {
                        return false;
                    }
                }));
                if (System.Linq.Enumerable.Any<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(meisaiList)) {
                    // This uses the same sum rule as for children; if there are no detail rows,
                    // the row passes on its own amount check.
                    if (System.Linq.Enumerable.Sum<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork>(meisaiList, (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork x) => SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit((x.Suryo ?? 0m) * (x.Tanka ?? 0m), 0, (SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value)) != (uchiwake.Tanka ?? 0m)) {
                        return false;
                    }
                    // Detail rows are not recursed into, so only their own amounts are checked.
                    foreach (K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCp3ExcelFileWork meisai in meisaiList) {
                        // 金額が数量と単価の積の計算結果に端数処理区分を適用したものと異なる
                        if (SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit((meisai.Suryo ?? 0m) * (meisai.Tanka ?? 0m), 0, (SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value) != (meisai.Kingaku ?? 0m)) {
                            return false;
                        }
                    }
                }
            }
            // An empty collection also yields true.
            return true;
        }
    }
}
