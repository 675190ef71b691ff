/*
 * Reclassifies the amount-breakdown category fields (UCHIWAKE_KIN_UCHI_KBN, MEISAI_KIN_UCHI_KBN)
 * on the detail rows held in UchiwakeCalc.UchiwakeDetailList and MeisaiCalc.MeisaiDetailList, and
 * recomputes detail quantities. Every method picks its rows from a header or detail by matching
 * both the number and the KARI number, then rewrites those rows in place, so all of them share and
 * mutate the same two lists. Most operations come in Uchiwake and Meisai pairs that differ only in
 * the field names and in a few category values. Rows changed during synchronisation or forced to
 * category 0 are first passed to AddIgnoreList, while UchiwakeKinKbnChangedList collects headers
 * affected by a switch to category 0. IsLinkKingakuKbn and IsSkipKeisanshikiClear gate some of the
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 金額内訳区分算出
        /// </summary>
        /// <param name="udtInf"></param>
        private void setUchiwakeKinKbnByShubetsu(UdtIOUchiwakeInf udtInf)
        {
            // Target category taken from the header's UCHIWAKE_SHUBETSU_KBN: 0 gives 7, 3 gives 3,
            // and any other value leaves it null, so the loop below changes nothing.
            int? UchiwakeKinUchiKbnMiharai = null;

            // 摘要内訳種別区分
            // コンポは「補管調整0」。大型は「補管調整3」。
            switch (udtInf.UCHIWAKE_SHUBETSU_KBN)
            {
                // コンポは適用積算税
                case 0:
                    UchiwakeKinUchiKbnMiharai = 7;
                    break;
                // 大型は独自項目
                case 3:
                    UchiwakeKinUchiKbnMiharai = 3;
                    break;
                default:
                    break;
            }

            // 該当する金額内訳明細を取得
            List<UdtIOUchiwakeDetail> detailList = UchiwakeCalc.UchiwakeDetailList
                .Where(A => A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO &&
                        A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO)
                .ToList();

            // Only categories 3 and 7 are swapped toward the target, e.g. with shubetsu 0 a row at
            // 3 becomes 7; rows with any other category, including 0 and 6, keep their value.
            foreach (UdtIOUchiwakeDetail detail in detailList)
            {
                // 現在の金額内訳区分が固有の区分で未払い区分の場合は対象のものに置き換える
                // 補管調整0
                if (detail.UCHIWAKE_KIN_UCHI_KBN == 3 && UchiwakeKinUchiKbnMiharai == 7)
                {
                    detail.UCHIWAKE_KIN_UCHI_KBN = UchiwakeKinUchiKbnMiharai;
                }
                // 補管調整3
                if (detail.UCHIWAKE_KIN_UCHI_KBN == 7 && UchiwakeKinUchiKbnMiharai == 3)
                {
                    // This second test cannot undo the first, because a row converted by the first
                    // test now holds 7 while the target is 7, not 3.
                    detail.UCHIWAKE_KIN_UCHI_KBN = UchiwakeKinUchiKbnMiharai;
                }
            }

        }
        /// <summary>
        /// 積算数から数量算出
        /// </summary>
        /// <param name="udtInf"></param>
        private void setMeisaiSuFromSekeiSu(UdtIOMeisaiInf udtInf)
        {
            // 該当する金額内訳明細を取得
            List<UdtIOMeisaiDetail> meisaiList = MeisaiCalc.MeisaiDetailList
                .Where(A => A.MEISAI_NO == udtInf.MEISAI_NO &&
                        A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                        A.MEISAI_SU_UCHI_KBN == 3)
                .ToList();
            // Only details of this header whose MEISAI_SU_UCHI_KBN is 3 are recalculated; rows
            // with other quantity categories keep their MEISAI_SU.
            foreach (UdtIOMeisaiDetail detail in meisaiList)
            {

                // 数量計算
                setMeisaiSuFromSekeiSu(detail);
            }
        }
        /// <summary>
        ///   数量計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setMeisaiSuFromSekeiSu(UdtIOMeisaiDetail udtDetail)
        {
            // The header is looked up again from the detail's own number pair, so this overload
            // can be called for a single detail without its header.
            UdtIOMeisaiInf inf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);

            //  数量 = 積算数 * 歩掛
            Decimal? decMeisaiSu = inf.SEKEI_SU * udtDetail.HOKYU_RT;

            // 端数処理
            decMeisaiSu = marumeSuryo(inf, udtDetail, decMeisaiSu);


            // The product is null when either SEKEI_SU or HOKYU_RT is null; e.g. 12 × 1.5 gives
            // 18, which passes through marumeSuryo before being written by property name.
            SetDecimalValue(udtDetail, "MEISAI_SU", decMeisaiSu);

            // 数量計算式はクリア
            udtDetail.MEISAI_SU_KEISANSHIKI = null;
        }
        #region ChangeKinKbnDirect
        /// <summary>
        /// 金額内訳区分が直接単価の時
        /// </summary>
        /// <param name="udtDetail"></param>
        public void ChangeKinKbnDirect(UdtIOUchiwakeDetail udtDetail)
        {

            // 重複処理だが念のため
            if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 0 ||
                udtDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
            {
                // Rows already at 0 or 6 are left alone and their header is not recorded; a null
                // category passes this test and is set to 0.
                return;
            }

            // The category is changed before the header lookup, so it is changed even when no
            // header is found.
            udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;

            // 兼ね区分の取得
            UdtIOUchiwakeInf inf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);

            if (inf != null)
            {
                //　兼ね区分が存在するとき
                if (inf.UCHIWAKE_ZOKUSEI_KBN != 0 &&
                    UchiwakeKinKbnChangedList.Contains(inf) == false)
                {

                    // A header is added only when its UCHIWAKE_ZOKUSEI_KBN is non-zero, and the
                    // Contains check keeps each header in the list once however many of its rows
                    // change.
                    UchiwakeKinKbnChangedList.Add(inf);
                }
            }
        }
        #endregion
        /// <summary>
        /// 金額内訳明細の金額内訳区分の同期
        /// </summary>
        /// <param name="udtDetail"></param>
        private void linkUchiwakeKinKbn(UdtIOUchiwakeDetail udtDetail)
        {
            // The property name is obtained from the expression, so it follows the field if it is
            // renamed.
            string propName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KIN_UCHI_KBN);

            // Targets are the rows of the same breakdown with a different MOTO_TEI_KBN whose
            // category differs from the source row; rows sharing the source's MOTO_TEI_KBN are
            // never touched.
            UdtIOUchiwakeDetail[] list = UchiwakeCalc.UchiwakeDetailList
                .Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                    A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN &&
                    A.UCHIWAKE_KIN_UCHI_KBN != udtDetail.UCHIWAKE_KIN_UCHI_KBN)
                .ToArray();

            foreach (UdtIOUchiwakeDetail detail in list)
            {
                // Each row is registered under the property name before its category is
                // overwritten with the source's value.
                AddIgnoreList(propName, detail);

                detail.UCHIWAKE_KIN_UCHI_KBN = udtDetail.UCHIWAKE_KIN_UCHI_KBN;
            }

        }



        /// <summary>
        /// 金額内訳明細の金額内訳区分の同期
        /// </summary>
        /// <param name="udtDetail"></param>
        private void linkMeisaiKinKbn(UdtIOMeisaiDetail udtDetail)
        {
            // When IsLinkKingakuKbn is false, Meisai rows are not synchronised at all, unlike the
            // Uchiwake version, which has no such switch.
            if (!IsLinkKingakuKbn)
            {
                return;
            }
            string propName = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KIN_UCHI_KBN);

            UdtIOMeisaiDetail[] list = MeisaiCalc.MeisaiDetailList
                .Where(A =>
                    A.MEISAI_NO == udtDetail.MEISAI_NO &&
                    A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN &&
                    A.MEISAI_KIN_UCHI_KBN != udtDetail.MEISAI_KIN_UCHI_KBN)
                .ToArray();

            foreach (UdtIOMeisaiDetail detail in list)
            {
                AddIgnoreList(propName, detail);

                detail.MEISAI_KIN_UCHI_KBN = udtDetail.MEISAI_KIN_UCHI_KBN;
            }

        }
        #region 兼ね切り


        /// <summary>
        /// 兼ね切りによる金額内訳区分の変更
        /// </summary>
        /// <param name="udtInf"></param>
        private void chgKinKbnFromKankeigiri(UdtIOUchiwakeInf udtInf)
        {
            // 該当する内訳明細を取得
            UdtIOUchiwakeDetail[] list = UchiwakeCalc.UchiwakeDetailList
                .Where(A =>
                    A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO &&
                    A.UCHIWAKE_KIN_UCHI_KBN == 6
                    ).ToArray();

            // With no category-6 rows the method returns before HasKaiUchiwake is evaluated.
            if (list.Count() == 0)
            {
                return;
            }
            // 内訳に回が入っているか
            bool bHasKaiUchiwake = HasKaiUchiwake(udtInf);

            // Default is 0: without the condition checked by HasKaiUchiwake, or with a shubetsu
            // other than 0 or 3, every category-6 row becomes 0; otherwise shubetsu 0 gives 7 and
            // 3 gives 3.
            int iChgKinKbn = 0;

            // 未払い区分
            if (bHasKaiUchiwake)
            {
                switch (udtInf.UCHIWAKE_SHUBETSU_KBN)
                {
                    // 適用金積算税
                    case 0:
                        iChgKinKbn = 7;
                        break;
                    // 独自項目
                    case 3:
                        iChgKinKbn = 3;
                        break;
                    default:
                        break;
                }
            }
            // Only the rows that held 6 are rewritten; the header's other rows keep their
            // categories.
            foreach (UdtIOUchiwakeDetail udt in list)
            {
                udt.UCHIWAKE_KIN_UCHI_KBN = iChgKinKbn;
            }
        }

        /// <summary>
        /// 兼ね切りによる金額内訳区分の変更
        /// </summary>
        /// <param name="udtInf"></param>
        private void chgKinKbnFromKankeigiri(UdtIOMeisaiInf udtInf)
        {
            // 該当する内訳明細を取得
            UdtIOMeisaiDetail[] list = MeisaiCalc.MeisaiDetailList
                .Where(A =>
                    A.MEISAI_NO == udtInf.MEISAI_NO && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                    A.MEISAI_KIN_UCHI_KBN == 6
                    ).ToArray();

            // With no category-6 rows the method returns before HasKaiMeisai is evaluated.
            if (list.Count() == 0)
            {
                return;
            }
            // 内訳に回が入っているか
            bool bHasKaiMeisai = HasKaiMeisai(udtInf);

            // Meisai rows have no shubetsu branch: category-6 rows become 3 when HasKaiMeisai is
            // true and 0 otherwise.
            int iChgKinKbn = 0;

            // 合計単価
            if (bHasKaiMeisai)
            {
                iChgKinKbn = 3;
            }

            foreach (UdtIOMeisaiDetail udt in list)
            {
                udt.MEISAI_KIN_UCHI_KBN = iChgKinKbn;
            }
        }

        /// <summary>
        /// 兼ね切り不可による金額内訳区分の変更
        /// </summary>
        /// <param name="udtInf"></param>
        private void chgKinKbnToDirect(UdtIOUchiwakeInf udtInf)
        {
            // 該当する内訳明細を取得
            var list = getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);

            foreach (UdtIOUchiwakeDetail udt in list)
            {
                // Every row of the breakdown that is not already 0 is forced to 0, including 6 and
                // null, which ChangeKinKbnDirect would skip or treat differently.
                if (udt.UCHIWAKE_KIN_UCHI_KBN != 0 ||udt.UCHIWAKE_KIN_UCHI_KBN == null)
                {
                    // Registered with a literal property name before the category is set to 0 and
                    // the unit-price formula is cleared.
                    AddIgnoreList("UCHIWAKE_KIN_UCHI_KBN" ,udt);

                    udt.UCHIWAKE_KIN_UCHI_KBN = 0;

                    udt.UCHIWAKE_TN_KEISANSHIKI = null;
                }
            }
        }

        /// <summary>
        /// 兼ね切り不可による金額内訳区分の変更
        /// </summary>
        /// <param name="udtInf"></param>
        private void chgKinKbnToDirect(UdtIOMeisaiInf udtInf)
        {
            // 該当する内訳明細を取得
            var list = getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);

            foreach (UdtIOMeisaiDetail udt in list)
            {
                // Same rule as the Uchiwake version: any category other than 0, including null, is
                // reset and its unit-price formula cleared.
                if (udt.MEISAI_KIN_UCHI_KBN != 0 || udt.MEISAI_KIN_UCHI_KBN == null)
                {
                    AddIgnoreList("MEISAI_KIN_UCHI_KBN", udt);

                    udt.MEISAI_KIN_UCHI_KBN = 0;

                    udt.MEISAI_TN_KEISANSHIKI = null;
                }
            }
        }

        #endregion

        #region 金額内訳区分手動更新

        /// <summary>
        /// 金額内訳手動更新判定
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        public bool IsUpdateKinKbnDirectUchiwake(UdtIOUchiwakeDetail udtDetail)
        {
            // 金額直接、または対象フラグの明細以外が更新されたらnull
            if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 0 ||
                udtDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
            {
                // A row at 0 or 6 never triggers an update, whatever its sibling rows hold.
                return false;
            }
            // The set searched is 3, 7 and 10 to 14; the row itself can match, so a row at 3 alone
            // is enough to return true.
            var list = UchiwakeCalc.UchiwakeDetailList
                .Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                    A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    (A.UCHIWAKE_KIN_UCHI_KBN == 3 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 7 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 10 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 11 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 12 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 13 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 14)
                    ).ToArray();

            // The result is true exactly when at least one row of the breakdown has a category in
            // that set.
            if (list == null || list.Count() < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 金額内訳手動更新判定
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        public bool IsUpdateKinKbnDirectMeisai(UdtIOMeisaiDetail udtDetail)
        {
            // 金額直接、または対象フラグの明細以外が更新されたらnull
            if (udtDetail.MEISAI_KIN_UCHI_KBN == 0 ||
                udtDetail.MEISAI_KIN_UCHI_KBN == 6)
            {
                return false;
            }
            // The Meisai set uses 4 where the Uchiwake set uses 7; the other values, 3 and 10 to
            // 14, are the same.
            var list = MeisaiCalc.MeisaiDetailList
                .Where(A =>
                    A.MEISAI_NO == udtDetail.MEISAI_NO &&
                    A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    (A.MEISAI_KIN_UCHI_KBN == 3 ||
                    A.MEISAI_KIN_UCHI_KBN == 4 ||
                    A.MEISAI_KIN_UCHI_KBN == 10 ||
                    A.MEISAI_KIN_UCHI_KBN == 11 ||
                    A.MEISAI_KIN_UCHI_KBN == 12 ||
                    A.MEISAI_KIN_UCHI_KBN == 13 ||
                    A.MEISAI_KIN_UCHI_KBN == 14)
                    ).ToArray();

            if (list == null || list.Count() < 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 金額内訳区分手動更新
        /// </summary>
        /// <param name="udtDetail"></param>
        public void UpdateKinKbnDirectUchiwake(UdtIOUchiwakeDetail udtDetail)
        {
            // The decimal-place count of UCHIWAKE_TN is recorded on every call, even when
            // IsSkipKeisanshikiClear stops the rest.
            udtDetail.UCHIWAKE_TN_SHOSU_KETA = getShosuKeta(udtDetail.UCHIWAKE_TN);
            // When IsSkipKeisanshikiClear is set, the category and formula are left untouched.
            if (IsSkipKeisanshikiClear)
            {
                return;
            }
            UpdateKinKbnDirectUchiwakeMain(udtDetail);
        }
        /// <summary>
        /// 金額内訳区分手動更新
        /// </summary>
        /// <param name="udtDetail"></param>
        public void UpdateKinKbnDirectUchiwakeMain(UdtIOUchiwakeDetail udtDetail)
        {
            // 金額直接、または対象フラグの明細以外が更新されたらnull
            if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 0 ||
                udtDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
            {
                return;
            }

            // The edited row is reset first; since 0 is not in the filter below, it is not picked
            // up a second time.
            udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;

            // 計算式クリア
            udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;

            // Sibling rows whose category is 3, 7 or 10 to 14 follow the edited row to 0; siblings
            // at 6 or other values are left as they are.
            var list = UchiwakeCalc.UchiwakeDetailList
                .Where(A =>
                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                    A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                    (A.UCHIWAKE_KIN_UCHI_KBN == 3 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 7 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 10 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 11 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 12 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 13 ||
                    A.UCHIWAKE_KIN_UCHI_KBN == 14)
                    ).ToArray();

            // Each matching sibling also loses its unit-price formula, matching what was done to
            // the edited row.
            foreach (UdtIOUchiwakeDetail detail in list)
            {
                // 単価直接に更新
                detail.UCHIWAKE_KIN_UCHI_KBN = 0;
                // 計算式クリア
                detail.UCHIWAKE_TN_KEISANSHIKI = null;
            }
        }
        /// <summary>
        /// 金額内訳区分手動更新
        /// </summary>
        /// <param name="udtDetail"></param>
        public void UpdateKinKbnDirectMeisai(UdtIOMeisaiDetail udtDetail)
        {
            // MEISAI_TN's decimal places are always recorded; UpdateKinKbnDirectMeisaiMain runs
            // only when IsSkipKeisanshikiClear is false.
            udtDetail.MEISAI_TN_SHOSU_KETA = getShosuKeta(udtDetail.MEISAI_TN);
            if (IsSkipKeisanshikiClear)
            {
                return;
            }
            UpdateKinKbnDirectMeisaiMain(udtDetail);
        }
        #endregion
    }
}
