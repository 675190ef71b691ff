/*
 * Reacts to edits on a quote detail row by marking it for insert or update and recomputing the
 * prices, amounts, totals and cheapest-row colouring that depend on the edited field. Small lookup
 * helpers find the matching view row, the main row index and vendor entries. The PropertyChanged
 * handler chooses a fixed chain of setter calls by property name. Each chain updates unit prices
 * first, then line amounts, then per-vendor totals. The shared IgnoreList holds a row while its
 * chain runs, so changes raised inside that chain do not start another recalculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 仕見積画像処理パネル操作クラス
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 科目別の場合
        /// メイン行部位を取得
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private int getKamokubetsuMainRowIdx(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            var meisaiNo = udtDetail.MEISAI_NO.HasValue ? udtDetail.MEISAI_NO : udtDetail.MEISAI_NO;
            // Pairs each row with its position, keeps rows whose KanriNo equals the detail number
            // and whose KanriRowType is "M", and returns the lowest position. If rows 3 and 7 both
            // match, 3 is returned. First throws InvalidOperationException when no row matches.
            var idx = KamokuMeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Value.KanriNo == meisaiNo && A.Value.KanriRowType == "M").OrderBy(A => A.Key).Select(A => A.Key).First();
            return idx;
        }
        /// <summary>
        /// 各業者の情報を取得します。
        /// </summary>
        /// <param name="registedFlg"></param>
        /// <returns></returns>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetGyoshaInfList(bool registedFlg)
        {

            // Joins each vendor to the category-3 name entries whose HANYO_MEISHO_KBN equals its
            // MOTO_TEI_KBN. A vendor with no matching entry is dropped, and a vendor matching two
            // entries appears twice. registedFlg true keeps vendors with CREATE_DT set, false
            // keeps those without. The result is ordered by the entry's DISP_NO.
            var result = (from A in GyoshaList
                          from B in Panel.MitsumoriInitData.HanyoNameList
                              .Where(C => C.CATEGORY_NO == 3 && C.HANYO_MEISHO_KBN == A.MOTO_TEI_KBN)
                          where (registedFlg ? A.CREATE_DT != null : A.CREATE_DT == null)
                          orderby B.DISP_NO
                          select A).ToList();
            return result;
        }
        /// <summary>
        /// 各業者の情報を取得します。
        /// </summary>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public UdtShitamitsumoriGyoshaInf GetGyoshaInf(int? mototeiKbn)
        {
            // DefaultIfEmpty(null) makes this return null rather than throw when no vendor has
            // this MOTO_TEI_KBN. When several match, the first in list order wins.
            var result = GyoshaList.Where(A => A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
            return result;
        }
        /// <summary>
        /// 仕見積詳細情報ビューを取得します。
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private VmShitaMitsumoriMeisaiView getMeisaiView(UdtIOMeisaiDetail udtDetail)
        {
            // Both MEISAI_NO and KARI_MEISAI_NO must match. First throws when the detail has no
            // view row, so every edited detail needs one in MeisaiView.
            var result = MeisaiView.Where(A => A.HikakuMotoInf.MEISAI_NO == udtDetail.MEISAI_NO && A.HikakuMotoInf.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).First();
            return result;
        }
        /// <summary>
        /// 仕見積詳細情報ビューを取得します。
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private VmShitaMitsumoriKamokuMeisaiView getKamokuMeisaiView(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Matches on MEISAI_NO alone and throws when nothing matches.
            var result = KamokuMeisaiView.Where(A => A.HikakuMotoDetail.MEISAI_NO == udtDetail.MEISAI_NO).First();
            return result;
        }
        /// <summary>
        /// 仕見積詳細情報の変更を処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UdtIOMeisaiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 呼び出し元のオブジェクトをUdtIOMeisaiDetailを型変換する
            UdtIOMeisaiDetail udtDetail = (UdtIOMeisaiDetail)sender;
            // Assigning UPDATE_CD below can raise this event again. That nested call ends here,
            // before any recalculation.
            if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.UPDATE_CD))
            {
                // 更新区分だけの場合、処理をキャンセルする。
                return;
            }
            // 登録済の場合
            if (udtDetail.CREATE_DT.HasValue)
            {
                // A row already stored (CREATE_DT set) is marked "U" and a new row "I". This runs
                // before the IgnoreList check, so values written during a chain also mark their
                // row.
                udtDetail.UPDATE_CD = "U";
            }
            else
            {
                udtDetail.UPDATE_CD = "I";
            }
            //算出数量（差額金額調整）更新フラグをtrueにします。
            IsUpdateFlg = true;
            // 無限ループを抑止する
            if (IgnoreList.Contains(udtDetail))
            {
                // Setters called inside a chain below raise this handler again for the same row.
                // Those nested calls stop here, so only the user's original edit drives the
                // recalculation.
                return;
            }
            // 仕見積詳細情報ビューを取得する
            var meisaiDetail = getMeisaiView(udtDetail);
            // 比較工法情報を取得する
            var hikakuInf = meisaiDetail.HikakuMotoInf;
            if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.GYOSHA_TN))
            {
                // 「業者単価」変更後処理
                try
                {
                    // The row is added before the first setter and removed in finally. An
                    // exception therefore cannot leave the row permanently ignored. The order
                    // matters: unit prices feed the assessed amount, the assessed amount feeds the
                    // cheapest colouring and totals, and only then are the other amounts and
                    // totals refreshed.
                    IgnoreList.Add(udtDetail);
                    setKeihikomiTanka(hikakuInf, udtDetail);
                    setKiboTanka(hikakuInf, udtDetail);
                    setSateiTanka(hikakuInf, udtDetail);
                    setSateiKingaku(hikakuInf, udtDetail);
                    // Colouring needs the main row of this detail, found by getMainRowIdx, and
                    // runs after the assessed price and amount are current.
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    setGyoshaKingaku(hikakuInf, udtDetail);
                    setKeihikomiKingaku(hikakuInf, udtDetail);
                    setKiboKingaku(hikakuInf, udtDetail);
                    SetGyoshaKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    SetKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    SetKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    // Runs last so it sees every value recomputed above, passing the kind that
                    // matches the edited field.
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.GYOSHA_TN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.KEIHI_RT))
            {
                // 「経費率」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // A rate change reuses the vendor-price chain but skips the vendor amount,
                    // which does not depend on the rate.
                    setKeihikomiTanka(hikakuInf, udtDetail);
                    setKiboTanka(hikakuInf, udtDetail);
                    setSateiTanka(hikakuInf, udtDetail);
                    setSateiKingaku(hikakuInf, udtDetail);
                    // Rate-driven prices are refreshed with the KEIHI_RT_TN kind before colouring
                    // so the cheapest check uses them.
                    updateKaiRitsuTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    setKeihikomiKingaku(hikakuInf, udtDetail);
                    setKiboKingaku(hikakuInf,udtDetail);
                    SetKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    SetKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.KEIHIKOMI_TN))
            {
                // 「経費込単価」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // Here the price is the input, so the rate is derived back from it instead of
                    // the price from the rate. The rest follows the rate chain.
                    setKeihiRt(udtDetail);
                    setKiboTanka(hikakuInf, udtDetail);
                    setSateiTanka(hikakuInf, udtDetail);
                    setSateiKingaku(hikakuInf, udtDetail);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    setKeihikomiKingaku(hikakuInf, udtDetail);
                    setKiboKingaku(hikakuInf, udtDetail);
                    SetKeihikomiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    SetKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.KIBO_KAKE_RT))
            {
                // 「希望掛率」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // Only the rate-derived prices and the desired amount change. The vendor and
                    // expense-inclusive values are left as they are.
                    updateKaiRitsuTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    setKiboKingaku(hikakuInf, udtDetail);
                    SetKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.KIBO_TN))
            {
                // 「希望単価」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // As with the expense-inclusive price, a direct desired-price edit derives its
                    // rate back from the price before the assessed values are refreshed.
                    setKiboKakeRt(udtDetail);
                    setSateiTanka(hikakuInf, udtDetail);
                    setSateiKingaku(hikakuInf, udtDetail);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.KIBO_KAKE_RT_TN);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                    setKiboKingaku(hikakuInf, udtDetail);
                    SetKiboKingakuTotal(udtDetail.MOTO_TEI_KBN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.SATEI_KAKE_RT) ||
                     e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.SATEI_TN_HASU_CHOSEI_CD))
            {
                // 「査定掛率」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // The assessed chain touches only assessed values and totals. Vendor,
                    // expense-inclusive and desired amounts are unaffected.
                    updateKaiRitsuTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN);
                    setSateiKingaku(hikakuInf, udtDetail);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(()=>udtDetail.SATEI_TN))
            {
                // 「査定単価」変更後処理
                try
                {
                    IgnoreList.Add(udtDetail);
                    // A direct assessed-price edit derives the assessed rate from it first.
                    // Dependent prices, the amount, the colouring and the total then follow.
                    setSateiKakeRt(udtDetail);
                    updateJoiTanka(hikakuInf, udtDetail, GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN);
                    setSateiKingaku(hikakuInf, udtDetail);
                    var RowIdx = getMainRowIdx(udtDetail);
                    SetSaiyasuneColor(RowIdx);
                    SetSateiKingakuTotal(udtDetail.MOTO_TEI_KBN);
                }
                finally
                {
                    IgnoreList.Remove(udtDetail);
                }
            }
        }
    }
}
