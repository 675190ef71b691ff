/*
 * Handles edits to a line item's quantity cell, quantity-formula cell, unit-price cell and
 * unit-price-formula cell, and restores them when an edit is rejected. Each handler follows the
 * same order: consume its event-cancel flag, reserve the current state when pasting, trim the
 * text, clear on empty input, and reject text that CheckCalcString refuses. It then evaluates the
 * text, checks range and digits, and writes the result to both the detail record (MeisaiDetail)
 * and the view model. Every rejection goes through a restore method, which reads back the reserve
 * for the same property key through SelectCustomReserve. The handlers share the restore_flg field,
 * IsPaste/IsPasteOrClear and the static one-time warning flags on Z006_LanranorCustomCommon.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 数量設定
        /// <summary>
        /// The quantity cell handler picks its route from the first character of the input. Plain
        /// numbers and self-contained expressions are stored as a value. A leading "=" stores a
        /// formula with kind 2. A leading operator is applied to the current quantity.
        /// </summary>
        private void inputMeisaiSuryo(VmCustomInputMeisai vmInput)
        {
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;
            Infragistics.Calculations.Engine.CalculationValue calcValue = null;
            decimal? setValue = null;
            string iInput = null;
            int? museNum = null;

            // The property name is the reserve key, and it also tells restoreMeisaiSuryo which
            // view field to refresh.
            string key = CommonUtility.GetPropertyName(() => vmInput.Suryo);

            // イベントキャンセルフラグが立っている場合は、処理キャンセル
            if (vmInput.SuryoEventCancelFlg == true)
            {
                // The flag is cleared as it is read, so exactly one call is skipped for each time
                // it is raised.
                vmInput.SuryoEventCancelFlg = false;
                return;
            }

            // 貼込時の場合は、その時の値をリザーブ
            if (IsPaste)
            {
                // The state before the paste is reserved under this key, so a rejected pasted
                // value can be rolled back to it.
                var reserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, key);
                this.addCustomReserve(reserve);
            }

            // A null Suryo becomes null here and takes the clearing branch below.
            iInput = vmInput.Suryo?.Trim();
            // 空入力時は数量をクリアする
            if (string.IsNullOrEmpty(iInput))
            {
                // Clearing resets the kind to 0 and drops both the formula and the value. The view
                // model is not refreshed here.
                iomeisai.MEISAI_SU_UCHI_KBN = 0;
                iomeisai.MEISAI_SU_KEISANSHIKI = null;
                iomeisai.MEISAI_SU = null;
                return;
            }

            // 数量に入力されている文字列を取得
            char headChar = iInput[0];
            // Only this first character chooses the route below. The rest of the text is checked
            // by CheckCalcString and the calculator.
            string iChar = headChar.ToString();
            
            // 入力が計算式として成立しない場合は退避値に戻す
            if (!E010_MitsumoriCommon.CheckCalcString(iInput))
            {
                restoreMeisaiSuryo(vmInput, key);
                return;
            }

            // 入力可能文字チェック
            Regex regs = null;
            #region 正規表現
            // 独自仕様（オプション2）
            if (ClientConstant.OPT_CODE.Hpsv == ((App)System.Windows.Application.Current).OptionCode)
            {
                // Under Hpsv, a leading "*" or "/" is rejected outright. Because "+" is added to
                // the accepted class, "+5" is parsed as the number 5 rather than added to the
                // current quantity.
                switch (iChar)
                {
                    case "*":
                    case "/":
                        restoreMeisaiSuryo(vmInput, key);
                        return;

                    default:
                        regs = new Regex(@"([0-9]|-|\+|[.])");
                        break;
                }
            }
            else
            {
                // Under other options "+" is not in the class, so a leading "+" goes to the
                // operator branch and is added to the current quantity.
                regs = new Regex(@"([0-9]|-|[.])");
            }
            #endregion

            // The regex runs on a single character, so this only tests for a leading digit, "-" or
            // ".". For example, "-3" parses to -3, while "2*3" fails TryParse and is calculated to
            // 6.
            if (regs.IsMatch(iChar.ToString()))
            {
                decimal d = 0;
                if (decimal.TryParse(iInput, out d))
                {
                    setValue = d;
                    // restore_flg is assigned inside the condition. On digit overflow the value is
                    // passed through EffectiveDigit with 4 and kept, and the flag is cleared, so
                    // the range check below does not reject it for digit count.
                    if (restore_flg = E010_MitsumoriCommon.IsDigitOver(setValue))
                    {
                        setValue = CommonUtility.EffectiveDigit(setValue, 4);
                        restore_flg = false;
                    }
                }
                else
                {
                    // calculateString returns null when the text cannot be evaluated, and the cell
                    // is then rolled back.
                    calcValue = calculateString(iInput);
                    if (calcValue == null)
                    {
                        restoreMeisaiSuryo(vmInput, key);
                        return;
                    }

                    setValue = calcValue.ToDecimal();
                    if (restore_flg = E010_MitsumoriCommon.IsDigitOver(setValue))
                    {
                        setValue = CommonUtility.EffectiveDigit(setValue, 4);
                        restore_flg = false;
                    }
                }
            }
            else
            {
                // Any other leading character, such as "(", falls through the switch with the text
                // unchanged and is evaluated as it stands.
                switch (iChar)
                {
                    case "=":
                        // The "=" is stripped, so "=2*3" becomes "2*3", which is evaluated and
                        // also stored as the formula text.
                        iInput = iInput.Substring(1, iInput.Length - 1);

                        calcValue = calculateString(iInput);
                        if (calcValue == null)
                        {
                            restoreMeisaiSuryo(vmInput, key);
                            return;
                        }

                        setValue = calcValue.ToDecimal();
                        // Quantity rounding through marumeSuryo happens only on this "=" path and
                        // in the formula-cell handler, not for plain numbers.
                        setValue = Panel.MitsumoriCalc.marumeSuryo(vmInput.MeisaiInf, iomeisai, setValue);
                        restore_flg = E010_MitsumoriCommon.IsDigitOver(setValue);
                        // Unlike the other paths, digit overflow here is not trimmed. It rejects
                        // the edit, as does any value outside ±999999999999.9999.
                        if (setValue > 999999999999.9999m || setValue < -999999999999.9999m || restore_flg)
                        {
                            // 警告メッセージを表示（１回のみ）
                            if (Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG && Z006_LanranorCustomCommon.SURYO_ONECE_FLG)
                            {
                                // The message shows only while both flags are true, and both are
                                // cleared when it shows. Later failures therefore restore without
                                // a message while the flags stay false. PASTE_FAIL_FLG_OPCD6
                                // records that a warning occurred.
                                Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
                                Z006_LanranorCustomCommon.SURYO_ONECE_FLG = false;
                                MessageBox.Show(string.Format(
                                    Resource.Message.EE010_014, "数量", "整数5桁、小数2桁"),
                                    Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                            }

                            // restore_flg is reset after the rollback so it does not carry into
                            // the next edit.
                            restoreMeisaiSuryo(vmInput, key);
                            restore_flg = false;
                            return;
                        }

                        // The decimal-place count is taken from the value's text through
                        // GetShosuKeta.
                        if (setValue.HasValue) { museNum = GetShosuKeta(setValue.ToString()); }

                        if (iomeisai.MEISAI_SU_SHOSU_KETA != museNum)
                        {
                            // SuryoDigitCancelFlg is raised only when the stored digit count
                            // actually changes.
                            vmInput.SuryoDigitCancelFlg = true;
                            iomeisai.MEISAI_SU_SHOSU_KETA = museNum;
                        }


                        // Kind 2 together with the stripped formula text marks the quantity as
                        // formula-derived.
                        iomeisai.MEISAI_SU_UCHI_KBN = 2;

                        iomeisai.MEISAI_SU_KEISANSHIKI = iInput;

                        // The flag is raised before SetSuryo. If updating the view model calls
                        // this handler again, that call returns at the top and clears the flag
                        // instead of reparsing the formatted value.
                        vmInput.SuryoEventCancelFlg = true;
                        vmInput.SetSuryo(setValue, iomeisai.MEISAI_SU_SHOSU_KETA);
                        iomeisai.MEISAI_SU = setValue;

                        return;

                    case "+":
                    case "*":
                    case "/":
                        // The current quantity is prepended, so with MEISAI_SU 10, "*3" becomes
                        // "10 *3" and evaluates to 30. A null MEISAI_SU formats as empty, leaving
                        // " *3" for calculateString.
                        iInput = string.Format("{0} {1}", iomeisai.MEISAI_SU, iInput);
                        break;
                }

                calcValue = calculateString(iInput);
                if (calcValue == null)
                {
                    restoreMeisaiSuryo(vmInput, key);
                    return;
                }

                setValue = calcValue.ToDecimal();
                // The same trimming on digit overflow as on the numeric paths applies here.
                if (restore_flg = E010_MitsumoriCommon.IsDigitOver(setValue))
                {
                    setValue = CommonUtility.EffectiveDigit(setValue, 4);
                    restore_flg = false;
                }
            }


            // This is the shared range check for the numeric, expression and operator paths. The
            // warning is the same one-time message as on the "=" path.
            if (setValue > 999999999999.9999m || setValue < -999999999999.9999m || restore_flg)
            {
                // 警告メッセージを表示（１回のみ）
                if (Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG && Z006_LanranorCustomCommon.SURYO_ONECE_FLG)
                {
                    Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
                    Z006_LanranorCustomCommon.SURYO_ONECE_FLG = false;
                    MessageBox.Show(string.Format(
                        Resource.Message.EE010_014, "数量", "整数5桁、小数2桁"),
                        Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                }

                restoreMeisaiSuryo(vmInput, key);
                return;
            }

            // A null setValue leaves museNum null, which is then compared against the stored digit
            // count.
            if (setValue.HasValue) { museNum = GetShosuKeta(setValue.ToString()); }

            if (iomeisai.MEISAI_SU_SHOSU_KETA != museNum)
            {
                vmInput.SuryoDigitCancelFlg = true;
                iomeisai.MEISAI_SU_SHOSU_KETA = museNum;
            }

            // A directly entered value resets the kind to 0 and drops any previous formula.
            iomeisai.MEISAI_SU_UCHI_KBN = 0;

            iomeisai.MEISAI_SU_KEISANSHIKI = null;

            // The view model is updated first, and then the record gets the same value.
            vmInput.SetSuryo(setValue, iomeisai.MEISAI_SU_SHOSU_KETA);
            iomeisai.MEISAI_SU = setValue;
        }

        /// <summary>
        /// The quantity-formula cell handler evaluates the whole text as a formula, with no
        /// first-character routing, no operator prefixing and no one-time warning. The result is
        /// rounded through marumeSuryo and stored with kind 2 and the text as the formula.
        /// </summary>
        private void inputMeisaiSuryoKeisanshiki(VmCustomInputMeisai vmInput)
        {
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;
            Infragistics.Calculations.Engine.CalculationValue calcValue = null;
            decimal? setValue = null;
            string iInput = null;
            int? museNum = 0;

            string key = CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki);

            // イベントキャンセルフラグが立っている場合は、処理キャンセル
            if (vmInput.SuryoKeisanshikiEventCancelFlg == true)
            {
                vmInput.SuryoKeisanshikiEventCancelFlg = false;
                return;
            }

            // 貼込時の場合は、その時の値をリザーブ
            if (IsPaste)
            {
                var reserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, key);
                this.addCustomReserve(reserve);
            }

            iInput = vmInput.SuryoKeisanshiki?.Trim();
            // 空入力時は数量をクリアする
            if (string.IsNullOrEmpty(iInput))
            {
                // Clearing goes through SetSuryoKbn and also empties the formula cell in the view
                // model, not just the record.
                this.SetSuryoKbn(iomeisai, 0);
                iomeisai.MEISAI_SU_KEISANSHIKI = null;
                vmInput.SetSuryoKeisanshiki(null);
                iomeisai.MEISAI_SU = null;
                return;
            }

            // 入力が計算式として成立しない場合は退避値に戻す
            if (!E010_MitsumoriCommon.CheckCalcString(iInput))
            {
                restoreMeisaiSuryo(vmInput, key);
                return;
            }

            // 入力値を計算する
            calcValue = calculateString(iInput);
            // Text that cannot be evaluated rolls the formula cell back to its reserved state.
            if (calcValue == null)
            {
                restoreMeisaiSuryo(vmInput, key);
                return;
            }

            setValue = calcValue.ToDecimal();
            // After rounding, a value outside ±999999999999.9999 is rejected silently. No
            // digit-overflow test is made here.
            setValue = Panel.MitsumoriCalc.marumeSuryo(vmInput.MeisaiInf, iomeisai, setValue);
            if (setValue > 999999999999.9999m || setValue < -999999999999.9999m)
            {
                restoreMeisaiSuryo(vmInput, key);
                return;
            }

            if (setValue.HasValue) { museNum = GetShosuKeta(setValue.ToString()); }

            // The digit count compared here starts at 0 rather than null, because museNum is
            // initialised to 0 in this handler.
            if (iomeisai.MEISAI_SU_SHOSU_KETA != museNum)
            {
                vmInput.SuryoDigitCancelFlg = true;
                iomeisai.MEISAI_SU_SHOSU_KETA = museNum;
            }

            // 数量区分「計算式」へ設定
            this.SetSuryoKbn(iomeisai, 2);

            // The formula is stored exactly as typed after trimming.
            iomeisai.MEISAI_SU_KEISANSHIKI = iInput;

            vmInput.SetSuryo(setValue, iomeisai.MEISAI_SU_SHOSU_KETA);

            // 数量に設定
            iomeisai.MEISAI_SU = setValue;
        }

        /// <summary>
        /// 明細の数量、または数量計算式を元に戻す
        /// </summary>
        /// <param name="vmInput">画面表示用明細クラス</param>
        /// <param name="keyName">値変更対象パラメータ名</param>
        private void restoreMeisaiSuryo(VmCustomInputMeisai vmInput, string keyName)
        {
            // The rollback writes to MeisaiDetail first, and the view is refreshed from it
            // afterwards.
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;

            // When a reserve exists for this row and key, the value, digit count, formula and kind
            // are copied back. With none, the record keeps its current values and only the view is
            // refreshed from them.
            var reserve = this.SelectCustomReserve(vmInput, keyName);
            if (null != reserve)
            {
                iomeisai.MEISAI_SU = reserve.Value.Val;                       // 数量
                iomeisai.MEISAI_SU_SHOSU_KETA = reserve.Value.Degit;          // 数量小数桁
                iomeisai.MEISAI_SU_KEISANSHIKI = reserve.Value.Keisan;        // 数量計算式
                iomeisai.MEISAI_SU_UCHI_KBN = reserve.Value.Kubun;            // 数量内訳区分
            }

            // プロパティ名に合わせてViewModelを更新
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Suryo))
            {
                // Only the field matching the key is refreshed. A Suryo rollback reformats the
                // value with its restored digit count, while a formula rollback only resets the
                // formula text.
                vmInput.SetSuryo(iomeisai.MEISAI_SU, iomeisai.MEISAI_SU_SHOSU_KETA);
            }
            else if (keyName == CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki))
            {
                vmInput.SetSuryoKeisanshiki(iomeisai.MEISAI_SU_KEISANSHIKI);
            }
        }
        #endregion

        #region 単価を設定
        /// <summary>
        /// 単価を設定
        /// </summary>
        private void inputMeisaiTanka(VmCustomInputMeisai vmInput)
        {
            // The unit-price handler mirrors the quantity handler but stores whole or
            // option-rounded prices. Its kind field is MEISAI_KIN_UCHI_KBN, where 5 marks a
            // formula and 6 marks a discount row.
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;
            Infragistics.Calculations.Engine.CalculationValue calcValue = null;
            decimal? setValue = null;
            string iInput = null;
            // nmushe starts at 0 and stays 0 whenever CanInputTankaDegit is false, so the stored
            // price digit count is driven to 0 in that mode.
            int? nmushe = 0;

            string key = CommonUtility.GetPropertyName(() => vmInput.Tanka);

            // イベントキャンセルフラグが立っている場合は、処理キャンセル
            if (vmInput.TankaEventCancelFlg == true)
            {
                vmInput.TankaEventCancelFlg = false;
                return;
            }

            // 貼込時の場合は、その時の値をリザーブ
            if (IsPaste)
            {
                var reserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, key);
                this.addCustomReserve(reserve);
            }

            iInput = vmInput.Tanka?.Trim();
            // 空入力時は、単価を空で保持する
            if (string.IsNullOrEmpty(iInput))
            {
                // Empty input is handed to setMeisaiTankaDirect along with IsPasteOrClear, instead
                // of being cleared inline.
                setMeisaiTankaDirect(vmInput, IsPasteOrClear);
                return;
            }

            // 単価に入力されている文字列を取得
            char headChar = iInput[0];
            string iChar = headChar.ToString();
            // 入力が計算式として成立しない場合は退避値に戻す
            if (!E010_MitsumoriCommon.CheckCalcString(iInput))
            {
                restoreMeisaiTanka(vmInput, key);
                return;
            }

            // 入力可能文字チェック
            Regex regs = null;

            #region 正規表現
            // Hpsv applies the same first-character rule as for quantity: a leading "*" or "/" is
            // rejected and a leading "+" is read as part of a number.
            if (ClientConstant.OPT_CODE.Hpsv == ((App)System.Windows.Application.Current).OptionCode)
            {
                // 独自仕様（オプション2）
                switch (iChar)
                {
                    case "*":
                    case "/":
                        restoreMeisaiTanka(vmInput, key);
                        return;

                    default:
                        regs = new Regex(@"([0-9]|-|\+|[.])");
                        break;
                }
            }
            else
            {
                regs = new Regex(@"([0-9]|-|[.])");
            }
            #endregion


            if (regs.IsMatch(iChar.ToString()))
            {
                decimal d = 0;
                //入力内容が数値ならば、オプションに応じて単価に設定
                if (decimal.TryParse(iInput, out d))
                {

                    // For plain numbers under the default option, the value is floored. For
                    // example, 123.9 becomes 123, and -1.5 becomes -2 because Math.Floor rounds
                    // toward negative infinity.
                    switch (((App)System.Windows.Application.Current).OptionCode)
                    {
                        // 独自仕様 2
                        case ClientConstant.OPT_CODE.Hpsv:
                            // Hpsv always rounds down to an integer, whatever the row's own
                            // rounding code is. Lanranor uses the row's HASU_CHOSEI_CD and also
                            // checks the unit price digit limit.
                            setValue = CnvMeisaiTanka(d, HASU_CHOSEI_CD_SEISU_FLOOR);
                            break;

                        // 独自仕様 6
                        case ClientConstant.OPT_CODE.LANRANOR:
                            setValue = CnvMeisaiTanka(d, vmInput.MeisaiInf.HASU_CHOSEI_CD);
                            // This flag is not cleared on this path, so a LANRANOR price over the
                            // digit limit is rejected at the final range check.
                            restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(setValue);
                            break;

                        default:
                            setValue = Math.Floor(d);
                            break;
                    }
                }
                else
                {
                    //入力を計算する
                    calcValue = calculateString(iInput);

                    if (calcValue == null)
                    {
                        restoreMeisaiTanka(vmInput, key);
                        return;
                    }

                    // 独自仕様（オプション6）
                    if (ClientConstant.OPT_CODE.LANRANOR == ((App)System.Windows.Application.Current).OptionCode)
                    {
                        // Calculated expressions follow the same option split as plain numbers,
                        // except that Hpsv falls into the plain floor branch.
                        setValue = CnvMeisaiTanka(calcValue.ToDecimal(), vmInput.MeisaiInf.HASU_CHOSEI_CD);
                        restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(setValue);
                    }
                    else
                    {
                        setValue = Math.Floor(calcValue.ToDecimal());
                    }
                }


            }
            else
            {
                switch (iChar)
                {
                    case "=":
                        // 値引き行の場合
                        if (6 == iomeisai.MEISAI_KIN_UCHI_KBN)
                        {
                            // On a discount row a formula price is refused every time with a
                            // warning. This message is not limited to once.
                            MessageBox.Show(Panel.Win, Resource.Message.WE010_004, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);

                            restoreMeisaiTanka(vmInput, key);
                            return;
                        }

                        // 先頭の一文字(=)以降の文字列を取得
                        iInput = iInput.Substring(1, iInput.Length - 1);

                        //入力を計算する
                        calcValue = calculateString(iInput);

                        if (calcValue == null)
                        {
                            restoreMeisaiTanka(vmInput, key);
                            return;
                        }
                        // Formula prices are always floored here, whatever the option. Digit
                        // overflow or a value out of range rejects the edit.
                        setValue = Math.Floor(calcValue.ToDecimal());
                        restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(setValue);
                        if (setValue > 999999999999.9999m || setValue < -999999999999.9999m || restore_flg)
                        {
                            // 警告メッセージを表示（１回のみ）
                            if (Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG && Z006_LanranorCustomCommon.TANKA_ONECE_FLG)
                            {
                                Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
                                Z006_LanranorCustomCommon.TANKA_ONECE_FLG = false;
                                MessageBox.Show(string.Format(
                                    Resource.Message.EE010_014, "単価", "整数10桁"),
                                    Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                            }

                            restoreMeisaiTanka(vmInput, key);
                            restore_flg = false;
                            return;
                        }

                        // Decimal places are derived only when digit input is enabled. Otherwise
                        // nmushe keeps its initial 0.
                        if (Panel.CanInputTankaDegit && setValue.HasValue) { nmushe = GetShosuKeta(setValue.ToString()); }
                        if (iomeisai.MEISAI_TN_SHOSU_KETA != nmushe)
                        {
                            vmInput.TankaDigitCancelFlg = true;
                            iomeisai.MEISAI_TN_SHOSU_KETA = nmushe;
                        }

                        bool calcFlg = false;
                        bool keisanShikiFlg = false;

                        // calcFlg marks a row that was not already a formula price. keisanShikiFlg
                        // marks a formula row whose formula text changed. Either one sends
                        // MEISAI_TN through null before the new value is assigned.
                        if (5 != iomeisai.MEISAI_KIN_UCHI_KBN)
                        {
                            calcFlg = true;
                        }
                        else if (iomeisai.MEISAI_TN_KEISANSHIKI != iInput)
                        {
                            keisanShikiFlg = true;
                        }

                        //単価区分を「計算式」に
                        iomeisai.MEISAI_KIN_UCHI_KBN = 5;

                        //計算式を設定
                        iomeisai.MEISAI_TN_KEISANSHIKI = iInput;

                        //単価の少数桁に表示設定桁数をセット
                        nmushe = iomeisai.MEISAI_TN_SHOSU_KETA;
                        // With digit input disabled, the view always shows the price with 0
                        // decimal places.
                        if (!Panel.CanInputTankaDegit)
                        {
                            nmushe = 0;
                        }

                        // As on the quantity "=" path, the cancel flag is raised before SetTanka
                        // so that one re-entry into this handler is skipped.
                        vmInput.TankaEventCancelFlg = true;
                        vmInput.SetTanka(setValue, nmushe);

                        if (calcFlg || keisanShikiFlg)
                        {
                            // The price is set to null first and then to setValue, only when the
                            // row becomes a formula price or its formula changes.
                            iomeisai.MEISAI_TN = null;
                        }

                        //単価に設定
                        iomeisai.MEISAI_TN = setValue;

                        return;

                    case "+":
                    case "*":
                    case "/":
                        // 演算記号で始まる場合は、現在の単価を先頭に付けて計算する
                        iInput = string.Format("{0} {1}", iomeisai.MEISAI_TN, iInput);
                        break;
                }

                //入力を計算する
                calcValue = calculateString(iInput);

                if (calcValue == null)
                {
                    restoreMeisaiTanka(vmInput, key);
                    return;
                }
                // The operator path always floors, under every option. For example, with MEISAI_TN
                // 100, "+50.7" becomes "100 +50.7", which evaluates to 150.7 and is stored as 150.
                setValue = Math.Floor(calcValue.ToDecimal());
                restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(setValue);
            }


            // A digit overflow flagged on any path above lands here and rejects the edit.
            // restore_flg is reset after the rollback.
            if (setValue > 999999999999.9999m || setValue < -999999999999.9999m || restore_flg)
            {
                // 警告メッセージを表示（１回のみ）
                if (Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG && Z006_LanranorCustomCommon.TANKA_ONECE_FLG)
                {
                    Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
                    Z006_LanranorCustomCommon.TANKA_ONECE_FLG = false;
                    MessageBox.Show(string.Format(
                        Resource.Message.EE010_014, "単価", "整数10桁"),
                        Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                }

                restoreMeisaiTanka(vmInput, key);
                restore_flg = false;
                return;
            }

            // The digit count is derived again and stored only when it differs, and
            // TankaDigitCancelFlg is raised only in that case.
            if (Panel.CanInputTankaDegit && setValue.HasValue) { nmushe = GetShosuKeta(setValue.ToString()); }
            if (iomeisai.MEISAI_TN_SHOSU_KETA != nmushe)
            {
                vmInput.TankaDigitCancelFlg = true;
                iomeisai.MEISAI_TN_SHOSU_KETA = nmushe;
            }
            nmushe = iomeisai.MEISAI_TN_SHOSU_KETA;
            // Display digits are forced to 0 only while pasting or clearing with digit input
            // disabled. Otherwise the stored digit count is used.
            if (IsPasteOrClear && !Panel.CanInputTankaDegit)
            {
                nmushe = 0;
            }
            // UpdateKinKbnDirectMeisaiMain runs for every row except discount rows, before the
            // formula is dropped and the direct value is written.
            if (iomeisai.MEISAI_KIN_UCHI_KBN != 6)
            {
                // 差分単価区分判定
                MitsumoriCalc.UpdateKinKbnDirectMeisaiMain(iomeisai);
            }
            // 計算式をNULLに設定
            iomeisai.MEISAI_TN_KEISANSHIKI = null;
            vmInput.SetTanka(setValue, nmushe);

            //単価に設定
            iomeisai.MEISAI_TN = setValue;
        }

        /// <summary>
        /// 単価計算式を設定
        /// </summary>
        private void inputMeisaiTankaKeisanshiki(VmCustomInputMeisai vmInput)
        {
            // The unit-price formula handler evaluates the whole text, floors the result and
            // stores it with kind 5 and the text as the formula. It has no discount-row check, no
            // digit-overflow test and no warning message.
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;
            Infragistics.Calculations.Engine.CalculationValue calcValue = null;
            decimal? setValue = null;
            string iInput = null;
            int? nmushe = 0;

            string key = CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki);

            // イベントキャンセルフラグが立っている場合は、処理キャンセル
            if (vmInput.TankaKeisanshikiEventCancelFlg == true)
            {
                vmInput.TankaKeisanshikiEventCancelFlg = false;
                return;
            }

            // 貼込時の場合は、その時の値をリザーブ
            if (IsPaste)
            {
                var reserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, key);
                this.addCustomReserve(reserve);
            }

            iInput = vmInput.TankaKeisanshiki?.Trim();
            // 空入力時は、単価を空で保持する
            if (string.IsNullOrEmpty(iInput))
            {
                setMeisaiTankaDirect(vmInput, IsPasteOrClear);
                return;
            }

            // 入力が計算式として成立しない場合は退避値に戻す
            if (!E010_MitsumoriCommon.CheckCalcString(iInput))
            {
                restoreMeisaiTanka(vmInput, key);
                return;
            }

            // 入力を計算する
            calcValue = calculateString(iInput);

            if (calcValue == null)
            {
                restoreMeisaiTanka(vmInput, key);
                return;
            }
            // Flooring comes before the range check, so 12.9 is stored as 12, and anything beyond
            // ±999999999999.9999 restores silently.
            setValue = Math.Floor(calcValue.ToDecimal());
            if (setValue > 999999999999.9999m || setValue < -999999999999.9999m)
            {
                restoreMeisaiTanka(vmInput, key);
                return;
            }

            if (Panel.CanInputTankaDegit && setValue.HasValue) { nmushe = GetShosuKeta(setValue.ToString()); }
            if (iomeisai.MEISAI_TN_SHOSU_KETA != nmushe)
            {
                vmInput.TankaDigitCancelFlg = true;
                iomeisai.MEISAI_TN_SHOSU_KETA = nmushe;
            }

            // With digit input disabled, the price is shown with 0 decimal places, while the
            // record keeps whatever digit count was set above.
            nmushe = iomeisai.MEISAI_TN_SHOSU_KETA;
            if (!Panel.CanInputTankaDegit)
            {
                nmushe = 0;
            }
            // 単価区分を「計算式」に
            this.SetTankaKbn(iomeisai, 5);

            // 計算式を設定
            iomeisai.MEISAI_TN_KEISANSHIKI = iInput;

            // 単価に設定
            vmInput.SetTanka(setValue, nmushe);
            // The view model is updated before the record, the same order as in the other
            // handlers.
            iomeisai.MEISAI_TN = setValue;
        }

        /// <summary>
        /// 明細の単価、または単価計算式を元に戻す
        /// </summary>
        /// <param name="vmInput">画面表示用の明細クラス</param>
        /// <param name="keyName">値を変更する項目のパラメータ名</param>
        private void restoreMeisaiTanka(VmCustomInputMeisai vmInput, string keyName)
        {
            // This mirrors restoreMeisaiSuryo for the price fields. The restored kind goes into
            // MEISAI_KIN_UCHI_KBN, so a rollback can also return a row to formula or discount
            // kind.
            UdtIOMeisaiDetail iomeisai = vmInput.MeisaiDetail;

            // Without a reserve, the current record values are simply redisplayed in the field
            // named by keyName.
            var reserve = this.SelectCustomReserve(vmInput, keyName);
            if (null != reserve)
            {
                iomeisai.MEISAI_TN = reserve.Value.Val;                   // 単価
                iomeisai.MEISAI_TN_SHOSU_KETA = reserve.Value.Degit;      // 単価小数桁
                iomeisai.MEISAI_TN_KEISANSHIKI = reserve.Value.Keisan;    // 単価計算式
                iomeisai.MEISAI_KIN_UCHI_KBN = reserve.Value.Kubun;       // 単価区分
            }

            // プロパティ名に合わせてViewModelを更新
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Tanka))
            {
                vmInput.SetTanka(iomeisai.MEISAI_TN, iomeisai.MEISAI_TN_SHOSU_KETA);
            }
            else if (keyName == CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki))
            {
                vmInput.SetTankaKeisanshiki(iomeisai.MEISAI_TN_KEISANSHIKI);
            }
        }
        #endregion

        /// <summary>
        /// 明細の定価、または定価計算式を元に戻す
        /// </summary>
        /// <param name="vmInput">画面表示用明細クラス</param>
        /// <param name="keyName">値を変更するプロパティ名</param>
        private void restoreMeisaiTeika(VmCustomInputMeisai vmInput, string keyName)
        {
            // List-price rollback works on MeisaiInf rather than MeisaiDetail, and it restores
            // only the value and the formula, with no digit count or kind.
            UdtIOMeisaiInf iomeisai = vmInput.MeisaiInf;
            var reserve = this.SelectCustomReserve(vmInput, keyName);
            if (null != reserve)
            {
                iomeisai.TEIKA_KG = reserve.Value.Val;                    // 定価
                iomeisai.TEIKA_KEISANSHIKI = reserve.Value.Keisan;        // 定価計算式
            }

            // プロパティ名に合わせてViewModelを更新
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Teika))
            {
                vmInput.SetTeika(iomeisai.TEIKA_KG);
            }
            else if (keyName == CommonUtility.GetPropertyName(() => vmInput.TeikaKeisanshiki))
            {
                vmInput.SetTeikaKeisanshiki(iomeisai.TEIKA_KEISANSHIKI);
            }
        }
    }
}
