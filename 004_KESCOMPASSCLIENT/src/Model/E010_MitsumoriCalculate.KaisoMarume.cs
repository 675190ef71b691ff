/*
 * Spreads a rounding remainder from weight totals onto one estimate detail line. The method first
 * collects the structural weight rows for the current MOTO_TEI_KBN. It sums their ISHIKI_KG values
 * twice: once unrounded, and once after rounding each value with HasuKeisan.AdjustNumeric using
 * its line's KIN_HASU_CHOSEI_CD. It then walks BukenInitData.KaisoHasuList in priority order. The
 * first entry whose MEISHO_CD and TEKIYO_CD match a top-level, non-deleted line sends the
 * difference to setMeisaiTanka for one matching detail row. Nothing else is written, so the caller
 * only sees the effect through setMeisaiTanka.
 */
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using System;
using System.ComponentModel;
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System.Data;
using System.Data.OleDb;
using System.Transactions;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model {
	/// <summary>
	/// 見積照会 計算処理クラス
	/// </summary>
	public partial class E010_MitsumoriCalculate : INotifyPropertyChanged {

        /// <summary>
        /// 改層端数組み込み処理
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void kaisoMarume(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            //1.構造キーの取得
            var ishikiDetail = (from A in MeisaiCalc.IshikiDetailList
                                join B in MeisaiCalc.MeisaiList
                                on new { KEY1 = A.MEISAI_NO, KEY2 = A.KARI_MEISAI_NO } equals
                                new { KEY1 = B.MEISAI_NO, KEY2 = B.KARI_MEISAI_NO }
                                where A.HASEI_MOTO_MEISAI_NO == (A.MEISAI_NO != null ? A.MEISAI_NO : A.KARI_MEISAI_NO)
                                && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                && A.UPDATE_CD != "D"
                                && B.MEISAI_ZOKUSEI_KBN == 0
                                && B.UPDATE_CD != "D"
                                select A).ToList();
            //2.構造の集計
            decimal decKozo = (from A in ishikiDetail
                              join B in MeisaiCalc.MeisaiList
                              on new { KEY1 = A.MEISAI_NO, KEY2 = A.KARI_MEISAI_NO } equals
                              new { KEY1 = B.MEISAI_NO, KEY2 = B.KARI_MEISAI_NO }
                              where A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                              && A.UPDATE_CD != "D"
                              && A.HASEI_MOTO_MEISAI_NO == (A.MEISAI_NO != null ? A.MEISAI_NO : A.KARI_MEISAI_NO)
                              && B.MEISAI_ZOKUSEI_KBN == 0
                              && (B.MEISAI_SHUBETSU_KBN != 4
                              || (B.MEISAI_SHUBETSU_KBN == 4 && B.JIDO_SAKUSEI_FLG != true))
                               && B.UPDATE_CD != "D"
                              select CnvDec(A.ISHIKI_KG)).Sum();

            //3.面積(端数処理なしと端数処理後の差異)の算出
            var ishiki = (from A in ishikiDetail
                          join B in MeisaiCalc.MeisaiList
                          on new { KEY1 = A.MEISAI_NO, KEY2 = A.KARI_MEISAI_NO } equals
                          new { KEY1 = B.MEISAI_NO, KEY2 = B.KARI_MEISAI_NO }
                          where A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                          && A.UPDATE_CD != "D"
                          && B.MEISAI_ZOKUSEI_KBN == 0
                          && (B.MEISAI_SHUBETSU_KBN != 4
                          || (B.MEISAI_SHUBETSU_KBN == 4 && B.JIDO_SAKUSEI_FLG != true))
                           && B.UPDATE_CD != "D"
                          select CnvDec(HasuKeisan.AdjustNumeric(A.ISHIKI_KG , B.KIN_HASU_CHOSEI_CD))).Sum();
            // The remainder is the unrounded total minus the rounded total. Unrounded values of
            // 4.26 and 3.18 sum to 7.44. If rounding turns them into 4.2 and 3.1, the rounded sum
            // is 7.3 and the remainder is 0.14. The remainder is negative when rounding raised the
            // total. Both sums skip auto-created type-4 lines, so those lines never add to it.
            decimal decDiffAreaKg = decKozo - ishiki;


            // The list is sorted by YUSENJUN_NO in ascending order, so the entry with the lowest
            // number is tried first. The outer loop stops at the first entry that has a match, so
            // the order decides which line absorbs the remainder.
            var kaisoHasus = BukenInitData.KaisoHasuList.OrderBy(A => A.YUSENJUN_NO);
            //改層端数テーブルの設定
            foreach(var kaisoHasu in kaisoHasus)
            {
                //優先順の明細書入を取得
                var meisaiDetails = (from A in MeisaiCalc.MeisaiDetailList
                                     join B in MeisaiCalc.MeisaiList
                                     on new { KEY1 = A.MEISAI_NO, KEY2 = A.KARI_MEISAI_NO} equals
                                     new  { KEY1 = B.MEISAI_NO, KEY2 = B.KARI_MEISAI_NO }
                                     join C in ishikiDetail
                                     on new { KEY1 = A.MEISAI_NO, KEY2 = A.KARI_MEISAI_NO, KEY3 = A.MOTO_TEI_KBN } equals
                                     new { KEY1 = C.MEISAI_NO, KEY2 = C.KARI_MEISAI_NO, KEY3 = C.MOTO_TEI_KBN }
                                     where A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                     && A.UPDATE_CD != "D"
                                     && B.MEISAI_ZOKUSEI_KBN == 0
                                     && B.MEISHO_CD == kaisoHasu.MEISHO_CD
                                     && B.TEKIYO_CD == kaisoHasu.TEKIYO_CD
                                     && B.OYA_MEISAI_NO == null
                                     && B.OYA_KARI_MEISAI_NO == null
                                     && B.UPDATE_CD != "D"
                                     && C != null
                                     select A).ToList();
                //改層端数組み込みにヒットしなかった場合、次の端数へ
                if (meisaiDetails.Count()==0)
                {
                    // An entry with no qualifying top-level line is skipped. If no entry matches
                    // at all, the remainder is dropped and no line is changed.
                    continue;
                }
                //明細書入に端数積上額を設定
                foreach (var meisaiDetail in meisaiDetails)
                {

                    // Only the first matching detail line gets the full difference. The difference
                    // is not split between the lines, and it is applied once.
                    setMeisaiTanka(meisaiDetail, decDiffAreaKg);
                    // LINQ joins keep the order of the outer sequence. So "first" here means the
                    // earliest matching row in MeisaiDetailList order.
                    break;
                }
                // This ends the priority loop after the first entry that produced a match, so
                // entries further down never receive anything. The call above still happens when
                // the remainder is zero.
                break;

            }


        }
    }
}
