/*
 * Totals the amount fields (UCHIWAKE_KG, MEISAI_KG) of breakdown and line-item detail rows, each
 * converted by CnvDec, for one MOTO_TEI_KBN value. Each total joins a header list to its detail
 * list on the (number, provisional number) pair. It skips detail rows with HAIJO_FLG true, rows
 * marked UPDATE_CD "D", and headers whose ZOKUSEI_KBN is not 0. ResetOyaTankaMeisai feeds these
 * totals into setOyaTankaUchiwake or setOyaTankaMeisai to refresh parent unit-price rows.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 親課税単価単価内訳。
        /// oyaNo == null &amp;&amp; oyaKariNo == null なら
        /// 全部より親をリセットする
        /// </summary>
        /// <param name="oyaNo">親明細NO</param>
        /// <param name="oyaKariNo">親明細仮NO</param>
        public void ResetOyaTankaMeisai(long? oyaNo, long? oyaKariNo)
        {
            // With no parent given, every row of OyaUchiwakeDetail is refreshed from the top-level
            // line-item total for that row's own MOTO_TEI_KBN.
            if (oyaNo == null && oyaKariNo == null) {
                foreach (UdtIOUchiwakeDetail udt in OyaUchiwakeDetail) {
                    decimal total = GetMeisaiDetailTotal(udt.MOTO_TEI_KBN);
                    setOyaTankaUchiwake(udt.MOTO_TEI_KBN, total, E010_MitsumoriCommon.DATA_KBN.MEISAI);
                }
                return;
            }
            // Nullable == treats two nulls as equal, so a parent with no provisional number
            // matches detail rows whose KARI_MEISAI_NO is also null.
            List<UdtIOMeisaiDetail> list = MeisaiCalc.MeisaiDetailList
                .Where(A => (A.MEISAI_NO == oyaNo
                        && A.KARI_MEISAI_NO == oyaKariNo))
                .ToList();
            foreach (UdtIOMeisaiDetail item in list) {
                // Each matching detail row gets its own total, taken for that row's MOTO_TEI_KBN.
                var total = GetMeisaiKaisoKingaku(oyaNo, oyaKariNo, item.MOTO_TEI_KBN);
                setOyaTankaMeisai(item, total);
            }
        }

        public decimal GetTotalKingaku(IEnumerable<UdtIOUchiwakeInf> infList,
            IEnumerable<UdtIOUchiwakeDetail> detailList, int? mototeiKBn)
        {
            // The anonymous-type key compares both members by value, so rows pair up only when
            // both numbers match, nulls included. A header with several matching detail rows adds
            // each of them. With no matches the Sum is 0.
            decimal total = infList
                .Join(detailList,
                    A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                    B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                    (A, B) => new { detail = B, inf = A })
                .Where(a =>
                    (a.detail.MOTO_TEI_KBN == mototeiKBn) &&
                        (a.detail.HAIJO_FLG != true &&
                        a.detail.UPDATE_CD != "D") &&
                    (a.inf.UCHIWAKE_ZOKUSEI_KBN == 0) &&
                        (a.inf.UPDATE_CD != "D"))
                .Sum(a => {
                    decimal kgAmt = CnvDec(a.detail.UCHIWAKE_KG);
                    return kgAmt;
                });
            return total;
        }

        public decimal GetTotalKingaku(IEnumerable<UdtIOMeisaiInf> infList,
            IEnumerable<UdtIOMeisaiDetail> detailList, int? mototeiKBn)
        {
            // Only headers with no parent (OYA_MEISAI_NO and OYA_KARI_MEISAI_NO both null) count.
            // For example, two top-level rows with MEISAI_KG 100 and 50, where the second has
            // UPDATE_CD "D", total 100.
            var total = infList
                .Join(detailList,
                    A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                    B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                    (A, B) => new { detail = B, inf = A })
                .Where(a =>
                    (a.detail.MOTO_TEI_KBN == mototeiKBn) &&
                        (a.detail.HAIJO_FLG != true &&
                        a.detail.UPDATE_CD != "D") &&
                    (a.inf.MEISAI_ZOKUSEI_KBN == 0) &&
                        (a.inf.OYA_MEISAI_NO == null &&
                            a.inf.OYA_KARI_MEISAI_NO == null) &&
                        (a.inf.UPDATE_CD != "D"))
                .Sum(a => {
                    decimal kgAmt = CnvDec(a.detail.MEISAI_KG);
                    return kgAmt;
                });
            return total;
        }
        /// <summary>
        /// 明細情報から同じ親を持つ明細の金額合計を取得する
        /// </summary>
        private decimal GetTotalKingaku(UdtIOMeisaiDetail udtDetail)
        {
            // The header is looked up only to read the parent numbers that every sibling must
            // share.
            UdtIOMeisaiInf udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            // Sums every live row under the same parent with the same MOTO_TEI_KBN, including
            // udtDetail's own row if it passes the filters. Here the detail list is the outer side
            // of the join, but that does not change the sum.
            var total = MeisaiCalc.MeisaiDetailList
                .Join(MeisaiCalc.MeisaiList,
                    A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                    B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                    (A, B) => new { detail = A, inf = B })
                .Where(a =>
                    (a.detail.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN) &&
                        (a.detail.HAIJO_FLG != true &&
                        a.detail.UPDATE_CD != "D") &&
                    (a.inf.MEISAI_ZOKUSEI_KBN == 0) &&
                        (a.inf.OYA_MEISAI_NO == udtInf.OYA_MEISAI_NO &&
                            a.inf.OYA_KARI_MEISAI_NO == udtInf.OYA_KARI_MEISAI_NO) &&
                        (a.inf.UPDATE_CD != "D"))
                .Sum(a => {
                    decimal kgAmt = CnvDec(a.detail.MEISAI_KG);
                    return kgAmt;
                });
                return total;
        }

        public decimal GetUchiwakeDetailTotal(int? mototeiKBn)
        {
            // Uses the breakdown lists held in UchiwakeCalc, with the same filters as the
            // line-item total.
            return GetTotalKingaku(UchiwakeCalc.UchiwakeList, UchiwakeCalc.UchiwakeDetailList, mototeiKBn);
        }

        public decimal GetMeisaiDetailTotal(int? mototeiKBn)
        {
            // Gives the top-level line-item total that ResetOyaTankaMeisai applies when no parent
            // is given.
            return GetTotalKingaku(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, mototeiKBn);
        }

        public decimal GetUchiwakeKaisoKingaku(int? mototeiKBn)
        {
            // Returns 0 when no breakdown data has been loaded, instead of reading its lists.
            if (UchiwakeCalc == null) return 0;
            return GetUchiwakeKaisoKingaku(UchiwakeCalc.UchiwakeList, UchiwakeCalc.UchiwakeDetailList, mototeiKBn);
        }

        public decimal GetGyoushabetsuUchiwakeKaisoKingaku(long? oyaNo, int? mototeiKBn)
        {
            if (UchiwakeCalc == null) return 0;
            // The same null guard applies, and the parent number is passed on to narrow the sum.
            return GetGyoushabetsuUchiwakeKaisoKingaku(UchiwakeCalc.UchiwakeList, UchiwakeCalc.UchiwakeDetailList, mototeiKBn, oyaNo);
        }

        public decimal GetUchiwakeKaisoKingaku(IEnumerable<UdtIOUchiwakeInf> infList,
            IEnumerable<UdtIOUchiwakeDetail> detailList, int? mototeiKBn)
        {
            // Same join and filters as the breakdown GetTotalKingaku, so both give the same total
            // for the same lists and MOTO_TEI_KBN.
            decimal total = infList
                .Join(detailList,
                    A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                    B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                    (A, B) => new { detail = B, inf = A })
                .Where(a =>
                    (a.detail.MOTO_TEI_KBN == mototeiKBn &&
                        (a.detail.UPDATE_CD != "D")) &&
                        (a.detail.HAIJO_FLG != true &&
                        a.detail.UPDATE_CD != "D") &&
                    (a.inf.UCHIWAKE_ZOKUSEI_KBN == 0) &&
                        (a.inf.UPDATE_CD != "D"))
                .Sum(a =>
                {
                    // Each amount goes through CnvDec before it is added.
                    decimal kgAmt = CnvDec(a.detail.UCHIWAKE_KG);
                    return kgAmt;
                });
            return total;
        }

    }
}
