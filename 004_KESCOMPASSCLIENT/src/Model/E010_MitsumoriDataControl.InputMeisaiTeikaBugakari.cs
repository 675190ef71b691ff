/*
 * Turns text typed into three numeric fields of an estimate detail row (Teika, KijunTanka and
 * Bugakari) into stored numbers and optional stored formulas. Each field has a value handler and a
 * formula handler. Both take the same path: skip once if the row's cancel flag is set, save a
 * reserve when pasting, clear everything on blank text, and check the text with CheckCalcString.
 * The text is then parsed or evaluated with calculateString, reduced with Math.Floor or
 * CnvMeisaiBugakari, and range-checked before the result is written to both the model and the
 * view. Any failure calls the field's restore method, which reads back the reserve saved under the
 * field's property name. CnvMeisaiTanka and CnvMeisaiBugakari hold the rounding rules, and
 * setMeisaiTankaDirect empties a row's unit price.
 */
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using System;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_MITSUMORIのデータモデル
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 明細　単価入力

        #region メソッド

        /// <summary>
        /// 明細単価部分の計算
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        private void inputMeisaiTeika(VmCustomInputMeisai vmInput)
        {
            // udtInf is the row's stored data: TEIKA_KG holds the number and TEIKA_KEISANSHIKI the
            // formula it came from, while vmInput.Teika holds the raw text being parsed.
            var udtInf = vmInput.MeisaiInf;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            // The property name of Teika is the key under which a paste reserve is stored, and it
            // tells restoreMeisaiTeika that the value field, not the formula field, must be
            // refreshed.
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.Teika);

            // A true flag means the current change was written by this method's own "=" branch; it
            // is consumed here so that run is skipped exactly once.
            if (vmInput.TeikaEventCancelFlg)
            {
                vmInput.TeikaEventCancelFlg = false;
                return;
            }

            // On paste, a reserve built from vmInput is stored under inputKey before anything
            // changes, so the restore method can find it by the same key if the pasted text is
            // refused.
            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            // Trimming makes " 12 " parse as 12 and makes all-space text count as blank.
            palamText = vmInput.Teika == null ? null : vmInput.Teika.Trim();
            string symbol;
            // 値が空白の場合
            if (String.IsNullOrEmpty(palamText))
            {
                // Blank input is not an error: it clears formula and value in both the model and
                // the view.
                udtInf.TEIKA_KEISANSHIKI = null;
                vmInput.SetTeikaKeisanshiki(null);

                udtInf.TEIKA_KG = null;
                vmInput.SetTeika(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText)) // 計算式の文字数チェック
            {
                // Text that CheckCalcString refuses is never evaluated; the field is put back to
                // its saved state.
                restoreMeisaiTeika(vmInput, inputKey);
                return;
            }

            // Only the first character picks the route: a number-like start is parsed or evaluated
            // as written, "=" stores a formula, and "+", "*" or "/" continue from the current
            // value.
            symbol = palamText[0].ToString();

            Regex regex_num = null;
            // The App's option code changes the rules: in the option build a leading "*" or "/" is
            // refused and a leading "+" counts as number-like, so "+5" becomes 5 instead of the
            // current value plus 5.
            var kbn = ((App)Application.Current).OptionCode;
            if (kbn == ClientConstant.OPT_CODE.OPTION)
            {
                // オプションビルド対応
                if (symbol == "*" || symbol == "/")
                {
                    restoreMeisaiTeika(vmInput, inputKey);
                    return;
                }

                regex_num = new Regex("([0-9]|-|\\+|[.])");

            }
            else
            {
                // Outside the option build only a digit, "-" or "." makes the text number-like, so
                // a leading "+" falls through to the branch that appends to the stored value.
                regex_num = new Regex("([0-9]|-|[.])");
            }

            // The regex is tested on the single first character. For example, "12.7" parses and
            // floors to 12, and "-3.2" floors to -4, because Math.Floor rounds toward negative
            // infinity.
            if (regex_num.IsMatch(symbol.ToString()))
            {
                var temp = 0m;
                if (decimal.TryParse(palamText, out temp))
                {
                    decVal = Math.Floor(temp);
                }
                else
                {
                    // 式が渡ってきた時
                    value = calculateString(palamText);

                    // Text such as "5-2" starts with a digit but fails TryParse, so it is
                    // evaluated as an expression; a null result means it could not be computed,
                    // and the field is restored.
                    if (value == null)
                    {
                        restoreMeisaiTeika(vmInput, inputKey);
                        return;
                    }

                    decVal = Math.Floor(value.ToDecimal());
                }
            }
            else
            {
                // 1桁目が等号の場合
                if (symbol == "=")
                {
                    // 数値をメモリに記録する処理
                    palamText = palamText.Substring(1, palamText.Length - 1);

                    // The "=" has already been removed, so "=100*3" is evaluated as "100*3", and
                    // that text without the "=" is what gets stored as the formula.
                    value = calculateString(palamText);
                    if (value == null)
                    {
                        restoreMeisaiTeika(vmInput, inputKey);
                        return;
                    }
                    decVal = Math.Floor(value.ToDecimal());

                    // 上限下限の範囲チェック
                    if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
                    {
                        // This branch returns before the shared bound check at the end, so it
                        // repeats it: a result above 999,999,999,999.9999 or below its negative
                        // restores the field.
                        restoreMeisaiTeika(vmInput, inputKey);
                        return;
                    }

                    // When the panel allows digits on unit prices, the result's text is passed to
                    // GetShosuKeta before anything is stored.
                    if (Panel.CanInputTankaDegit && decVal.HasValue)
                    {
                        GetShosuKeta(decVal.ToString());
                    }

                    bool clearKSK = false;
                    bool clearVal = false;
                    // 元の金額の計算式フィールドに値があった場合
                    if (udtInf.TEIKA_KEISANSHIKI != palamText)
                    {
                        clearKSK = true;
                    }

                    // Only this "=" path leaves TEIKA_KEISANSHIKI filled; the plain path at the
                    // end sets it to null, so a stored formula marks a value that came from an "="
                    // entry.
                    udtInf.TEIKA_KEISANSHIKI = palamText;

                    // The flag must be raised before SetTeika: the check at the top of this method
                    // consumes it, so writing the computed number into the Teika field does not
                    // send it through this parser again.
                    vmInput.TeikaEventCancelFlg = true;
                    vmInput.SetTeika(decVal);

                    if (clearVal || clearKSK)
                    {
                        udtInf.TEIKA_KG = null;
                    }
                    // Example: "=10/4" stores the formula "10/4" and the floored result 2 in
                    // TEIKA_KG.
                    udtInf.TEIKA_KG = decVal;
                    return;
                }
                // 初めに+*/が入ったとき前回の値を入れてほしいのでその場合には式をくっつける
                else if (symbol == "+" || symbol == "*" || symbol == "/")
                {
                    // This branch runs only outside the option build, because there "+" is
                    // number-like and "*" and "/" were refused. Example: with TEIKA_KG at 120,
                    // "*2" becomes "120 *2" and evaluates to 240. A null TEIKA_KG formats as
                    // empty, leaving " *2" for calculateString to accept or reject.
                    palamText = string.Format("{0} {1}", udtInf.TEIKA_KG, palamText);
                }

                // 計算式を計算
                value = calculateString(palamText);
                // Any other leading character, such as "(", is evaluated as written; a null result
                // restores the field.
                if (value == null)
                {
                    restoreMeisaiTeika(vmInput, inputKey);
                    return;
                }
                decVal = Math.Floor(value.ToDecimal());
            }

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                // This bound applies to every route that did not return early, including plain
                // numbers parsed by TryParse.
                restoreMeisaiTeika(vmInput, inputKey);
                return;
            }

            // A plain number or an expression typed into the value field discards any stored
            // formula, so the row keeps only the number.
            udtInf.TEIKA_KEISANSHIKI = null;
            vmInput.SetTeika(decVal);

            udtInf.TEIKA_KG = decVal;
        }
        #endregion
        #region 明細　単価入力  計算式
        /// <summary>
        /// 明細単価計算式部分の計算
        /// </summary>
        private void inputMeisaiTeikaKeisanshiki(VmCustomInputMeisai vmInput)
        {
            var udtInf = vmInput.MeisaiInf;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            // Keying on the formula property makes restoreMeisaiTeika refresh the formula field
            // instead of the value field.
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.TeikaKeisanshiki);
            // イベント用フラグがtrueの場合は以下の処理は走らない
            if (vmInput.TeikaKeisanshikiEventCancelFlg == true)
            {
                // This is consumed the same way as the value field's flag, skipping a single run.
                vmInput.TeikaKeisanshikiEventCancelFlg = false;
                return;
            }

            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            palamText = vmInput.TeikaKeisanshiki == null ? null : vmInput.TeikaKeisanshiki.Trim();
            // 値が空白の場合
            if (String.IsNullOrEmpty(palamText))
            {
                // Emptying the formula field also clears the value, just as emptying the value
                // field does.
                udtInf.TEIKA_KEISANSHIKI = null;
                vmInput.SetTeikaKeisanshiki(null);

                udtInf.TEIKA_KG = null;
                vmInput.SetTeika(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText)) // 計算式の文字数チェック
            {
                restoreMeisaiTeika(vmInput, inputKey);
                return;
            }

            // Here the whole text is the formula: there is no first-character routing, no "="
            // prefix handling and no appending to the current value, so "+5" is evaluated by
            // calculateString on its own.
            value = calculateString(palamText);

            if (value == null)
            {
                restoreMeisaiTeika(vmInput, inputKey);
                return;
            }
            // The result is floored like the value field's: "7/2" gives 3, while the formula text
            // "7/2" is kept.
            decVal = Math.Floor(value.ToDecimal());

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                restoreMeisaiTeika(vmInput, inputKey);
                return;
            }

            // The formula is stored exactly as typed after trimming, and the computed value goes
            // to the view's value field and to TEIKA_KG.
            udtInf.TEIKA_KEISANSHIKI = palamText;
            vmInput.SetTeika(decVal);

            udtInf.TEIKA_KG = decVal;
        }
        #endregion
        #endregion
        #region 明細　基準単価入力



        #region メソッド


        /// <summary>
        /// 明細基準単価を保存済みの値に戻す
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        /// <param name="keyName">入力項目名</param>
        private void restoreMeisaiKijunTanka(VmCustomInputMeisai vmInput, string keyName)
        {
            var vmDetail = vmInput.MeisaiDetail;
            var udtInf = vmInput.MeisaiInf;

            // The reserve is looked up by the edited field's key. When none exists, the model
            // keeps its current SATEI_TN and formula, and those are pushed back to the view
            // unchanged.
            E010_MitsumoriCommon.CustomReserve? customReserve = this.SelectCustomReserve(vmInput, keyName);
            if (customReserve != null)
            {
                vmDetail.SATEI_TN = customReserve.Value.Val;
                udtInf.KIJUNTANKA_KEISANSHIKI = customReserve.Value.Keisan;
            }

            // Only the edited field is refreshed: the value key gets SATEI_TN and the formula key
            // gets KIJUNTANKA_KEISANSHIKI. Any other key updates the model but not the view.
            if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.KijunTanka))
            {
                vmInput.SetKijunTanka(vmDetail.SATEI_TN);
            }
            else if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.KijunTankaKeisanshiki))
            {
                vmInput.SetKijunTankaKeisanshiki(udtInf.KIJUNTANKA_KEISANSHIKI);
            }
        }

        /// <summary>
        /// 明細基準単価部分の計算
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        private void inputMeisaiKijunTanka(VmCustomInputMeisai vmInput)
        {
            var vmDetail = vmInput.MeisaiDetail;
            // Rows without a MeisaiDetail are ignored, because this value is kept in
            // MeisaiDetail.SATEI_TN while its formula sits on MeisaiInf.
            if (vmDetail == null) return;
            var udtInf = vmInput.MeisaiInf;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            int? vmMustKnKbn;
            int? symbstat;
            string cella;
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.KijunTanka);

            // The row's MEISAI_KIN_UCHI_KBN is read up front; only the "=" branch uses it.
            vmMustKnKbn = vmDetail.MEISAI_KIN_UCHI_KBN;

            if (vmInput.KijunTankaEventCancelFlg)
            {
                vmInput.KijunTankaEventCancelFlg = false;
                return;
            }

            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            palamText = vmInput.KijunTanka == null ? null : vmInput.KijunTanka.Trim();
            // 値が空白の場合
            if (String.IsNullOrEmpty(palamText))
            {
                udtInf.KIJUNTANKA_KEISANSHIKI = null;
                vmInput.SetKijunTankaKeisanshiki(null);

                vmDetail.SATEI_TN = null;
                vmInput.SetKijunTanka(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText)) // 計算式の文字数チェック
            {
                restoreMeisaiKijunTanka(vmInput, inputKey);
                return;
            }

            // symbstat is the UTF-16 code of the first character: 42 is "*", 47 is "/", 61 is "="
            // and 43 is "+". These match the string tests in the Teika handler.
            symbstat = (int)palamText[0];
            cella = palamText[0].ToString();
            Regex regex_num = null;

            var kbn = ((App)Application.Current).OptionCode;
            if (kbn == ClientConstant.OPT_CODE.OPTION)
            {
                // オプションビルド対応
                if (symbstat == 42 || symbstat == 47)
                {
                    restoreMeisaiKijunTanka(vmInput, inputKey);
                    return;
                }

                regex_num = new Regex("([0-9]|-|\\+|[.])");
            }
            else
            {
                regex_num = new Regex("([0-9]|-|[.])");
            }

            // The routing is the same as for the Teika value field. For example, "2.9" parses and
            // floors to 2, and "3*4" fails TryParse and evaluates to 12.
            if (regex_num.IsMatch(cella.ToString()))
            {
                var temp = 0m;
                if (decimal.TryParse(palamText, out temp))
                {
                    decVal = Math.Floor(temp);
                }
                else
                {
                    value = calculateString(palamText);

                    if (value == null)
                    {
                        restoreMeisaiKijunTanka(vmInput, inputKey);
                        return;
                    }

                    decVal = Math.Floor(value.ToDecimal());
                }
            }
            else
            {
                // The "=" route strips the sign, evaluates the rest and keeps that text as
                // KIJUNTANKA_KEISANSHIKI.
                if (symbstat == 61)
                {
                    // 数値をメモリに記録する処理
                    palamText = palamText.Substring(1, palamText.Length - 1);

                    value = calculateString(palamText);
                    if (value == null)
                    {
                        restoreMeisaiKijunTanka(vmInput, inputKey);
                        return;
                    }
                    decVal = Math.Floor(value.ToDecimal());

                    // 上限下限の範囲チェック
                    if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
                    {
                        restoreMeisaiKijunTanka(vmInput, inputKey);
                        return;
                    }

                    if (Panel.CanInputTankaDegit && decVal.HasValue)
                    {
                        GetShosuKeta(decVal.ToString());
                    }

                    // clearVal is set when MEISAI_KIN_UCHI_KBN is not 5 or is null. Otherwise
                    // clearKSK is set when the stored formula differs from the new one. Either
                    // flag nulls SATEI_TN before the result is assigned.
                    var clearKSK = false;
                    var clearVal = false;

                    // 歩掛区分を見て○マークがなかったら値を削除する
                    if (vmMustKnKbn != 5
                         || vmMustKnKbn == null)
                    {
                        clearVal = true;
                    }
                    // 元の金額の計算式フィールドに値があった場合
                    else if (udtInf.KIJUNTANKA_KEISANSHIKI != palamText)
                    {
                        clearKSK = true;
                    }

                    // The formula is stored whatever the row's category is.
                    udtInf.KIJUNTANKA_KEISANSHIKI = palamText;

                    // The flag is raised before SetKijunTanka so the resulting run of this handler
                    // is skipped once and the computed number is not parsed again.
                    vmInput.KijunTankaEventCancelFlg = true;
                    vmInput.SetKijunTanka(decVal);

                    if (clearVal || clearKSK)
                    {
                        vmDetail.SATEI_TN = null;
                    }

                    vmDetail.SATEI_TN = decVal;
                    return;
                }
                // 初めに+*/が入ったとき前回の値を入れてほしいのでその場合には式をくっつける
                else if (symbstat == 43 || symbstat == 42 || symbstat == 47)
                {
                    // This branch runs only outside the option build. Example: with SATEI_TN at
                    // 1500, "/3" becomes "1500 /3" and evaluates to 500.
                    palamText = string.Format("{0} {1}", vmDetail.SATEI_TN, palamText);
                }

                // 計算式を計算
                value = calculateString(palamText);
                if (value == null)
                {
                    restoreMeisaiKijunTanka(vmInput, inputKey);
                    return;
                }
                decVal = Math.Floor(value.ToDecimal());
            }

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                restoreMeisaiKijunTanka(vmInput, inputKey);
                return;
            }


            // A plain entry in the value field drops the stored formula, leaving only SATEI_TN.
            udtInf.KIJUNTANKA_KEISANSHIKI = null;
            vmInput.SetKijunTanka(decVal);

            vmDetail.SATEI_TN = decVal;
        }
        #endregion
        #region 明細　基準単価入力　計算式
        /// <summary>
        /// 明細基準単価計算式部分の計算
        /// </summary>
        private void inputMeisaiKijunTankaKeisanshiki(VmCustomInputMeisai vmInput)
        {
            var vmDetail = vmInput.MeisaiDetail;
            // As with the value field, rows without MeisaiDetail are skipped.
            if (vmDetail == null) return;
            var udtInf = vmInput.MeisaiInf;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            // The formula property's name is both the reserve key and the signal for
            // restoreMeisaiKijunTanka to refresh the formula field.
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.KijunTankaKeisanshiki);

            if (vmInput.KijunTankaKeisanshikiEventCancelFlg)
            {
                vmInput.KijunTankaKeisanshikiEventCancelFlg = false;
                return;
            }
            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            palamText = vmInput.KijunTankaKeisanshiki == null ? null : vmInput.KijunTankaKeisanshiki.Trim();
            // 値が空白の場合
            if (String.IsNullOrEmpty(palamText))
            {
                udtInf.KIJUNTANKA_KEISANSHIKI = null;
                vmInput.SetKijunTankaKeisanshiki(null);

                vmDetail.SATEI_TN = null;
                vmInput.SetKijunTanka(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText))
            {
                restoreMeisaiKijunTanka(vmInput, inputKey);
                return;
            }

            // The whole trimmed text is evaluated as one formula, without the first-character
            // routing of the value field.
            value = calculateString(palamText);
            if (value == null)
            {
                restoreMeisaiKijunTanka(vmInput, inputKey);
                return;
            }
            decVal = Math.Floor(value.ToDecimal());

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                restoreMeisaiKijunTanka(vmInput, inputKey);
                return;
            }


            // The typed formula is kept, and its floored result goes to the view and to SATEI_TN.
            udtInf.KIJUNTANKA_KEISANSHIKI = palamText;
            vmInput.SetKijunTanka(decVal);

            vmDetail.SATEI_TN = decVal;
        }
        #endregion
        #endregion
        #region 明細　歩掛入力



        #region メソッド
        /// <summary>
        /// 明細歩掛を保存済みの値に戻す
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        /// <param name="keyName">入力項目名</param>
        private void restoreMeisaiBugakari(VmCustomInputMeisai vmInput, string keyName)
        {
            var vmDetail = vmInput.MeisaiDetail;

            // Unlike the KijunTanka restore, both the saved value and the saved formula go back
            // onto MeisaiDetail, as BUGAKARI and BUGAKARI_KEISANSHIKI.
            E010_MitsumoriCommon.CustomReserve? customReserve = this.SelectCustomReserve(vmInput, keyName);
            if (customReserve != null)
            {
                vmDetail.BUGAKARI = customReserve.Value.Val;
                vmDetail.BUGAKARI_KEISANSHIKI = customReserve.Value.Keisan;
            }

            // Only the edited field is refreshed in the view, chosen by comparing keyName with the
            // two property names.
            if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.Bugakari))
            {
                vmInput.SetBugakari(vmDetail.BUGAKARI);
            }
            else if (keyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.BugakariKeisanshiki))
            {
                vmInput.SetBugakariKeisanshiki(vmDetail.BUGAKARI_KEISANSHIKI);
            }
        }

        /// <summary>
        /// 明細歩掛部分の計算
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        private void inputMeisaiBugakari(VmCustomInputMeisai vmInput)
        {
            var vmDetail = vmInput.MeisaiDetail;
            // Both the value and its formula live on MeisaiDetail, so a row without it is skipped.
            if (vmDetail == null) return;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            int? symbol;
            string cella;
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.Bugakari);

            if (vmInput.BugakariEventCancelFlg == true)
            {
                vmInput.BugakariEventCancelFlg = false;
                return;
            }
            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            palamText = vmInput.Bugakari == null ? null : vmInput.Bugakari.Trim();
            // A blank entry clears both BUGAKARI and its formula in the model and the view.
            if (String.IsNullOrEmpty(palamText))
            {
                vmDetail.BUGAKARI_KEISANSHIKI = null;
                vmInput.SetBugakariKeisanshiki(null);

                vmDetail.BUGAKARI = null;
                vmInput.SetBugakari(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText)) // 計算式の文字数チェック
            {
                restoreMeisaiBugakari(vmInput, inputKey);
                return;
            }

            // symbol holds the first character's UTF-16 code, compared against the same 42, 47, 61
            // and 43 as the KijunTanka handler.
            symbol = (int)palamText[0];
            cella = palamText[0].ToString();
            Regex regex_num = null;
            var kbn = ((App)Application.Current).OptionCode;
            if (kbn == ClientConstant.OPT_CODE.OPTION)
            {
                // オプションビルド対応
                if (symbol == 42 || symbol == 47)
                {
                    restoreMeisaiBugakari(vmInput, inputKey);
                    return;
                }

                regex_num = new Regex("([0-9]|-|\\+|[.])");
            }
            else
            {
                regex_num = new Regex("([0-9]|-|[.])");
            }

            // Unlike the two price fields, results here are not floored. Each is passed through
            // CnvMeisaiBugakari, whose rounding mode follows BukenSetei.DEFAULT_SU_MARUME_KBN.
            if (regex_num.IsMatch(cella.ToString()))
            {
                var temp = 0m;
                if (decimal.TryParse(palamText, out temp))
                {
                var vmKbn = ((App)Application.Current).OptionCode;
                if (vmKbn == ClientConstant.OPT_CODE.OPTION)
                {
                    decVal = CnvMeisaiBugakari(temp, vmInput.MeisaiInf);
                }
                else
                {
                    decVal = CnvMeisaiBugakari(temp, vmInput.MeisaiInf);
                }
                }
                else
                {
                    // Number-like text that TryParse rejects, such as "1.5*2", is evaluated, and
                    // the result is then converted.
                    value = calculateString(palamText);

                    if (value == null)
                    {
                        restoreMeisaiBugakari(vmInput, inputKey);
                        return;
                    }

                    decVal = CnvMeisaiBugakari(value.ToDecimal(), vmInput.MeisaiInf);
                }
            }
            else
            {
                // On the "=" route the formula without the sign is stored in BUGAKARI_KEISANSHIKI,
                // and its converted result is stored in BUGAKARI.
                if (symbol == 61)
                {
                    // 数値をメモリに記録する処理
                    palamText = palamText.Substring(1, palamText.Length - 1);

                    value = calculateString(palamText);
                    if (value == null)
                    {
                        restoreMeisaiBugakari(vmInput, inputKey);
                        return;
                    }
                    // The bound check runs on the converted value, not on the raw result.
                    decVal = CnvMeisaiBugakari(value.ToDecimal(), vmInput.MeisaiInf);

                    // 上限下限の範囲チェック
                    if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
                    {
                        restoreMeisaiBugakari(vmInput, inputKey);
                        return;
                    }

                    if (Panel.CanInputTankaDegit && decVal.HasValue)
                    {
                        GetShosuKeta(decVal.ToString());
                    }

                    var clearKSK = false;
                    var clearVal = false;

                    // 元の金額の計算式フィールドに値があった場合
                    if (vmDetail.BUGAKARI_KEISANSHIKI != palamText)
                    {
                        clearKSK = true;
                    }

                    vmDetail.BUGAKARI_KEISANSHIKI = palamText;

                    // Raising the flag before SetBugakari makes the run that this write triggers
                    // skip once.
                    vmInput.BugakariEventCancelFlg = true;
                    vmInput.SetBugakari(decVal);

                    if (clearVal || clearKSK)
                    {
                        vmDetail.BUGAKARI = null;
                    }

                    vmDetail.BUGAKARI = decVal;
                    return;
                }
                // 初めに+*/が入ったとき前回の値を入れてほしいのでその場合には式をくっつける
                else if (symbol == 43 || symbol == 42 || symbol == 47)
                {
                    // This branch runs only outside the option build. Example: with BUGAKARI at
                    // 0.5, "+0.25" becomes "0.5 +0.25" and evaluates to 0.75 before conversion.
                    palamText = string.Format("{0} {1}", vmDetail.BUGAKARI, palamText);
                }

                // 計算式を計算
                value = calculateString(palamText);
                if (value == null)
                {
                    restoreMeisaiBugakari(vmInput, inputKey);
                    return;
                }
                decVal = CnvMeisaiBugakari(value.ToDecimal(), vmInput.MeisaiInf);
            }

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                restoreMeisaiBugakari(vmInput, inputKey);
                return;
            }

            // A plain entry discards any stored formula, so only BUGAKARI remains.
            vmDetail.BUGAKARI_KEISANSHIKI = null;
            vmInput.SetBugakari(decVal);

            vmDetail.BUGAKARI = decVal;
        }
        #endregion
        #region 明細　歩掛入力　計算式
        /// <summary>
        /// 明細歩掛計算式部分の計算
        /// </summary>
        /// <param name="vmInput">見積書明細データ</param>
        private void inputMeisaiBugakariKeisanshiki(VmCustomInputMeisai vmInput)
        {
            var vmDetail = vmInput.MeisaiDetail;
            if (vmDetail == null) return;
            CalculationValue value = null;
            decimal? decVal = null;
            string palamText = null;
            // Keying on the formula property makes restoreMeisaiBugakari refresh the formula field
            // on failure.
            string inputKey = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmInput.BugakariKeisanshiki);

            if (vmInput.BugakarikeisanshikiEventCancelFlg == true)
            {
                vmInput.BugakarikeisanshikiEventCancelFlg = false;
                return;
            }
            if (IsPaste)
            {
                //カスタム予備の保存
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, inputKey);

                //カスタム予備の保存
                addCustomReserve(customReserve);
            }

            palamText = vmInput.BugakariKeisanshiki == null ? null : vmInput.BugakariKeisanshiki.Trim();
            if (String.IsNullOrEmpty(palamText))
            {
                vmDetail.BUGAKARI_KEISANSHIKI = null;
                vmInput.SetBugakariKeisanshiki(null);

                vmDetail.BUGAKARI = null;
                vmInput.SetBugakari(null);

                return;
            }
            else if (!E010_MitsumoriCommon.CheckCalcString(palamText)) // 計算式の文字数チェック
            {
                restoreMeisaiBugakari(vmInput, inputKey);
                return;
            }

            // The whole trimmed text is evaluated as one formula; a null result restores the saved
            // formula and value.
            value = calculateString(palamText);
            if (value == null)
            {
                restoreMeisaiBugakari(vmInput, inputKey);
                return;
            }
            // This field rounds through CnvMeisaiBugakari, the same as the labour rate value field.
            decVal = CnvMeisaiBugakari(value.ToDecimal(), vmInput.MeisaiInf);

            // 上限下限の範囲チェック
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                restoreMeisaiBugakari(vmInput, inputKey);
                return;
            }


            // The formula is kept as typed, and the converted result is set in the view and in
            // BUGAKARI.
            vmDetail.BUGAKARI_KEISANSHIKI = palamText;
            vmInput.SetBugakari(decVal);

            vmDetail.BUGAKARI = decVal;
        }
        #endregion
        #endregion

        #region 関数
        /// <summary>
        /// 単価の端数処理
        /// </summary>
        /// <param name="decVal">数値</param>
        /// <param name="hasuCode">端数調整コード</param>
        /// <returns>端数処理後の値</returns>
        public decimal? CnvMeisaiTanka(decimal? decVal, string hasuCode)
        {
            decimal? decCnvVal = decVal;
            // A null input returns null before any adjustment is applied.
            if (decVal == null) return null;

            // The hasuCode adjustment runs only when the panel does not allow unit-price digits;
            // otherwise the value passes through unchanged.
            if (!Panel.CanInputTankaDegit)
            {
                decCnvVal = Panel.MitsumoriCalc.HasuKeisan.AdjustNumeric(decCnvVal, hasuCode);
            }

            // The digit test looks at the incoming decVal. When it holds, the possibly adjusted
            // value goes through EffectiveDigit with 4 and ROUND_DOWN.
            if (E010_MitsumoriCommon.IsDigitOver(decVal))
            {
                decCnvVal =
                    SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(decCnvVal, 4,
                        SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN);
            }

            return decCnvVal;
        }

        /// <summary>
        /// 歩掛の端数処理
        /// </summary>
        /// <param name="decVal">数値</param>
        /// <param name="udtInf">見積書データ</param>
        /// <returns>計算結果</returns>
        public decimal? CnvMeisaiBugakari(decimal? decVal, UdtIOMeisaiInf udtInf = null)
        {
            SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE? roundTyp = null;
            // The property's DEFAULT_SU_MARUME_KBN picks the rounding mode: 0 rounds half up, 1
            // rounds up and 2 rounds down.
            switch (BukenSetei.DEFAULT_SU_MARUME_KBN)
            {
                case 0:
                    roundTyp = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_HALF_UP;
                    break;
                case 1:
                    roundTyp = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_UP;
                    break;
                case 2:
                    roundTyp = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN;
                    break;
            }

            // Any other code leaves roundTyp null, and the fallback is ROUND_DOWN. For example, a
            // code of 3 rounds down just as 2 does.
            return SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(decVal, 4,
                roundTyp ?? SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN);
        }
        /// <summary>
        /// Empties a row's unit price and its formula in both the model and the view. Unless the
        /// call comes from a paste or a clear, rows whose MEISAI_KIN_UCHI_KBN is not 6 first get
        /// SetTankaKbn(vmDetail, 0).
        /// </summary>
        private void setMeisaiTankaDirect(VmCustomInputMeisai vmInput, bool isPasteOrClear)
        {
            var vmDetail = vmInput.MeisaiDetail;

            if (!isPasteOrClear)
            {
                if (vmDetail.MEISAI_KIN_UCHI_KBN != 6) SetTankaKbn(vmDetail, 0);
            }

            vmDetail.MEISAI_TN_KEISANSHIKI = null;
            vmInput.SetTankaKeisanshiki(null);

            vmDetail.MEISAI_TN = null;
            // The null value is pushed to the view together with the row's current
            // MEISAI_TN_SHOSU_KETA, which is left unchanged.
            vmInput.SetTanka(null, vmDetail.MEISAI_TN_SHOSU_KETA);

        }
        #endregion
    }
}
