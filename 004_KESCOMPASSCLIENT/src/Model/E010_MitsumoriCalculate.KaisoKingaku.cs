/*
 * Sums estimate detail and breakdown amounts for cost calculation. Each method joins detail rows
 * to their info rows and keeps only rows of the given MOTO_TEI_KBN, not marked "D", not excluded
 * by HAIJO_FLG, and whose info attribute is KISOU_ZOKUSEI_KBN.Nyuuryoku. The key-only public
 * overloads read MeisaiCalc's MeisaiList and MeisaiDetailList, return 0 while MeisaiCalc is null,
 * and delegate to list-taking overloads that do the filtering and summing. The variants differ in
 * how rows are tied to a parent line or to a KYOURYOKU_GYOUSHA_NO, and in extra filters on unit
 * price, the discount allocation flag and ROSAIHOKEN_FLG.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 原価計算
    /// </summary>
    public partial class E010_MitsumoriCalculate : System.ComponentModel.INotifyPropertyChanged
    {
        #region プロパティ

        /// <summary>
        /// 業者別内訳金額の取得
        /// </summary>
        /// <param name="infList"></param>
        /// <param name="detailList"></param>
        /// <param name="mototeiKBn"></param>
        /// <param name="oyaNo"></param>
        /// <returns></returns>
        private decimal GetGyoushabetsuUchiwakeKaisoKingaku(IEnumerable<UdtIOUchiwakeInf> infList,  IEnumerable<UdtIOUchiwakeDetail> detailList, int? mototeiKBn, long? oyaNo)
        {
            // Only live input-type breakdown lines of the contract type belonging to the
            // subcontractor oyaNo are summed. The join keys are the breakdown number plus the
            // provisional number; a null provisional number matches only another null.
            var kaisoKingaku = (from d in detailList
                                join i in infList
                                on new { d.UCHIWAKE_NO, d.KARI_UCHIWAKE_NO } equals new { i.UCHIWAKE_NO, i.KARI_UCHIWAKE_NO }
                                where d.MOTO_TEI_KBN == mototeiKBn
                                        && d.UPDATE_CD != "D"
                                        && d.HAIJO_FLG != true
                                        && i.UCHIWAKE_ZOKUSEI_KBN == (int?)KISOU_ZOKUSEI_KBN.Nyuuryoku
                                        && i.KYOURYOKU_GYOUSHA_NO == oyaNo
                                        && i.UPDATE_CD != "D"
                                select new { d, i }).Sum(a => CnvDec(a.d.UCHIWAKE_KG));
            // The sum over no matching rows is 0. An amount counts once per matching info row, so
            // two matching details of 1000 and 500 give 1500.
            return kaisoKingaku;
        }


        /// <summary>
        /// 見積明細回送金額
        /// </summary>
        /// <returns></returns>
        public decimal GetMeisaiKaisoKingaku(long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // With no MeisaiCalc there are no lists to read, so 0 is returned instead of touching
            // MeisaiCalc's members.
            if (MeisaiCalc == null)
            {
                return 0;
            }

            // Delegates to the list-taking overload with the same keys, so both overloads select
            // and sum the same rows.
            return GetMeisaiKaisoKingaku(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, oyaNo, oyaKariNo, mototeiKBn);
        }

        /// <summary>
        /// 業者別見積明細回送金額
        /// </summary>
        /// <returns></returns>
        public decimal GetGyoushabetsuMeisaiKaisoKingaku(long? oyaNo, int? mototeiKBn)
        {
            // Same null guard as the other key-only overloads: no MeisaiCalc gives 0.
            if (MeisaiCalc == null)
            {
                return 0;
            }

            // Contractor-based counterpart of the parent-based sum; only oyaNo and mototeiKBn are
            // passed, with no provisional parent number.
            return GetGyoushabetsuMeisaiKaisoKingaku(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, oyaNo, mototeiKBn);
        }

        /// <summary>
        /// 原価（値引前）
        /// </summary>
        /// <returns></returns>
        public decimal GetGenkaNebikiMaeKingaku_OPC12(long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // A null MeisaiCalc yields a pre-discount cost of 0.
            if (MeisaiCalc == null)
            {
                return 0;
            }

            // Reads the current estimate lists, so the result follows whatever MeisaiCalc holds at
            // the time of the call.
            return GetGenkaNebikiMae_OPC12(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, oyaNo, oyaKariNo, mototeiKBn);
        }

        /// <summary>
        /// 値引き割振金額
        /// </summary>
        /// <returns></returns>
        public decimal GetNebikiWarihuriKingaku_OPC12(long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // A null MeisaiCalc yields an allocation amount of 0.
            if (MeisaiCalc == null)
            {
                return 0;
            }

            return GetNebikiWarihuriKingaku_OPC12(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, oyaNo, oyaKariNo, mototeiKBn);
        }

        /// <summary>
        /// 税額合計（OPC12）
        /// </summary>
        /// <returns></returns>
        public decimal GetZeigakuGokeiKingaku_OPC12(long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // A null MeisaiCalc yields a tax total of 0.
            if (MeisaiCalc == null)
            {
                return 0;
            }

            // Delegates to GetZeigakuGokei_OPC12 with the current lists and the same keys.
            return GetZeigakuGokei_OPC12(MeisaiCalc.MeisaiList, MeisaiCalc.MeisaiDetailList, oyaNo, oyaKariNo, mototeiKBn);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 見積明細回送金額
        /// </summary>
        /// <param name="infList"></param>
        /// <param name="detailList"></param>
        /// <param name="oyaNo"></param>
        /// <param name="oyaKariNo"></param>
        /// <param name="mototeiKBn"></param>
        /// <returns></returns>
        public decimal GetMeisaiKaisoKingaku(IEnumerable<UdtIOMeisaiInf> infList, IEnumerable<UdtIOMeisaiDetail> detailList, long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // The lifted == on nullable values treats null as equal to null. Passing null for both
            // oyaNo and oyaKariNo selects lines with no parent, and a null mototeiKBn selects
            // lines whose MOTO_TEI_KBN is null. Detail rows with a null HAIJO_FLG or UPDATE_CD
            // still pass the filter.
            var kaisoKingaku = (from d in detailList
                                join i in infList
                                on new { d.MEISAI_NO, d.KARI_MEISAI_NO } equals new { i.MEISAI_NO, i.KARI_MEISAI_NO }
                                where d.MOTO_TEI_KBN == mototeiKBn
                                        && d.UPDATE_CD != "D"
                                        && d.HAIJO_FLG != true
                                        && i.MEISAI_ZOKUSEI_KBN == (int?)KISOU_ZOKUSEI_KBN.Nyuuryoku
                                        && i.OYA_MEISAI_NO == oyaNo
                                        && i.OYA_KARI_MEISAI_NO == oyaKariNo
                                        && i.UPDATE_CD != "D"
                                select new { d, i }).Sum(a => CnvDec(a.d.MEISAI_KG));
            // Lines under a different parent, or with a different provisional parent number, are
            // left out even when their MEISAI_NO is the same.
            return kaisoKingaku;
        }

        /// <summary>
        /// 業者別見積明細回送金額
        /// </summary>
        /// <param name="infList"></param>
        /// <param name="detailList"></param>
        /// <param name="oyaNo"></param>
        /// <param name="mototeiKBn"></param>
        /// <returns></returns>
        private decimal GetGyoushabetsuMeisaiKaisoKingaku(IEnumerable<UdtIOMeisaiInf> infList, IEnumerable<UdtIOMeisaiDetail> detailList, long? oyaNo, int? mototeiKBn)
        {
            // The join uses MEISAI_NO alone and the grouping uses KYOURYOKU_GYOUSHA_NO, so
            // provisional numbers play no part. A detail counts once per info row with its
            // MEISAI_NO that belongs to oyaNo.
            var kaisoKingaku = (from d in detailList
                                join i in infList
                                on d.MEISAI_NO equals i.MEISAI_NO
                                where d.MOTO_TEI_KBN == mototeiKBn
                                        && d.UPDATE_CD != "D"
                                        && d.HAIJO_FLG != true
                                        && i.MEISAI_ZOKUSEI_KBN == (int?)KISOU_ZOKUSEI_KBN.Nyuuryoku
                                        && i.KYOURYOKU_GYOUSHA_NO == oyaNo
                                        && i.UPDATE_CD != "D"
                                select new { d, i }).Sum(a => CnvDec(a.d.MEISAI_KG));
            // Returns 0 when oyaNo has no live input lines of the given MOTO_TEI_KBN.
            return kaisoKingaku;
        }

        /// <summary>
        /// 原価（値引前）
        /// </summary>
        /// <param name="infList"></param>
        /// <param name="detailList"></param>
        /// <param name="oyaNo"></param>
        /// <param name="oyaKariNo"></param>
        /// <param name="mototeiKBn"></param>
        /// <returns></returns>
        public decimal GetGenkaNebikiMae_OPC12(IEnumerable<UdtIOMeisaiInf> infList, IEnumerable<UdtIOMeisaiDetail> detailList, long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // The selection matches GetMeisaiKaisoKingaku, plus MEISAI_TN > 0. A null, zero or
            // negative unit price drops the line, so lines priced 200 and -50 with amounts 2000
            // and -500 give 2000.
            var kaisoKingaku = (from d in detailList
                                join i in infList
                                on new { d.MEISAI_NO, d.KARI_MEISAI_NO } equals new { i.MEISAI_NO, i.KARI_MEISAI_NO }
                                where d.MOTO_TEI_KBN == mototeiKBn
                                        && d.UPDATE_CD != "D"
                                        && d.HAIJO_FLG != true
                                        && i.MEISAI_ZOKUSEI_KBN == (int?)KISOU_ZOKUSEI_KBN.Nyuuryoku
                                        && i.OYA_MEISAI_NO == oyaNo
                                        && i.OYA_KARI_MEISAI_NO == oyaKariNo
                                        && i.UPDATE_CD != "D"
                                        && d.MEISAI_TN > 0
                                select new { d, i }).Sum(a => CnvDec(a.d.MEISAI_KG));
            // Only positive-price lines are summed, so a negative-price line never lowers this
            // total.
            return kaisoKingaku;
        }

        /// <summary>
        /// 値引き割振金額
        /// </summary>
        /// <param name="infList"></param>
        /// <param name="detailList"></param>
        /// <param name="oyaNo"></param>
        /// <param name="oyaKariNo"></param>
        /// <param name="mototeiKBn"></param>
        /// <returns></returns>
        public decimal GetNebikiWarihuriKingaku_OPC12(IEnumerable<UdtIOMeisaiInf> infList, IEnumerable<UdtIOMeisaiDetail> detailList, long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // Adds two filters to the pre-discount cost selection. IKATSUNEBIKIWARIHURI_FLG true
            // or null keeps a line, and only an explicit false drops it. Info rows with
            // ROSAIHOKEN_FLG true are excluded. The lines summed are therefore a subset of those
            // summed by GetGenkaNebikiMae_OPC12 for the same keys.
            var kaisoKingaku = (from d in detailList
                                join i in infList
                                on new { d.MEISAI_NO, d.KARI_MEISAI_NO } equals new { i.MEISAI_NO, i.KARI_MEISAI_NO }
                                where d.MOTO_TEI_KBN == mototeiKBn
                                        && d.UPDATE_CD != "D"
                                        && d.HAIJO_FLG != true
                                        && i.MEISAI_ZOKUSEI_KBN == (int?)KISOU_ZOKUSEI_KBN.Nyuuryoku
                                        && i.OYA_MEISAI_NO == oyaNo
                                        && i.OYA_KARI_MEISAI_NO == oyaKariNo
                                        && i.UPDATE_CD != "D"
                                        && (d.IKATSUNEBIKIWARIHURI_FLG == true || d.IKATSUNEBIKIWARIHURI_FLG == null)
                                        && i.ROSAIHOKEN_FLG != true
                                        && d.MEISAI_TN > 0
                                select new { d, i }).Sum(a => CnvDec(a.d.MEISAI_KG));
            // The total covers only the positive-price lines that are open to discount allocation.
            return kaisoKingaku;
        }

        #endregion
    }
}
