/*
 * Rounds estimate quantities and copies values between detail rows that share a number and a KARI
 * number but differ in MOTO_TEI_KBN. marumeSuryo picks a rounding direction and a digit count from
 * the header's settings, and the unit master can force whole numbers; the grid-row overload builds
 * a detail holding only the unit name and hands off to it. The ValFrom methods use reflection: the
 * property named by kbnName holds a MOTO_TEI_KBN key, the source detail with that key is found in
 * the UchiwakeCalc or MeisaiCalc list, and one mapped property is copied, with quantity and unit
 * price multiplied by a ratio first. The Tekiyo methods push a detail's TEKIYO_KAISHI_KBN and its
 * ordered tekiyo entries to related details and raise a TEKIYO change event.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// Maps MEISAI_SU_MARUME_KBN 0, 1 and 2 to UP, ADJUST and DOWN. Any other value leaves
        /// effType null, and a null digit class does the same: both skip unit-based rounding and
        /// only truncate to 4 decimals when IsDigitOver reports too many. Example: class 2 with
        /// digit class 3 rounds down to 2 decimals (3 - 1), unless the unit forbids decimals.
        /// </summary>
        public decimal? marumeSuryo(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, decimal? suryo)
        {
            // 数量丸め区分から有効桁数タイプを取得
            CommonUtility.EFFECTIVE_TYPE? effType = null;
            switch (udtInf.MEISAI_SU_MARUME_KBN)
            {
                case 0:
                    effType = CommonUtility.EFFECTIVE_TYPE.UP;
                    break;
                case 1:
                    effType = CommonUtility.EFFECTIVE_TYPE.ADJUST;
                    break;
                case 2:
                    effType = CommonUtility.EFFECTIVE_TYPE.DOWN;
                    break;
            }

            // 単位の端数処理を行うか確認
            if (effType is null || udtInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN is null)
            {
                // 小数点以下の丸めが必要最大桁数を超えているとき
                if (E010_MitsumoriCommon.IsDigitOver(suryo))
                {
                    // 最大桁数を収まるように丸める
                    return CommonUtility.EffectiveDigit(suryo, 4, CommonUtility.EFFECTIVE_TYPE.DOWN);
                }

                // 見積掛率で算出した数量を返す
                return suryo;
            }

            // Digit class 0 takes the digit count from the estimate rule setting for this
            // quantity. Any other value n means n - 1 decimal places, so class 1 gives 0 decimals
            // and class 4 gives 3.
            int iEffDigit;
            if (udtInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN == 0)
            {
                // 設定値「有効小数桁数」に沿う
                iEffDigit = SekisanRuleUtility.GetSekisanRuleYukoShosuKeta(suryo);
            }
            else
            {
                // 単位の小数桁数を適用する
                iEffDigit = (int)udtInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN - 1;
            }

            // Units are matched by name, not code. When several share a name, the one with the
            // lowest KEN_DISP_NO decides, and no match keeps the digit count computed above.
            UdtMstTani[] retTanis = BukenInitData.TaniList
                .Where(item => item.TANI_NM == udtDetail.TANI_NM)
                .OrderBy(item => item.KEN_DISP_NO)
                .ToArray();
            if (retTanis.Any())
            {
                // 小数点以下桁を無視しない場合は丸め
                if (retTanis.First().KEN_SHOSU_UMU_FLG == false)
                {
                    // The unit does not take decimals, so the quantity is rounded to a whole
                    // number in the chosen direction, overriding the digit class.
                    iEffDigit = 0;
                }
            }


            // 見積掛率で算出した数量を返す
            return CommonUtility.EffectiveDigit(suryo, iEffDigit, (CommonUtility.EFFECTIVE_TYPE)effType);
        }

        /// <summary>
        /// 画面の行の数量を、その行の明細の丸め設定と単位セルの単位で丸める
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="suryo">数量</param>
        /// <param name="taniCell">単位のセル</param>
        /// <returns>丸めた数量（行の明細が無い時はそのまま）</returns>
        public decimal? marumeSuryo(int row, decimal? suryo, GrapeCity.Windows.SpreadGrid.Cell taniCell)
        {
            // A row with no view or no detail header gets its quantity back unchanged.
            VmMeisaiView vmView = this.Panel.DataControl.GetMeisaiViewMainRow(row);
            if (vmView == null || vmView.MeisaiKihon == null)
            {
                return suryo;
            }

            // 丸めは単位名で単位マスタを引くので、単位セルの単位名を持つ明細詳細で丸める
            var udtDetail = new UdtIOMeisaiDetail() { TANI_NM = taniCell?.Value?.ToString() };
            // Only TANI_NM is set on this throwaway detail, and it is the only detail member the
            // other overload reads.
            return this.marumeSuryo(vmView.MeisaiKihon, udtDetail, suryo);
        }

        /// <summary>
        /// Reads the int? property named kbnName by reflection; its value is the MOTO_TEI_KBN of
        /// the source detail to copy from. kbnName must name a real property on the detail, because
        /// GetProperty returns null for an unknown name.
        /// </summary>
        private void rendoUchiwakeValFrom(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail, string kbnName)
        {
            int? mototeiKbn = (int?)udtDetail.GetType().GetProperty(kbnName).GetValue(udtDetail);
            // No key means the value is not linked, so the detail is left as it is.
            if (!mototeiKbn.HasValue)
            {
                return;
            }

            // Maps each key property to the property it carries. Quantity is linked only when
            // UCHIWAKE_SU_UCHI_KBN is 1 and unit price only when UCHIWAKE_KIN_UCHI_KBN is 2; any
            // other kbnName returns without change.
            string param = null;
            switch (kbnName)
            {
                case "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN":
                    param = "UCHIWAKE_NM";
                    break;
                case "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN":
                    param = "KIGO_NM";
                    break;
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                    {
                        if (udtDetail.UCHIWAKE_SU_UCHI_KBN == 1)
                        {
                            param = "UCHIWAKE_SU";
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                    param = "TANI_CD";
                    break;
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                    if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 2)
                    {
                        param = "UCHIWAKE_TN";
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // The source is the first detail with the same UCHIWAKE_NO and KARI_UCHIWAKE_NO whose
            // MOTO_TEI_KBN equals the key. If none matches, nothing is copied.
            UdtIOUchiwakeDetail retDetail = UchiwakeCalc.UchiwakeDetailList
                .Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                (A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO) &&
                (A.MOTO_TEI_KBN == mototeiKbn)).DefaultIfEmpty(null).First();
            if (retDetail == null)
            {
                return;
            }

            // The value comes back as object, so the casts below need the quantity and unit price
            // properties to be decimal?.
            var ret = retDetail.GetType().GetProperty(param).GetValue(retDetail);
            switch (kbnName)
            {
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                    // The quantity is the source quantity times UCHIWAKE_SU_RT, for example 10
                    // times 1.5 gives 15, and is then rounded by marumeSuryo using the header's
                    // settings and this detail's unit name.
                    ret = decMultiplication((decimal?)ret, udtDetail.UCHIWAKE_SU_RT);
                    ret = marumeSuryo(udtInf, udtDetail, (decimal?)ret);
                    break;
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                    // The unit price is multiplied by UCHIWAKE_TN_RT, with the header's
                    // UCHIWAKE_TN_HASU_CHOSEI_CD passed along to the multiplication.
                    ret = decMultiplication((decimal?)ret, udtDetail.UCHIWAKE_TN_RT, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                    break;
            }

            // Writes the result to the same-named property on the target detail.
            udtDetail.GetType().GetProperty(param).SetValue(udtDetail, ret);
            switch (kbnName)
            {
                // For a linked unit, TANI_CD was copied by reflection and TANI_NM is copied here
                // so that code and name stay paired; marumeSuryo looks units up by TANI_NM.
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                    udtDetail.TANI_NM = retDetail.TANI_NM;
                    break;
            }
        }
        /// <summary>
        /// Follows the same steps as the breakdown version, but over the MeisaiCalc list and
        /// MEISAI_ properties. The unit price ratio here is TNKA_KAKE_RT, paired with
        /// HASU_CHOSEI_CD.
        /// </summary>
        private void rendoMeisaiValFrom(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, string kbnName)
        {
            int? mototeiKbn = (int?)udtDetail.GetType().GetProperty(kbnName).GetValue(udtDetail);
            if (!mototeiKbn.HasValue)
            {
                return;
            }

            string param = null;
            switch (kbnName)
            {
                case "MEISAI_NM_RENDO_MOTO_TEI_KBN":
                    param = "MEISAI_NM";
                    break;
                case "MEISAI_KIGO_RENDO_MOTO_TEI_KBN":
                    param = "KIGO_NM";
                    break;
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                    {
                        if (udtDetail.MEISAI_SU_UCHI_KBN == 1)
                        {
                            param = "MEISAI_SU";
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                    param = "TANI_CD";
                    break;
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 2)
                    {
                        param = "MEISAI_TN";
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // The key is read again from the kbnName property rather than taken from mototeiKbn;
            // the first match is used.
            UdtIOMeisaiDetail retDetail = MeisaiCalc.MeisaiDetailList
                .Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO &&
                (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) &&
                (A.MOTO_TEI_KBN == (int?)udtDetail.GetType().GetProperty(kbnName).GetValue(udtDetail))).DefaultIfEmpty(null).First();
            if (retDetail == null)
            {
                return;
            }

            var ret = retDetail.GetType().GetProperty(param).GetValue(retDetail);
            switch (kbnName)
            {
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                    ret = decMultiplication((decimal?)ret, udtDetail.MEISAI_SU_RT);
                    ret = marumeSuryo(udtInf, udtDetail, (decimal?)ret);
                    break;
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 2)
                    {
                        ret = decMultiplication((decimal?)ret, udtDetail.TNKA_KAKE_RT, udtInf.HASU_CHOSEI_CD);
                    }
                    break;
            }

            udtDetail.GetType().GetProperty(param).SetValue(udtDetail, ret);
            switch (kbnName)
            {
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                    udtDetail.TANI_NM = retDetail.TANI_NM;
                    break;
            }
        }

        /// <summary>
        /// Gives every other detail with the same number pair this detail's TEKIYO_KAISHI_KBN and
        /// its tekiyo entries, sorted by DISP_NO.
        /// </summary>
        private void rendoUchiwakeTekiyoAll(UdtIOUchiwakeDetail udtDetail)
        {
            var retTekiyos = UchiwakeCalc.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                    && (A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO)
                    && (A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN))
                    .OrderBy(A => A.DISP_NO).ToList();

            // Skips the source's own key and the keys 90 to 93. The .Value call needs every detail
            // with this number pair to have MOTO_TEI_KBN set.
            var retUchiwakes =
                UchiwakeCalc.UchiwakeDetailList
                .Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                    && (A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO)
                    && (A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN)
                    && (!new int[] { 90, 91, 92, 93 }.Contains(A.MOTO_TEI_KBN.Value)))
                .ToList();

            foreach (var thisUchiwake in retUchiwakes)
            {
                thisUchiwake.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;

                // Each target gets the same sorted list.
                copyUchiwakeTekiyo(thisUchiwake, retTekiyos);
            }
        }

        /// <summary>
        /// Runs the From step and then the To step before raising the event, so listeners see the
        /// detail after both have run. The event carries the number pair and the source detail.
        /// </summary>
        private void rendoUchiwakeTekiyo(UdtIOUchiwakeDetail udtDetail)
        {
            rendoUchiwakeTekiyoFrom(udtDetail);
            RendoUchiwakeTekiyoTo(udtDetail);

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            arg.No = udtDetail.UCHIWAKE_NO;
            arg.KariNo = udtDetail.KARI_UCHIWAKE_NO;
            arg.SourceObject = udtDetail;
            arg.ValueType = E010_ChangeValueEventArgs.VALUE_TYPE.TEKIYO;
            OnChangeValue(arg);
        }

        /// <summary>
        /// Builds the tekiyo list the same way as the breakdown version, sorted by DISP_NO, but
        /// picks the target details in one of two ways, chosen by the source's key.
        /// </summary>
        private void rendoMeisaiTekiyoAll(UdtIOMeisaiDetail udtDetail)
        {
            var retTekiyos = MeisaiCalc.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                    && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO)
                    && (A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN))
                    .OrderBy(A => A.DISP_NO).ToList();

            List<UdtIOMeisaiDetail> retMeisais;
            // When the source key is 90 to 93, the targets are the details that share that same
            // key. Otherwise the targets are every other key except 90 to 93.
            if (udtDetail.MOTO_TEI_KBN == 90 || udtDetail.MOTO_TEI_KBN == 91
                || udtDetail.MOTO_TEI_KBN == 92 || udtDetail.MOTO_TEI_KBN == 93)
            {
                retMeisais =
                    MeisaiCalc.MeisaiDetailList
                    .Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                        && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO)
                        && (A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN))
                    .ToList();
            }
            else
            {
                retMeisais =
                    MeisaiCalc.MeisaiDetailList
                    .Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                        && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO)
                        && (A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN)
                        && (!new int[] { 90, 91, 92, 93 }.Contains(A.MOTO_TEI_KBN.Value)))
                    .ToList();
            }

            // Each target takes the source's TEKIYO_KAISHI_KBN and a copy of the sorted tekiyo
            // list.
            foreach (var thisMeisai in retMeisais)
            {
                thisMeisai.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;

                copyMeisaiTekiyo(thisMeisai, retTekiyos);
            }
        }

        /// <summary>
        /// Runs From and then To before raising the TEKIYO event keyed by MEISAI_NO and
        /// KARI_MEISAI_NO.
        /// </summary>
        private void rendoMeisaiTekiyo(UdtIOMeisaiDetail udtDetail)
        {
            rendoMeisaiTekiyoFrom(udtDetail);
            RendoMeisaiTekiyoTo(udtDetail);

            E010_ChangeValueEventArgs arg = new E010_ChangeValueEventArgs();
            arg.MitsumoriCalc = this;
            arg.No = udtDetail.MEISAI_NO;
            arg.KariNo = udtDetail.KARI_MEISAI_NO;
            arg.SourceObject = udtDetail;
            arg.ValueType = E010_ChangeValueEventArgs.VALUE_TYPE.TEKIYO;
            OnChangeValue(arg);
        }
    }
}
