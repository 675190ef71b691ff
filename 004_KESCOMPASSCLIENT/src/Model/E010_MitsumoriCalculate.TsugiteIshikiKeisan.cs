/*
 * Recomputes the Ishiki rows spawned by one changed detail line, then re-totals their amounts into
 * each detail they feed. The first pass picks a base amount per Ishiki row by IKATSU_SHORI_NO,
 * stores it in MOTODATA_KG and multiplies it by ISHIKI_KAKE_RT into ISHIKI_KG. The second pass
 * finds the distinct receiving details, sums ISHIKI_KG over the Ishiki rows whose
 * HASEI_SAKI_MEISAI_NO points at each, and hands the sum to setMeisaiTanka. The passes must run in
 * this order, because the sums read the ISHIKI_KG values that the first pass writes.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model {
    /// <summary>
    /// [K-ESCOMPASS] 見積・契約･請負入力 - 工事データセットバインド
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged {
        #region 計算用メソッド

        /// <summary>
        /// 継手の式計算
        /// </summary>
        /// <param name="udtInf">変更のあった明細情報行オブジェクト</param>
        /// <param name="udtDetail">変更のあった明細詳細行オブジェクト</param>
        private void tsugiteIshikiKeisan(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail) {
            // The origin key is MEISAI_NO, or KARI_MEISAI_NO when MEISAI_NO is null, so unsaved
            // lines still match their Ishiki rows. Rows are taken in DISP_NO order.
            var joinQuery = from a in MeisaiCalc.IshikiDetailList
                            join b in MeisaiCalc.MeisaiDetailList on new { a.MEISAI_NO, a.KARI_MEISAI_NO, a.MOTO_TEI_KBN } equals new { b.MEISAI_NO, b.KARI_MEISAI_NO, b.MOTO_TEI_KBN }
                            join c in MeisaiCalc.MeisaiList on new { b.MEISAI_NO, b.KARI_MEISAI_NO } equals new { c.MEISAI_NO, c.KARI_MEISAI_NO }
                            where a.HASEI_MOTO_MEISAI_NO == (udtInf.MEISAI_NO ?? udtInf.KARI_MEISAI_NO) && a.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN &&
                                a.UPDATE_CD != "D" && b.UPDATE_CD != "D"
                                && c.MEISAI_ZOKUSEI_KBN == 0 && c.UPDATE_CD != "D"
                            orderby a.MOTO_TEI_KBN, a.DISP_NO
                            select new { Ishiki = a, Detail = b };

            // ToList reads the whole join before the loop body starts writing to the matched rows.
            foreach (var q in joinQuery.AsEnumerable().ToList()) {

                // A null here leaves MOTODATA_KG at its previous value, as happens for unlisted
                // codes and for a missing getKohibyIshiki result.
                decimal? ishikiKingaku = null;
                switch (q.Ishiki.IKATSU_SHORI_NO) {
                    case 1101:      // 単純コピー
                    case 1103:      // 登録値段をコピー
                    case 1104:      // 掛け率コピー
                    case 1114:      // 掛け率設定
                    case 1121:      // ブローワ800・810即時見積計算
                        // These codes take the linked detail's MEISAI_KG unchanged.
                        ishikiKingaku = q.Detail.MEISAI_KG;
                        break;

                    case 1105:      // くみあげて表示
                        // Only the origin row itself, whose MEISAI_NO equals HASEI_MOTO_MEISAI_NO,
                        // copies the amount. Other 1105 rows keep their old MOTODATA_KG.
                        if (q.Ishiki.MEISAI_NO == q.Ishiki.HASEI_MOTO_MEISAI_NO) {
                            ishikiKingaku = q.Detail.MEISAI_KG;
                        }
                        break;

                    case 1107:      // 今回歩掛
                        var kohibyIshikiEntity = getKohibyIshiki(udtInf.MEISAI_NO, q.Ishiki);
                        if (kohibyIshikiEntity == null) {
                            break;
                        }
                        // For example, BUGAKARI 1.5 and ROMU_TN 2000 give 3000. A null in either
                        // operand yields null, so the old value is kept.
                        ishikiKingaku = kohibyIshikiEntity.BUGAKARI * kohibyIshikiEntity.ROMU_TN;
                        break;

                    case 1110:      // 搬入
                        // A null price or count gives null here too, leaving the stored amount
                        // untouched.
                        ishikiKingaku = udtInf.HANNYU_TN * udtInf.HANNYU_KOSU;
                        break;

                    case 1111:      // 基礎面積
                        // For example, sizes 1, 2 and 3 with KISO_TN 100 and KISO_KASHOSU 2 give 6
                        // × 200 = 1200. Any null factor nulls the whole product.
                        ishikiKingaku = udtInf.KISO_SUNPO_1 * udtInf.KISO_SUNPO_2 * udtInf.KISO_SUNPO_3 * (udtInf.KISO_TN * udtInf.KISO_KASHOSU);
                        break;

                    case 1112:      // 取壊し面積（平米）
                        kohibyIshikiEntity = getKohibyIshiki(udtInf.MEISAI_NO, q.Ishiki);
                        if (kohibyIshikiEntity == null) {
                            break;
                        }
                        ishikiKingaku = udtInf.SHUCHO * kohibyIshikiEntity.ROMU_TN;
                        break;

                    case 1113:      // 窓取壊し面積（平米)
                        kohibyIshikiEntity = getKohibyIshiki(udtInf.MEISAI_NO, q.Ishiki);
                        if (kohibyIshikiEntity != null) {
                            ishikiKingaku = kohibyIshikiEntity.ROMU_TN;
                        }
                        break;

                    default:
                        break;
                }


                //見積明細テーブルに登録
                if (ishikiKingaku != null) {
                    q.Ishiki.MOTODATA_KG = ishikiKingaku;
                }

                // This uses the same origin-row test as case 1105. It runs after MOTODATA_KG is
                // assigned and before ISHIKI_KG is derived from it.
                if (q.Ishiki.IKATSU_SHORI_NO == IKATSU_SHORI_NO_1105 && q.Ishiki.MEISAI_NO == q.Ishiki.HASEI_MOTO_MEISAI_NO) {
                    tsugiteKingakuKeisan(udtInf, q.Ishiki);
                }

                //見積式テーブルの値段×掛率を見積明細テーブルに保有する
                q.Ishiki.ISHIKI_KG = q.Ishiki.MOTODATA_KG * q.Ishiki.ISHIKI_KAKE_RT;
            }

            // This selects the details that receive amounts. It skips details with HAIJO_FLG true
            // and skips the origin Ishiki rows, which must differ from HASEI_MOTO_MEISAI_NO in
            // both MEISAI_NO and KARI_MEISAI_NO.
            var consolidatedQuery = from a in MeisaiCalc.MeisaiDetailList
                                    join b in MeisaiCalc.IshikiDetailList on new { a.MEISAI_NO, a.KARI_MEISAI_NO, a.MOTO_TEI_KBN } equals new { b.MEISAI_NO, b.KARI_MEISAI_NO, b.MOTO_TEI_KBN }
                                    join c in MeisaiCalc.MeisaiList on new { a.MEISAI_NO, a.KARI_MEISAI_NO } equals new { c.MEISAI_NO, c.KARI_MEISAI_NO }
                                    where a.UPDATE_CD != "D" && a.HAIJO_FLG != true && a.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN &&
                                        b.HASEI_MOTO_MEISAI_NO == (udtInf.MEISAI_NO ?? udtInf.KARI_MEISAI_NO) && 
                                        b.UPDATE_CD != "D" && (b.MEISAI_NO != b.HASEI_MOTO_MEISAI_NO && b.KARI_MEISAI_NO != b.HASEI_MOTO_MEISAI_NO) &&
                                        c.MEISAI_ZOKUSEI_KBN == 0 && c.UPDATE_CD != "D"
                                    select new { Detail = a, Ishiki = b, Inf = c };

            // Distinct, under the detail type's default equality, makes a detail joined to several
            // Ishiki rows get priced once.
            foreach (var distinctDetail in consolidatedQuery.Select(a => a.Detail).Distinct().ToList()) {
                // A detail with no matching rows is passed a total of 0.
                decimal ishikiSum = 0;

                // This matches on HASEI_SAKI_MEISAI_NO only, so the sum also includes Ishiki rows
                // spawned by other origin lines that feed the same detail, not just those
                // recalculated above.
                var groupQuery = MeisaiCalc.IshikiDetailList.Join(MeisaiCalc.MeisaiList, a => new { a.MEISAI_NO, a.KARI_MEISAI_NO }, b => new { b.MEISAI_NO, b.KARI_MEISAI_NO }, (a, b) => new { A = a, B = b })
                                .Where(a => a.A.HASEI_SAKI_MEISAI_NO == (distinctDetail.MEISAI_NO ?? distinctDetail.KARI_MEISAI_NO) && a.A.MOTO_TEI_KBN == distinctDetail.MOTO_TEI_KBN &&
                                    a.A.UPDATE_CD != "D" &&
                                    a.B.MEISAI_ZOKUSEI_KBN == 0 && a.B.UPDATE_CD != "D");
                                    // CnvDec converts ISHIKI_KG for each row before adding. Like
                                    // the first query, this sum excludes rows with
                                    // UPDATE_CD "D".
                                    foreach (var q in groupQuery.Select(a => CnvDec(a.A.ISHIKI_KG))) {
                                        ishikiSum += q;
                                    }

                // setMeisaiTanka is called once per distinct detail with that detail's full total.
                setMeisaiTanka(distinctDetail, ishikiSum);
            }
        }
        #endregion

    }

}
