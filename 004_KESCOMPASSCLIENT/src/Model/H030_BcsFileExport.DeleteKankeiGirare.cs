/*
 * Prunes the uchiwake and meisai result arrays held in this export's fields and blanks value
 * fields on the rows that remain. Numbers to delete come from detail rows with KANKEIGIRI_FLG set
 * under motoTeiKbnList[0]. When a second division is present, the numbers are narrowed to those
 * flagged under both. The inf, detail and tekiyo arrays are then filtered by these numbers,
 * surviving flagged rows get TN set to 0, and detail rows under attribute 1 or 2 inf rows lose TN,
 * SU and TANI_NM. The fields are reassigned, so later readers of them see the pruned arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// BCS CSVファイルエクスポート クラス
    /// </summary>
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 関連キリ明細行削除
        /// </summary>
        private void deleteKankeiGirare()
        {

            // motoTeiKbnList must hold at least one entry, because index 0 is read without a
            // guard. ToArray fixes the candidate numbers before the arrays are reassigned below.
            IEnumerable<long?> delUchiwakeNo = this.datateikyoUchiwakeDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[0] && x.KANKEIGIRI_FLG == true).Select(x => x.UCHIWAKE_NO).ToArray();
            IEnumerable<long?> delMeisaiNo = this.datateikyoMeisaiDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[0] && x.KANKEIGIRI_FLG == true).Select(x => x.MEISAI_NO).ToArray();

            //(データ事情)消費区分(元請、他付帯5を省く)
            if (this.motoTeiKbnList.Count > 1 && this.motoTeiKbnList[1] != null)
            {
                long?[] uchiUcheWakeNo = this.datateikyoUchiwakeDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[1] && x.KANKEIGIRI_FLG == true).Select(x => x.UCHIWAKE_NO).ToArray();
                // With a second division, a number is deleted only if it is flagged under both.
                // For example, {1,2,3} flagged under [0] and {2,3,4} under [1] give {2,3}.
                // Intersect also drops duplicate numbers.
                delUchiwakeNo = delUchiwakeNo.Intersect(uchiUcheWakeNo);

                long?[] delMeisaiUcheWakeNo = this.datateikyoMeisaiDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[1] && x.KANKEIGIRI_FLG == true).Select(x => x.MEISAI_NO).ToArray();
                delMeisaiNo = delMeisaiNo.Intersect(delMeisaiUcheWakeNo);

            }

            //(番号で判断)
            //請求内訳
            this.datateikyoUchiwakeInfRet = this.datateikyoUchiwakeInfRet.Where(x => !delUchiwakeNo.Contains(x.UCHIWAKE_NO)).ToArray();
            // All three uchiwake arrays are filtered by the same numbers, so inf, detail and
            // tekiyo rows stay matched.
            this.datateikyoUchiwakeDetailRet = this.datateikyoUchiwakeDetailRet.Where(x => !delUchiwakeNo.Contains(x.UCHIWAKE_NO)).ToArray();
            this.datateikyoUchiwakeTekiyoRet = this.datateikyoUchiwakeTekiyoRet.Where(x => !delUchiwakeNo.Contains(x.UCHIWAKE_NO)).ToArray();

            //請求明細
            this.datateikyoMeisaiInfRet = this.datateikyoMeisaiInfRet.Where(x => !delMeisaiNo.Contains(x.MEISAI_NO)).ToArray();
            this.datateikyoMeisaiDetailRet = this.datateikyoMeisaiDetailRet.Where(x => !delMeisaiNo.Contains(x.MEISAI_NO)).ToArray();
            this.datateikyoMeisaikeTekiyoRet = this.datateikyoMeisaikeTekiyoRet.Where(x => !delMeisaiNo.Contains(x.MEISAI_NO)).ToArray();

            //請求内訳明細、請求明細明細の数量、金額、単位名をクリア
            //(データ事情)消費区分(元請、他付帯を省く)
            if (this.motoTeiKbnList.Count > 1 && this.motoTeiKbnList[1] != null)
            {
                //請求内訳明細、請求明細明細の請求額＝０ 
                this.datateikyoUchiwakeDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[0] && x.KANKEIGIRI_FLG == true).Select(x => x.UCHIWAKE_TN = 0).ToArray();
                // This runs after deletion, so it only touches flagged rows that survived, such as
                // numbers 1 and 4 in the example above. A Select holding an assignment does
                // nothing until ToArray enumerates it, and the resulting array is discarded.
                this.datateikyoMeisaiDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[0] && x.KANKEIGIRI_FLG == true).Select(x => x.MEISAI_TN = 0).ToArray();
                this.datateikyoUchiwakeDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[1] && x.KANKEIGIRI_FLG == true).Select(x => x.UCHIWAKE_TN = 0).ToArray();
                this.datateikyoMeisaiDetailRet.Where(x => x.MOTO_TEI_KBN == this.motoTeiKbnList[1] && x.KANKEIGIRI_FLG == true).Select(x => x.MEISAI_TN = 0).ToArray();
            }

            //請求内訳
            var insertuchiwakeInfRet = this.datateikyoUchiwakeInfRet.Where(x => x.UCHIWAKE_ZOKUSEI_KBN == 1 || x.UCHIWAKE_ZOKUSEI_KBN == 2).ToArray();
            // This is the same array reference as the field, so assignments made through it apply
            // to datateikyoUchiwakeDetailRet.
            var insertUchiwakeDetailRet = this.datateikyoUchiwakeDetailRet;

            //請求内訳数量クリア
            foreach (var inf in insertuchiwakeInfRet)
            {
                //請求内訳明細
                insertUchiwakeDetailRet.Where(x => x.UCHIWAKE_NO == inf.UCHIWAKE_NO).Select(x => x.UCHIWAKE_TN = null).ToArray();
                // Nulling comes after the zeroing above, so for attribute 1 or 2 rows TN ends up
                // null even where it was set to 0. Meisai inf rows under these uchiwake numbers
                // are dropped from datateikyoMeisaiInfRet only, and their meisai detail rows are
                // kept.
                insertUchiwakeDetailRet.Where(x => x.UCHIWAKE_NO == inf.UCHIWAKE_NO).Select(x => x.UCHIWAKE_SU = null).ToArray();
                insertUchiwakeDetailRet.Where(x => x.UCHIWAKE_NO == inf.UCHIWAKE_NO).Select(x => x.TANI_NM = null).ToArray();

                //請求明細
                this.datateikyoMeisaiInfRet = this.datateikyoMeisaiInfRet.Where(x => x.UCHIWAKE_NO != inf.UCHIWAKE_NO).ToArray();
            }

            // This is computed after the loop, so meisai inf rows removed there are not selected
            // and their detail rows are not cleared.
            var insertMeisaiInfRet = this.datateikyoMeisaiInfRet.Where(x => x.MEISAI_ZOKUSEI_KBN == 1 || x.MEISAI_ZOKUSEI_KBN == 2).ToArray();

            //請求明細数量クリア
            foreach (var inf in insertMeisaiInfRet)
            {
                //請求明細明細
                this.datateikyoMeisaiDetailRet.Where(x => x.MEISAI_NO == inf.MEISAI_NO).Select(x => x.MEISAI_TN = null).ToArray();
                // TN, SU and TANI_NM are cleared on every meisai detail row that shares the
                // MEISAI_NO of an attribute 1 or 2 meisai inf row.
                this.datateikyoMeisaiDetailRet.Where(x => x.MEISAI_NO == inf.MEISAI_NO).Select(x => x.MEISAI_SU = null).ToArray();
                this.datateikyoMeisaiDetailRet.Where(x => x.MEISAI_NO == inf.MEISAI_NO).Select(x => x.TANI_NM = null).ToArray();

            }

        }

    }
}
