/*
 * Turns text typed or pasted into a detail row's quantity or unit-price cell into one of three
 * results: a decimal value, a stored formula or an earlier value put back. Each input method picks
 * a path from the first character of the text. It evaluates expressions through calculateString
 * and the formula engine, and checks results against a limit of twelve integer and four fraction
 * digits. It then writes value, decimal places, formula and breakdown kind to the MeisaiDetail
 * entry chosen by netTeiKbn, and updates the view model. On paste, a snapshot of the cell is first
 * kept in customReserveList, and the restore methods read it back when input is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 数量入力
        /// <summary>
        /// 数量入力
        /// </summary>
        /// <param name="vmSearchRet"></param>
        /// <param name="suryo"></param>
        /// <param name="netTeiKbn"></param>
        private void inputMeisaiSuryo(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet vmSearchRet, string suryo, int netTeiKbn)
        {
            Infragistics.Calculations.Engine.CalculationValue res = null;
            decimal? ret = default(decimal?);
            string str = default(string);
            int? degit = default(int?);

            // Cleared on entry; only the formula branch and restoreMeisaiSuryo raise it again, so
            // a plain value entry leaves it false.
            mitsumoriCalc.IsSkipKeisanshikiClear = false;

            // netTeiKbn indexes the row's MeisaiDetail sequence, and the same detail is attached
            // to vmInputMei so snapshots keyed on vmInputMei plus the Suryo property name refer to
            // it.
            var meisaiDetailTemp = vmSearchRet.MeisaiDetail.ElementAt(netTeiKbn);
            vmInputMei.MeisaiDetail = meisaiDetailTemp;
            string key = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => vmInputMei.Suryo);

            // On paste the current values are stored before anything changes; addCustomReserve
            // ignores the new snapshot when one already exists for this input and key, so a
            // restore returns to the first one kept.
            if (isPaste)
            {
                var cr = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MakeCustomReserve(vmInputMei, key);
                addCustomReserve(cr);
            }

            str = suryo != null ? suryo.Trim() : null;

            // Blank or whitespace-only input clears quantity, formula and kind, but keeps the
            // existing decimal-place count for display.
            if (string.IsNullOrEmpty(str))
            {
                meisaiDetailTemp.MEISAI_SU_UCHI_KBN = 0;
                meisaiDetailTemp.MEISAI_SU_KEISANSHIKI = null;
                meisaiDetailTemp.MEISAI_SU = null;
                vmSearchRet.SetSuryo(null, meisaiDetailTemp.MEISAI_SU_SHOSU_KETA, netTeiKbn);

                return;
            }

            // Only the first character decides the branch: digit, '-' or '.' means a number or
            // expression, '=' means a stored formula, and '+', '*' or '/' means an operation on
            // the current quantity.
            char initialChar = str[0];
            string firstStr = initialChar.ToString();

            // Strings rejected by CheckCalcString are never evaluated; the previous values are put
            // back instead.
            if (!K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CheckCalcString(str))
            {
                restoreMeisaiSuryo(vmInputMei, key, vmSearchRet, netTeiKbn);
                return;
            }

            // '-' is in this class, so an entry like '-3' is read as a negative number, not as a
            // subtraction from the current quantity.
            Regex reg = new Regex("([0-9]|-|[.])");
            if (reg.IsMatch(firstStr.ToString()))
            {
                decimal tp = 0;
                // TryParse covers plain numbers such as '12.5'; text like '2*3' fails it and goes
                // to the formula engine, whose result 6 is stored as a value, not as a formula.
                if (Decimal.TryParse(str, out tp))
                {
                    ret = tp;
                    // 有効10桁をオーバーした場合は四捨五入
                    if (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.IsDigitOver(ret))
                    {
                        ret = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(ret, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                    }
                }
                else
                {
                    res = this.calculateString(str);
                    if (res != null)
                    {
                        ret = res.ToDecimal();

                        // 有効10桁をオーバーした場合は四捨五入
                        if (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.IsDigitOver(ret))
                        {
                            ret = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(ret, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        }
                    }
                    else
                    {
                        // An expression the engine cannot evaluate restores the prior values and
                        // returns without touching the rest of the detail.
                        restoreMeisaiSuryo(vmInputMei, key, vmSearchRet, netTeiKbn);
                        ret = default(decimal?);
                        return;
                    }
                }
            }
            else if (firstStr == "=")
            {
                // The leading '=' is dropped, and the remaining text is what gets stored in
                // MEISAI_SU_KEISANSHIKI.
                str = str.Substring(1, (str.Length - 1));
                res = this.calculateString(str);
                if (res != null)
                {
                    ret = res.ToDecimal();

                    // 有効10桁をオーバーした場合は四捨五入
                    if (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.IsDigitOver(ret))
                    {
                        ret = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(ret, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                    }

                    // Out-of-range or null results are restored rather than replaced, unlike the
                    // value path further down.
                    if (ret > 999999999999.9999m || ret < -999999999999.9999m || ret == null)
                    {
                        restoreMeisaiSuryo(vmInputMei, key, vmSearchRet, netTeiKbn);
                        return;
                    }
                    if (ret != null)
                    {
                        // The decimal-place count is derived from the result's text by
                        // GetShosuKeta and is saved only when it differs.
                        degit = mitPanel.DataControl.GetShosuKeta(ret.ToString());
                    }
                    if (meisaiDetailTemp.MEISAI_SU_SHOSU_KETA != degit)
                    {
                        meisaiDetailTemp.MEISAI_SU_SHOSU_KETA = degit;
                    }
                    // Kind 2 marks the quantity as formula-based; this branch returns early
                    // because the common tail would reset the kind to 0 and drop the formula.
                    meisaiDetailTemp.MEISAI_SU_UCHI_KBN = 2;
                    meisaiDetailTemp.MEISAI_SU_KEISANSHIKI = str;
                    vmSearchRet.SetSuryo(ret, meisaiDetailTemp.MEISAI_SU_SHOSU_KETA, netTeiKbn);
                    meisaiDetailTemp.MEISAI_SU = ret;
                    // Raised only after the values are written; a plain entry is the only quantity
                    // outcome that leaves the flag false.
                    mitsumoriCalc.IsSkipKeisanshikiClear = true;

                    return;
                }
                restoreMeisaiSuryo(vmInputMei, key, vmSearchRet, netTeiKbn);
                return;
            }
            else if (firstStr == "+" || firstStr == "*" || firstStr == "/")
            {
                // The current quantity is put before the operator: with MEISAI_SU 10 and input
                // '*3' the string becomes '10 *3', which evaluates to 30.
                str = string.Format("{0} {1}", meisaiDetailTemp.MEISAI_SU, str);
            }

            // Reached for operator-prefixed entries and any other first character; here an
            // evaluation failure sets the quantity to null instead of restoring.
            if (!reg.IsMatch(firstStr.ToString()))
            {
                res = this.calculateString(str);
                if (res != null)
                {
                    ret = res.ToDecimal();

                    // 有効10桁をオーバーした場合は四捨五入
                    if (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.IsDigitOver(ret))
                    {
                        ret = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(ret, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                    }
                }
                else
                {
                    ret = null;
                }
            }

            // An out-of-range value falls back to beforeMeisaiSu with commas removed, or to 0 when
            // that is null; a null result passes because lifted comparisons with null are false.
            if ((ret > 999999999999.9999m) || (ret < -999999999999.9999m))
            {
                if (beforeMeisaiSu != null)
                {
                    ret = calculateString(beforeMeisaiSu.Replace(",", "")).ToDecimal();
                }
                else
                {
                    ret = 0;
                }
            }

            if (ret != null)
            {
                degit = mitPanel.DataControl.GetShosuKeta(ret.ToString());
            }
            if (meisaiDetailTemp.MEISAI_SU_SHOSU_KETA != degit)
            {
                meisaiDetailTemp.MEISAI_SU_SHOSU_KETA = degit;
            }

            // The common tail stores a plain value with kind 0 and no formula, whether the entry
            // was a number, an expression or an operation.
            meisaiDetailTemp.MEISAI_SU_UCHI_KBN = 0;
            meisaiDetailTemp.MEISAI_SU_KEISANSHIKI = null;
            vmSearchRet.SetSuryo(ret, meisaiDetailTemp.MEISAI_SU_SHOSU_KETA, netTeiKbn);
            meisaiDetailTemp.MEISAI_SU = ret;
        }

        /// <summary>
        /// 数量復元
        /// </summary>
        private void restoreMeisaiSuryo(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCustomInputMeisai vmInput, string keyName, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet vmSearchRet, int netTeiKbn)
        {
            // All four quantity fields are written back from the snapshot for this input and key;
            // without a snapshot they keep their current values.
            var meisaiDetailTemp = vmSearchRet.MeisaiDetail.ElementAt(netTeiKbn);
            var cr = SelectCustomReserve(vmInput, keyName);
            if (cr != null)
            {
                meisaiDetailTemp.MEISAI_SU = cr.Value.Val;
                meisaiDetailTemp.MEISAI_SU_SHOSU_KETA = cr.Value.Degit;
                meisaiDetailTemp.MEISAI_SU_KEISANSHIKI = cr.Value.Keisan;
                meisaiDetailTemp.MEISAI_SU_UCHI_KBN = cr.Value.Kubun;
            }
            // The view model is refreshed only for the Suryo key, so the displayed text is reset
            // to the detail's values even when no snapshot was found.
            if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => vmInput.Suryo))
            {
                vmSearchRet.SetSuryo(meisaiDetailTemp.MEISAI_SU, meisaiDetailTemp.MEISAI_SU_SHOSU_KETA, netTeiKbn);
            }
            // Raised on every restore, including when no snapshot was found.
            mitsumoriCalc.IsSkipKeisanshikiClear = true;
        }
        #endregion

        #region 単価入力
        /// <summary>
        /// 単価入力
        /// </summary>
        /// <param name="vmSearchRet"></param>
        /// <param name="tanka"></param>
        /// <param name="netTeiKbn"></param>
        private void inputMeisaiTanka(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet vmSearchRet, string tanka, int netTeiKbn)
        {
            Infragistics.Calculations.Engine.CalculationValue res = null;
            decimal? ret = default(decimal?);
            string str = default(string);
            // Starts at 0, unlike the quantity path, so when CanInputTankaDegit is false the
            // stored decimal-place count becomes 0.
            int? degit = 0;
            int? pdegit = default(int?);

            mitsumoriCalc.IsSkipKeisanshikiClear = false;

            var meisaiDetailTemp = vmSearchRet.MeisaiDetail.ElementAt(netTeiKbn);
            vmInputMei.MeisaiDetail = meisaiDetailTemp;
            string key = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => vmInputMei.Tanka);

            // Same paste snapshot as for quantity, keyed on the Tanka property name instead.
            if (isPaste)
            {
                var cr = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MakeCustomReserve(vmInputMei, key);
                addCustomReserve(cr);
            }

            str = tanka != null ? tanka.Trim() : null;

            // Blank input clears price and formula; setMeisaiKinUchiKbn first resets formula and
            // direct kinds to 0, and resets count-based kinds only when no other detail carries a
            // count.
            if (string.IsNullOrEmpty(str))
            {
                setMeisaiKinUchiKbn(vmSearchRet.MeisaiInf, meisaiDetailTemp);
                meisaiDetailTemp.MEISAI_TN_KEISANSHIKI = null;
                meisaiDetailTemp.MEISAI_TN = null;
                vmSearchRet.SetTanka(null, meisaiDetailTemp.MEISAI_TN_SHOSU_KETA, netTeiKbn);

                return;
            }

            char initialChar = str[0];
            string firstStr = initialChar.ToString();

            if (!K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CheckCalcString(str))
            {
                restoreMeisaiTanka(vmInputMei, key, vmSearchRet, netTeiKbn);
                return;
            }

            Regex reg = new Regex("([0-9]|-|[.])");
            if (reg.IsMatch(firstStr.ToString()))
            {
                decimal tp = 0;
                // Unlike quantity, a number here is passed through CnvMeisaiTanka with the row's
                // HASU_CHOSEI_CD instead of the IsDigitOver and EffectiveDigit rounding.
                if (Decimal.TryParse(str, out tp))
                {
                    ret = mitPanel.DataControl.CnvMeisaiTanka(tp, vmSearchRet.MeisaiInf.HASU_CHOSEI_CD);
                }
                else
                {
                    res = this.calculateString(str);
                    if (res != null)
                    {
                        ret = mitPanel.DataControl.CnvMeisaiTanka(res.ToDecimal(),vmSearchRet.MeisaiInf.HASU_CHOSEI_CD);
                    }
                    else
                    {
                        restoreMeisaiTanka(vmInputMei, key, vmSearchRet, netTeiKbn);
                        ret = default(decimal?);
                        return;
                    }
                }
            }
            else if (firstStr == "=")
            {
                //円項目で使用不可
                var chkKbn = meisaiDetailTemp.MEISAI_KIN_UCHI_KBN;
                // Kind 6 is checked before evaluation, so the warning shows whatever the formula
                // text is and the previous values come back.
                if (chkKbn != null && chkKbn == 6)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WE010_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    restoreMeisaiTanka(vmInputMei, key, vmSearchRet, netTeiKbn);
                    return;
                }
                str = str.Substring(1, (str.Length - 1));
                res = this.calculateString(str);
                if (res != null)
                {
                    ret = mitPanel.DataControl.CnvMeisaiTanka(res.ToDecimal(), vmSearchRet.MeisaiInf.HASU_CHOSEI_CD);

                    // Out-of-range results restore; a null from CnvMeisaiTanka is not caught
                    // because lifted comparisons with null are false.
                    if (ret > 999999999999.9999m || ret < -999999999999.9999m)
                    {
                        restoreMeisaiTanka(vmInputMei, key, vmSearchRet, netTeiKbn);
                        return;
                    }
                    // The place count follows the result only when CanInputTankaDegit; otherwise
                    // degit stays 0.
                    if (mitPanel.CanInputTankaDegit && ret != null)
                    {
                        degit = mitPanel.DataControl.GetShosuKeta(ret.ToString());
                    }
                    if (meisaiDetailTemp.MEISAI_TN_SHOSU_KETA != degit)
                    {
                        meisaiDetailTemp.MEISAI_TN_SHOSU_KETA = degit;
                    }
                    // Kind 5 marks the price as formula-based; setMeisaiKinUchiKbn maps 5 back to
                    // 0 when a later plain entry arrives.
                    meisaiDetailTemp.MEISAI_KIN_UCHI_KBN = 5;
                    meisaiDetailTemp.MEISAI_TN_KEISANSHIKI = str;
                    pdegit = meisaiDetailTemp.MEISAI_TN_SHOSU_KETA;

                    // SetTanka is given 0 places when decimals are not allowed, whatever the
                    // detail holds.
                    if (!mitPanel.CanInputTankaDegit)
                    {
                        pdegit = 0;
                    }

                    // Here the flag is raised before SetTanka, the opposite order from the
                    // quantity formula path.
                    mitsumoriCalc.IsSkipKeisanshikiClear = true;
                    vmSearchRet.SetTanka(ret, pdegit, netTeiKbn);
                    meisaiDetailTemp.MEISAI_TN = ret;

                    return;
                }
                restoreMeisaiTanka(vmInputMei, key, vmSearchRet, netTeiKbn);
                return;
            }
            else if (firstStr == "+" || firstStr == "*" || firstStr == "/")
            {
                // As with quantity: MEISAI_TN 250 and input '+50' give '250 +50', evaluated to 300
                // and then passed through CnvMeisaiTanka.
                str = string.Format("{0} {1}", meisaiDetailTemp.MEISAI_TN, str);
            }

            if (!reg.IsMatch(firstStr.ToString()))
            {
                res = this.calculateString(str);
                if (res != null)
                {
                    ret = mitPanel.DataControl.CnvMeisaiTanka(res.ToDecimal(), vmSearchRet.MeisaiInf.HASU_CHOSEI_CD);
                }
                else
                {
                    // A failed evaluation clears both the stored price and the result instead of
                    // restoring.
                    meisaiDetailTemp.MEISAI_TN = default(decimal?);
                    ret = default(decimal?);
                }
            }

            if ((ret > 999999999999.9999m) || (ret < -999999999999.9999m))
            {
                // An out-of-range price is cut to the first twelve characters of its text and
                // evaluated again: 1234567890123.5 becomes '123456789012'.
                string sRet = ret.ToString().Remove(12);
                ret = calculateString(sRet).ToDecimal();

                meisaiDetailTemp.MEISAI_TN = ret;
            }


            // Same place-count rule as the formula branch: the result's digits only when
            // CanInputTankaDegit, otherwise 0.
            if (mitPanel.CanInputTankaDegit && ret != null)
            {
                degit = mitPanel.DataControl.GetShosuKeta(ret.ToString());
            }
            if (meisaiDetailTemp.MEISAI_TN_SHOSU_KETA != degit)
            {
                meisaiDetailTemp.MEISAI_TN_SHOSU_KETA = degit;
            }
            pdegit = meisaiDetailTemp.MEISAI_TN_SHOSU_KETA;
            if (!mitPanel.CanInputTankaDegit)
            {
                pdegit = 0;
            }
            // The kind is adjusted before the formula is cleared, so a price that was formula kind
            // 5 ends as kind 0.
            setMeisaiKinUchiKbn(vmSearchRet.MeisaiInf, meisaiDetailTemp);

            meisaiDetailTemp.MEISAI_TN_KEISANSHIKI = null;
            vmSearchRet.SetTanka(ret, pdegit, netTeiKbn);
            meisaiDetailTemp.MEISAI_TN = ret;
            //「単価」が変更された場合、システム単価→単価(直)となるため、UPDATE_TANKAにフラグを立てる
            meisaiDetailTemp.UPDATE_TANKA = "U";
        }

        /// <summary>
        /// 単価復元
        /// </summary>
        private void restoreMeisaiTanka(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCustomInputMeisai vmInput, string keyName, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet vmSearchRet, int netTeiKbn)
        {
            var meisaiDetailTemp = vmSearchRet.MeisaiDetail.ElementAt(netTeiKbn);
            var cr = SelectCustomReserve(vmInput, keyName);
            if (cr != null)
            {
                meisaiDetailTemp.MEISAI_TN = cr.Value.Val;
                meisaiDetailTemp.MEISAI_TN_SHOSU_KETA = cr.Value.Degit;
                meisaiDetailTemp.MEISAI_TN_KEISANSHIKI = cr.Value.Keisan;
                meisaiDetailTemp.MEISAI_KIN_UCHI_KBN = cr.Value.Kubun;
            }
            if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => vmInput.Tanka))
            {
                vmSearchRet.SetTanka(meisaiDetailTemp.MEISAI_TN, meisaiDetailTemp.MEISAI_TN_SHOSU_KETA, netTeiKbn);
            }
            mitsumoriCalc.IsSkipKeisanshikiClear = true;
        }
        #endregion

        /// <summary>
        /// 内訳計算式入力時の金額内訳区分更新
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setUchiwakeKinUchiKbn(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf udtInf, K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail)
        {
            // Kinds 4 and 6 stay; 2 and 5 become 0; 3 and 7 become 0 only when HasKaiUchiwake
            // finds no other breakdown with a count; any other value is left as it is.
            switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
            {
                case 4: // 合計直請け
                case 6: // 手入力
                    break;
                case 2: // 自動計算
                case 5: // 積上げ
                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                    break;
                case 3: // 回数
                case 7: // 回数入力
                    // 他に内訳に回数が指定された明細がない場合クリア
                    if (!mitsumoriCalc.HasKaiUchiwake(udtInf))
                    {
                        udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// 金額入力時の内訳金額区分更新
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setMeisaiKinUchiKbn(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf udtInf, K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtDetail)
        {
            // Kinds 6 to 9 stay, 1, 2 and 5 become 0, the count-based kinds become 0 only when
            // HasKaiMeisai reports no other count, and values outside these cases, such as 0, are
            // left unchanged.
            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
            {
                case 6:
                case 7:
                case 8:
                case 9:
                    break;
                case 1:     // 直入金額
                case 2:     // 自動計算
                case 5:     // 積上げ
                    udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                    break;
                case 3:     // 回数
                case 4:     // 許容回数
                case 10:    // 内訳転記
                case 11:    // 内訳転記回数
                case 12:    // 合計転記
                case 13:    // 合計転記回数
                case 14:    // 数量入力回数
                    // 他に回数が指定された明細がない場合クリア
                    if (!mitsumoriCalc.HasKaiMeisai(udtInf))
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                    }
                    break;
            }
        }

        #region 計算文字列
        /// <summary>
        /// 計算文字列
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private Infragistics.Calculations.Engine.CalculationValue calculateString(string val)
        {
            try
            {
                // Commas are removed, so '1,200*2' is evaluated as '1200*2', giving 2400; a null
                // input reaches the engine as null, and any exception becomes a null return.
                string formula = null;
                if (val != null)
                {
                    formula = val.Replace(",", string.Empty);
                }

                Infragistics.Calculations.Engine.CalculationValue res = calcMng.CalculateFormula(formula);
                // An engine error or a value whose text does not parse as decimal both give null,
                // so a non-null return always holds a decimal-parsable value.
                if (res.IsError)
                {
                    return null;
                }

                decimal num = 0;
                if (!Decimal.TryParse(res.Value.ToString(), out num))
                {
                    return null;
                }

                return res;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region カスタム入力
        /// <summary>
        /// カスタム入力眼見該当取得
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CustomReserve? SelectCustomReserve(object obj, string name)
        {
            // Matches on Equals of the input object and on the property name; the first match is
            // returned, or null when there is none.
            var vretr = customReserveList.Where(A => A.CustomInput.Equals(obj) && A.Name == name).ToArray();

            if (vretr.Count() > 0)
            {
                return vretr.First();
            }

            return null;
        }

        /// <summary>
        /// カスタム入力明細追加
        /// </summary>
        /// <param name="cr"></param>
        private void addCustomReserve(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CustomReserve cr)
        {
            // A snapshot is added only when none exists for the same input and name, so later
            // pastes never overwrite the first one kept.
            var vretr = (from t in customReserveList
                         where t.CustomInput.Equals(cr.CustomInput) && t.Name == cr.Name
                         select t).Count();
            if (vretr == 0)
            {
                customReserveList.Add(cr);
            }
        }
        #endregion
    }
}
