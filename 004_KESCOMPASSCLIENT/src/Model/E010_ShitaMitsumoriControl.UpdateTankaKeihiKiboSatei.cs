/*
 * Rebuilds a detail row's unit prices (GYOSHA_TN, KEIHIKOMI_TN, KIBO_TN, SATEI_TN) from the rows
 * whose parent is the given MeisaiInf row, then divides and rounds them. Child rows come from
 * MeisaiInfList, excluding UPDATE_CD "D" rows and rows that have both UPDATE_CD "I" and
 * KARAGYO_FLG true. Their prices come from GyoshaMeisaiDetailList rows that share udtDetail's
 * MOTO_TEI_KBN, and their quantities come from MeisaiDetailList rows of HikakuMototeiKbn. The kbn
 * argument picks which prices change: GYOSHA_TN changes all four, KEIHI_RT_TN the last three, and
 * each KAKE_RT_TN value changes KIBO_TN or SATEI_TN alone. Results are written straight into
 * udtDetail; nothing is returned.
 */
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Prop = K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.View;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Infragistics.Windows.Controls;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        #region 更新メソッド

        /// <summary>
        ///  計算更新メソッド 
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        /// <param name="udtDetail">明細内訳情報</param>
        /// <param name="kbn">計算が必要な区分</param>
        private void updateTankaKeihiKiboSatei(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, GYOSYA_KAKERITSU_KBN kbn)
        {
            #region 価格・明細数を考慮した:行:経費込み・定価・協定価格・予定価格  を算出(発注区分が無い画面)
            // 明細内訳情報 
            var parentMept =
            from x in this.MeisaiInfList
            where
              (x.BUKEN_NO == udtInf.BUKEN_NO
            && x.OYA_MEISAI_NO == udtInf.MEISAI_NO
            && x.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO
            && x.UPDATE_CD != "D"
            && (x.UPDATE_CD != "I" || x.KARAGYO_FLG != true))
            select x;

            // 親明細が存在する場合のみ、 行:経費込み・定価・協定価格・予定価格 の再計算
            if (parentMept.Any())
            {
                // 明細内訳情報
                // 親明細の同じ基点の場合(同じNOの場合)のみ
                var gyosyams = from g_meisai_List in GyoshaMeisaiDetailList.Where(x => x.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                               join
                                   kaiList in parentMept
                               on
                                   g_meisai_List.MEISAI_NO equals kaiList.MEISAI_NO
                               select new
                               {
                                   // 親:行
                                   GYOSHA_TN = g_meisai_List.GYOSHA_TN,
                                   KEIHIKOMI_TN = g_meisai_List.KEIHIKOMI_TN,
                                   KIBO_TN = g_meisai_List.KIBO_TN,
                                   SATEI_TN = g_meisai_List.SATEI_TN,
                                   BESHI_BUNBO_TANI_SU = g_meisai_List.BESHI_BUNBO_TANI_SU,
                                   MEISAI_NO = g_meisai_List.MEISAI_NO
                               };

                // 予定(子明細内の訳情報)
                var mDets = (from new_query in gyosyams
                            join
                                m_det_list in this.MeisaiDetailList.Where(x => x.MOTO_TEI_KBN == HikakuMototeiKbn)
                            on
                                new_query.MEISAI_NO equals m_det_list.MEISAI_NO
                            select new
                            {
                                // 親:行
                                NEW_GYOSHA_TN = new_query.GYOSHA_TN,
                                NEW_KEIHIKOMI_TN = new_query.KEIHIKOMI_TN,
                                NEW_KIBO_TN = new_query.KIBO_TN,
                                NEW_SATEI_TN = new_query.SATEI_TN,
                                NEW_BESHI_BUNBO_TANI_SU = new_query.BESHI_BUNBO_TANI_SU,

                                DET_BUNBO_TANI_SU = m_det_list.MEISAI_SU //明細数
                            }).ToArray();

                // 算定↑場合 
                switch (kbn)
                {
                    // Each price is a quantity-weighted sum over the children, divided by the
                    // row's BESHI_BUNBO_TANI_SU, with 1 used when that divisor is null or zero.
                    // Example: children with MEISAI_SU 2 and 3, GYOSHA_TN 100 and 50, and a
                    // divisor of 5 give (2*100 + 3*50) / 5 = 70. A null quantity or price makes
                    // that product null, and Sum skips it. If the joins leave no pairs, Sum gives
                    // 0, so the price becomes 0 rather than null.
                    case GYOSYA_KAKERITSU_KBN.GYOSHA_TN:

                        // 行:経費込み単価
                        udtDetail.GYOSHA_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_GYOSHA_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // 経費込み単価
                        udtDetail.KEIHIKOMI_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_KEIHIKOMI_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // 定価単価
                        udtDetail.KIBO_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_KIBO_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // 予定価格単価
                        udtDetail.SATEI_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_SATEI_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // This case rebuilds all four prices, so the division and rounding
                        // switches below also treat all four for it.
                        break;
                    // 経費率単価
                    case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                        // 経費込み単価
                        udtDetail.KEIHIKOMI_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_KEIHIKOMI_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // 定価単価
                        udtDetail.KIBO_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_KIBO_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // 予定価格単価
                        udtDetail.SATEI_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_SATEI_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        // The row's own GYOSHA_TN is kept; only the three prices after it are
                        // rebuilt from the children.
                        break;

                    // Only KIBO_TN is rebuilt; the other three prices keep their current values.
                    case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                        // 定価単価
                        udtDetail.KIBO_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_KIBO_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        break;

                    // Only SATEI_TN is rebuilt; the other three prices keep their current values.
                    case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                        // 予定価格単価
                        udtDetail.SATEI_TN = mDets.Sum(x => x.DET_BUNBO_TANI_SU * x.NEW_SATEI_TN) / (udtDetail.BESHI_BUNBO_TANI_SU == null || udtDetail.BESHI_BUNBO_TANI_SU == 0 ? 1 : udtDetail.BESHI_BUNBO_TANI_SU);
                        break;

                    // Any other kbn leaves the prices untouched here, and the two later switches
                    // also skip it, so udtDetail comes back unchanged.
                    default:
                        break;
                }


            #endregion


            #region 発注区分を考慮した:経費込み・定価・協定価格・予定価格  を算出
            // 発注区分
            var itenKBns = this.MeisaiDetailList.Where(x =>
              x.BUKEN_NO == udtInf.BUKEN_NO &&
              x.MEISAI_NO == udtDetail.MEISAI_NO &&
              x.MOTO_TEI_KBN == HikakuMototeiKbn).Select(x => x.MEISAI_KIN_UCHI_KBN).FirstOrDefault();

            // 発注区分：明細金内訳
            if (itenKBns != null)
            {
                // 明細数量
                var bunbos = this.MeisaiDetailList.Where(x =>
                      x.BUKEN_NO == udtDetail.BUKEN_NO &&
                      x.MEISAI_NO == udtDetail.MEISAI_NO &&
                      x.MOTO_TEI_KBN == HikakuMototeiKbn).Select(x => x.MEISAI_SU).FirstOrDefault();


                // A null or zero MEISAI_SU becomes 1, so the division below never divides by zero
                // and leaves the prices as they are when no quantity is set. Example: MEISAI_SU 7
                // turns the GYOSHA_TN of 70 from above into 10.
                decimal? hikakuchiBunbos = bunbos != null && bunbos != 0 ? bunbos : 1;

                // This step and the rounding after it still sit inside the if (parentMept.Any())
                // block, so a row without live children is neither divided nor rounded. itenKBns
                // is null when no MeisaiDetailList row matches, and then the division is skipped.
                switch (itenKBns)
                {
                    // 材料 | 組立品
                    case 12:
                    // Only MEISAI_KIN_UCHI_KBN 12 and 14 turn the weighted totals into per-unit
                    // prices; any other value leaves them as totals.
                    case 14:
                        // Each kbn divides exactly the fields the first switch rebuilt, so fields
                        // that switch left alone are not divided.
                        switch (kbn)
                        {
                            // All four rebuilt prices are divided by the same quantity.
                            case GYOSYA_KAKERITSU_KBN.GYOSHA_TN:
                                // 行:経費込み単価を発注数量で割る
                                udtDetail.GYOSHA_TN = udtDetail.GYOSHA_TN / hikakuchiBunbos;
                                // 経費込み単価 を発注数量で割る
                                udtDetail.KEIHIKOMI_TN = udtDetail.KEIHIKOMI_TN / hikakuchiBunbos;

                                // 定価単価 を発注数量で割る
                                udtDetail.KIBO_TN = udtDetail.KIBO_TN / hikakuchiBunbos;
                                // 協定単価 を発注数量で割る
                                udtDetail.SATEI_TN = udtDetail.SATEI_TN / hikakuchiBunbos;
                                break;

                            // GYOSHA_TN is not divided here because this case did not rebuild it.
                            case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                                // 経費込み単価 を発注数量で割る
                                udtDetail.KEIHIKOMI_TN = udtDetail.KEIHIKOMI_TN / hikakuchiBunbos;
                                // 定価単価 を発注数量で割る
                                udtDetail.KIBO_TN = udtDetail.KIBO_TN / hikakuchiBunbos;
                                // 協定単価 を発注数量で割る
                                udtDetail.SATEI_TN = udtDetail.SATEI_TN / hikakuchiBunbos;
                                break;

                            // Only the rebuilt KIBO_TN is divided.
                            case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                                // 定価単価 を発注数量で割る
                                udtDetail.KIBO_TN = udtDetail.KIBO_TN / hikakuchiBunbos;
                                break;

                            // Only the rebuilt SATEI_TN is divided.
                            case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                                // 協定単価 を発注数量で割る
                                udtDetail.SATEI_TN = udtDetail.SATEI_TN / hikakuchiBunbos;
                                break;

                            // Other kbn values divide nothing, in line with the first switch.
                            default:
                                break;
                        }
                        break;
                }
            }
            #endregion

            // 該当箇所は設定値によって変わらないと踏んで
            switch (kbn)
            {
                // For each kbn, rounding covers the same fields as the two switches above. It runs
                // after the division, so the per-unit value is what gets rounded, not the total.
                case GYOSYA_KAKERITSU_KBN.GYOSHA_TN:
                    udtDetail.GYOSHA_TN = HasuKeisan.AdjustNumeric(udtDetail.GYOSHA_TN, KenchikuSimulationHasuChoseiCode);
                    udtDetail.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric(udtDetail.KEIHIKOMI_TN, KenchikuSimulationHasuChoseiCode);
                    // KIBO_TN always uses the screen-wide code, even under tellador.
                    udtDetail.KIBO_TN = HasuKeisan.AdjustNumeric(udtDetail.KIBO_TN, KenchikuSimulationHasuChoseiCode);
                    // Under OPT_CODE.tellador the SATEI_TN price uses the row's own rounding code
                    // instead of the screen-wide KenchikuSimulationHasuChoseiCode. The same split
                    // is repeated in every case that touches SATEI_TN.
                    if (((App)Application.Current).OptionCode == OPT_CODE.tellador)
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, udtDetail.SATEI_TN_HASU_CHOSEI_CD);
                    else
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, KenchikuSimulationHasuChoseiCode);
                    break;

                case GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN:
                    udtDetail.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric(udtDetail.KEIHIKOMI_TN, KenchikuSimulationHasuChoseiCode);
                    udtDetail.KIBO_TN = HasuKeisan.AdjustNumeric(udtDetail.KIBO_TN, KenchikuSimulationHasuChoseiCode);
                    // The cast of Application.Current to App is made on every check, so this path
                    // throws if the running application object is of another type.
                    if (((App)Application.Current).OptionCode == OPT_CODE.tellador)
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, udtDetail.SATEI_TN_HASU_CHOSEI_CD);
                    else
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, KenchikuSimulationHasuChoseiCode);
                    break;

                // Only KIBO_TN is rounded, always with the screen-wide code.
                case GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN:
                    udtDetail.KIBO_TN = HasuKeisan.AdjustNumeric(udtDetail.KIBO_TN, KenchikuSimulationHasuChoseiCode);
                    break;

                // Only SATEI_TN is rounded, with the same option-dependent choice of code as in
                // the cases above.
                case GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN:
                    if (((App)Application.Current).OptionCode == OPT_CODE.tellador)
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, udtDetail.SATEI_TN_HASU_CHOSEI_CD);
                    else
                        udtDetail.SATEI_TN = HasuKeisan.AdjustNumeric(udtDetail.SATEI_TN, KenchikuSimulationHasuChoseiCode);
                    break;

                // Other kbn values get no rounding, in line with the earlier switches that changed
                // nothing for them.
                default:
                    break;
            }
            }
        }
        #endregion

    }
}
