/*
 * Turns text typed into estimate rows into stored numbers. It covers the 分母単位数, 施工数量 and 施工数量計算式
 * cells, plus helpers for the unit price of breakdown rows. VmCustomInputMeisai_PropertyChanged
 * sends each changed property to its handler. The handler trims the text, checks it with
 * CheckCalcString and evaluates it with calculateString, limits digits and range, and redraws the
 * cell through the view model's Set methods. Only after that does it write the MeisaiInf or
 * MeisaiDetail record. On rejection the restore methods redraw the record's value, or the paste
 * reservation the handler added under the field's key. The view model's per-field EventCancelFlg
 * and DigitCancelFlg are consumed once each so that the handlers' own Set calls do not reparse the
 * value.
 */
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.ComponentModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力更新クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 内訳系項目の値及びフォーマットの編集

        /// <summary>
        /// 復元処理（入力内訳）
        /// ：単価/単価計算式
        /// </summary>
        /// <param name="vmInput">入力ビューモデル</param>
        /// <param name="keyName">フォーカスアウトしたコントロールに関連するバインディング</param>
        private void restoreUchiwakeTanka(VmCustomInputUchiwake vmInput, string keyName)
        {
            UdtIOUchiwakeDetail udtInput = vmInput.UchiwakeDetail;
            // When SelectCustomReserve finds a reservation for this field, its value, decimals,
            // formula and amount kind overwrite the detail. Otherwise the detail still holds the
            // last accepted unit price, and that is what gets redrawn.
            E010_MitsumoriCommon.CustomReserve? customReserve = SelectCustomReserve(vmInput, keyName);
            if (customReserve != null)
            {
                udtInput.UCHIWAKE_TN = customReserve.Value.Val;
                udtInput.UCHIWAKE_TN_SHOSU_KETA = customReserve.Value.Degit;
                udtInput.UCHIWAKE_TN_KEISANSHIKI = customReserve.Value.Keisan;
                udtInput.UCHIWAKE_KIN_UCHI_KBN = customReserve.Value.Kubun;
            }

            // Only the control named by keyName is redrawn. A keyName that matches neither
            // property still updates the detail but leaves both cells as they are.
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Tanka))
            {
                // 単価の文字列を上書き
                // また、単価計算式が存在していた場合、0でクリア
                vmInput.SetTanka(udtInput.UCHIWAKE_TN, udtInput.UCHIWAKE_TN_SHOSU_KETA);
            }
            else if (keyName == CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki))
            {
                // 単価計算式のみ復元
                vmInput.SetTankaKeisanshiki(udtInput.UCHIWAKE_TN_KEISANSHIKI);
            }
        }
        /// <summary>
        /// 桁数制限変換（内訳単価）
        /// </summary>
        /// <param name="decVal">入力値</param>
        /// <param name="hasuCode">端数区分</param>
        /// <returns>桁数制限後の入力値</returns>
        public decimal? CnvUchiwakeTanka(decimal? decVal, string hasuCode)
        {
            decimal? retVal = decVal;
            // A null input passes through unchanged, so callers get null back and no rounding or
            // limiting is applied.
            if (retVal == null) return null;

            // 単価小数桁数設定がなければ、端数処理を行う
            if (!this.Panel.CanInputTankaDegit)
            {
                // Without a configured unit-price decimal setting, the value is rounded by the
                // HasuKeisan rule selected by hasuCode.
                retVal = Panel.MitsumoriCalc.HasuKeisan.AdjustNumeric(retVal, hasuCode);
            }

            // 桁数制限
            if (E010_MitsumoriCommon.IsDigitOver(decVal))
            {
                // The digit-over test reads decVal as passed in, not the rounded retVal, so
                // whether the limit to four is applied depends only on the caller's value.
                retVal = retVal.EffectiveDigit(4);
            }
            return retVal;
        }

        /// <summary>
        /// 直接入力処理（内訳単価）
        /// </summary>
        /// <param name="vmInput">入力ビューモデル</param>
        /// <param name="isPasteOrClear">貼り付けかクリアかのフラグ（true：貼り付けorクリア）</param>
        private void setUchiwakeTankaDirect(VmCustomInputUchiwake vmInput, bool isPasteOrClear)
        {
            UdtIOUchiwakeDetail udtDetail = vmInput.UchiwakeDetail;

            // 「金額内訳区分」が時間以外の場合　OR　Nullの場合
            if (!isPasteOrClear)
            {
                // Outside paste or clear, a detail whose amount kind is not time-based, or has no
                // kind, is switched to direct entry through ChangeKinKbnDirect before the fields
                // are cleared. A time-based detail keeps its kind.
                if (udtDetail.UCHIWAKE_KIN_UCHI_KBN != (int)E010_MitsumoriCommon.KIN_UCHI_KBN.JIKAN || udtDetail.UCHIWAKE_KIN_UCHI_KBN == null)
                {
                    this.MitsumoriCalc.ChangeKinKbnDirect(udtDetail);
                }
            }
            // 「単価計算式」の文字列をクリア
            udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
            // Formula and unit price are nulled both in the detail and in the view so the two
            // never disagree. The existing decimal count is passed on so the empty cell keeps its
            // format.
            vmInput.SetTankaKeisanshiki(null);

            // 「単価」を0でクリアする
            udtDetail.UCHIWAKE_TN = null;
            vmInput.SetTanka(null, udtDetail.UCHIWAKE_TN_SHOSU_KETA);
        }
        #endregion

        #region 見積行の値及びフォーマットの編集系

        /// <summary>
        /// 入力見積行のプロパティ値が変更したとき、見積行情報の状態を変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void VmCustomInputMeisai_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // At most one branch runs per notification, chosen by property name. Properties not
            // listed here are ignored.
            VmCustomInputMeisai vmInput = (VmCustomInputMeisai)sender;

            // 「分母単位数」
            if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.BunboTaniSu))
            {
                this.inputMeisaiBunboTaniSu(vmInput);
            }
            // 「施工数量」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.SekeiSuryo))
            {
                this.inputMeisaiSekeiSuryo(vmInput);
            }
            // 「施工数量計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.SekeiSuryoKeisanshiki))
            {
                this.inputMeisaiSekeiSuryoKeisanshiki(vmInput);
            }
            // 「数量」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Suryo))
            {
                this.inputMeisaiSuryo(vmInput);
            }
            // 「数量計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki))
            {
                this.inputMeisaiSuryoKeisanshiki(vmInput);
            }
            // 「単価」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Tanka))
            {
                // 見積行．金額内訳区分 = 9(金額対象外) の場合
                if (vmInput.MeisaiDetail.MEISAI_KIN_UCHI_KBN == (int)E010_MitsumoriCommon.KIN_UCHI_KBN.NONE)
                {
                    // For a row with amount kind NONE the unit-price cell holds free text. A set
                    // flagged by the cancel flag is consumed once and skipped. Otherwise the raw
                    // text is copied to KINGAKU_TAISHOGAI_NM without parsing or calculation.
                    if (vmInput.TankaEventCancelFlg == true)
                    {
                        vmInput.TankaEventCancelFlg = false;
                        return; // セットのみで計算処理は抜ける
                    }
                    vmInput.MeisaiDetail.KINGAKU_TAISHOGAI_NM = vmInput.Tanka;
                }
                else
                {
                    // Every other amount kind parses the cell as a number or an expression.
                    this.inputMeisaiTanka(vmInput);
                }
            }
            // 「単価計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki))
            {
                this.inputMeisaiTankaKeisanshiki(vmInput);
            }
            // 「定価」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Teika))
            {
                this.inputMeisaiTeika(vmInput);
            }
            // 「定価計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.TeikaKeisanshiki))
            {
                this.inputMeisaiTeikaKeisanshiki(vmInput);
            }
            // 「基準単価」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.KijunTanka))
            {
                this.inputMeisaiKijunTanka(vmInput);
            } 
            // 「基準単価計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.KijunTankaKeisanshiki))
            {
                this.inputMeisaiKijunTankaKeisanshiki(vmInput);
            } 
            // 「歩掛り」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Bugakari))
            {
                this.inputMeisaiBugakari(vmInput);
            }
            // 「歩掛り計算式」
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.BugakariKeisanshiki))
            {
                this.inputMeisaiBugakariKeisanshiki(vmInput);
            }
        }
        /// <summary>
        /// フォーカスアウト処理（分母単位数）
        /// </summary>
        /// <param name="vmInput">見積行表示オブジェクト</param>
        private void inputMeisaiBunboTaniSu(VmCustomInputMeisai vmInput)
        {
            UdtIOMeisaiInf udtInf = vmInput.MeisaiInf;
            UdtIOMeisaiDetail udtDetail = vmInput.MeisaiDetail;
            CalculationValue calcVal = null;
            decimal? calcDecVal = null;
            string orgStr = null;
            int? hasuDegit = null;
            // digitKeyName identifies this field both in the paste reservation and in every
            // restore call, which looks the reservation up by it.
            string digitKeyName = CommonUtility.GetPropertyName(() => vmInput.BunboTaniSu);

            // The cancel flag is consumed once here. When only the event flag is set, the nested
            // notification raised by our own Set call returns at once. If the digit flag is also
            // set, processing continues once so the new number of decimal places is applied.
            if (vmInput.BunboTaniSuEventCancelFlg == true)
            {
                vmInput.BunboTaniSuEventCancelFlg = false;
                if (vmInput.BunboTaniSuDigitCancelFlg == false)
                {
                    return;
                }
                vmInput.BunboTaniSuDigitCancelFlg = false;
            }

            // 貼り付け中
            if (this.IsPaste)
            {
                // The reservation is added before any validation, so each rejection path below can
                // find it through SelectCustomReserve when restoring.
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, digitKeyName);
                this.addCustomReserve(customReserve);
            }

            // 入力された値の取得、空白の除去
            orgStr = (vmInput.BunboTaniSu == null) ? null : vmInput.BunboTaniSu.Trim();
            // 空白なら、空文字セット
            if (string.IsNullOrEmpty(orgStr))
            {
                // Blank input only clears the stored count; BESHI_BUNBO_SHOSU keeps its previous
                // decimal count.
                udtDetail.BESHI_BUNBO_TANI_SU = null;
                return;
            }

            // 1文字目を取得
            char first = orgStr[0];
            string firstString = first.ToString();

            // 許可した文字列のみ計算

            if (!E010_MitsumoriCommon.CheckCalcString(orgStr)
                || firstString == E010_MitsumoriCommon.EQUAL_STRING)
            {
                // Text refused by CheckCalcString, or starting with '=', puts back the last
                // accepted value. This field keeps no formula, so formula entry is not offered
                // here.
                restoreMeisaiBunboTaniSu(vmInput, digitKeyName);
                return;
            }

            Regex regExp = null;
            // Under option B a leading '*' or '/' is refused and '+' counts as a sign, so '+5'
            // parses as 5. Under other options '+5' reaches the else branch and is added to the
            // stored value.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.B)
            {
                // 計算できる記号は+と-だけ
                switch (firstString)
                {
                    case E010_MitsumoriCommon.MULTIPLY_STRING:
                    case E010_MitsumoriCommon.DEVIDE_STRING:
                        restoreMeisaiBunboTaniSu(vmInput, digitKeyName);
                        return;
                }
                regExp = new Regex("([0-9]|-|\\+|[.])");
            }
            else
            {
                regExp = new Regex("([0-9]|-|[.])");
            }

            // The pattern is unanchored but is tested only against the first character, so it
            // merely classifies how the text starts. A leading '-' always lands here, so '-3'
            // becomes the number -3, never a subtraction from the old value.
            if (regExp.IsMatch(firstString.ToString()))
            {
                // 許可した文字コードかつ、数値が入力された場合
                decimal maisu01 = default(decimal);
                // A plain number is parsed directly. Text such as '2*3' that starts with a digit
                // but is not a number goes to calculateString, and a null result puts back the old
                // value.
                if (decimal.TryParse(orgStr, out maisu01))
                {
                    calcDecVal = maisu01;
                    if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                    {
                        calcDecVal = calcDecVal.EffectiveDigit(4);
                    }
                }
                else
                {
                    calcVal = calculateString(orgStr);
                    if (calcVal == null)
                    {
                        restoreMeisaiBunboTaniSu(vmInput, digitKeyName);
                        return;
                    }

                    calcDecVal = calcVal.ToDecimal();
                    if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                    {
                        calcDecVal = calcDecVal.EffectiveDigit(4);
                    }
                }
            }
            else
            {
                // 文字にあまり込みして、値を入れる
                if (firstString == E010_MitsumoriCommon.PLUS_STRING
                    || firstString == E010_MitsumoriCommon.MULTIPLY_STRING
                    || firstString == E010_MitsumoriCommon.DEVIDE_STRING)
                {
                    // 演算子処理
                    // 修正前の値を最初に加える
                    orgStr = String.Format("{0} {1}", udtDetail.BESHI_BUNBO_TANI_SU, orgStr);
                }

                // A leading '+', '*' or '/' was first prefixed with the stored count. For example,
                // a stored 12 and the input '*3' give '12 *3', which evaluates to 36.
                calcVal = calculateString(orgStr);
                if (calcVal == null)
                {
                    restoreMeisaiBunboTaniSu(vmInput, digitKeyName);
                    return;
                }

                calcDecVal = calcVal.ToDecimal();
                if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                {
                    calcDecVal = calcDecVal.EffectiveDigit(4);
                }
            }

            // 桁溢れチェック
            if (calcDecVal > 999999999999.9999m
                || calcDecVal < -999999999999.9999m)
            {
                // Results beyond ±999,999,999,999.9999 (12 integer and 4 decimal digits) are
                // refused. Because the record is written only after this point, the restore still
                // sees the last accepted count.
                restoreMeisaiBunboTaniSu(vmInput, digitKeyName);
                return;
            }

            // 小数桁数の編集
            if (calcDecVal != null)
            {
                // A decimal keeps its scale, so 1.50 prints as '1.50' and the counted decimals
                // follow the typed or computed form, not the shortest one.
                hasuDegit = GetShosuKeta(calcDecVal.ToString());
            }

            // 見積情報.単位数 <> 計算結果.Degit の場合
            if (udtDetail.BESHI_BUNBO_SHOSU != hasuDegit)
            {
                // The stored decimal count is updated before SetBunboTaniSu so the value is
                // formatted with the new count. When the count is unchanged, no flag is raised.
                vmInput.BunboTaniSuDigitCancelFlg = true; // CalculationValue↓とAdjustKeteへのイベント抑止
                udtDetail.BESHI_BUNBO_SHOSU = hasuDegit;
            }

            // 値の編集
            vmInput.SetBunboTaniSu(calcDecVal, udtDetail.BESHI_BUNBO_SHOSU);

            // 見積行情報に設定
            udtDetail.BESHI_BUNBO_TANI_SU = calcDecVal;
        }
        /// <summary>
        /// フォーカスアウト処理（施工数量）
        /// </summary>
        /// <param name="vmInput">見積行表示オブジェクト</param>
        private void inputMeisaiSekeiSuryo(VmCustomInputMeisai vmInput)
        {
            UdtIOMeisaiInf udtInf = vmInput.MeisaiInf;
            CalculationValue calcVal = null;
            decimal? calcDecVal = null;
            string orgStr = null;
            int? hasuDegit = null;
            string digitKeyName = CommonUtility.GetPropertyName(() => vmInput.SekeiSuryo);

            // Same one-shot handling as 分母単位数. The event flag alone ends a re-entrant call; with
            // the digit flag also set, the call runs once more to reformat.
            if (vmInput.SekeiSuryoEventCancelFlg == true)
            {
                vmInput.SekeiSuryoEventCancelFlg = false;
                if (vmInput.SekeiSuryoDigitCancelFlg == false)
                {
                    return;
                }
                vmInput.SekeiSuryoDigitCancelFlg = false;
            }

            // 貼り付け中
            if (this.IsPaste)
            {
                // The reservation for this key also carries the formula, which
                // restoreMeisaiSekeiSuryo puts back together with the value.
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, digitKeyName);
                this.addCustomReserve(customReserve);
            }

            // 入力された値の取得、空白の除去
            orgStr = (vmInput.SekeiSuryo == null) ? null : vmInput.SekeiSuryo.Trim();
            // 空白なら、空文字セット
            if (string.IsNullOrEmpty(orgStr))
            {
                // Blank input clears both the quantity and its formula, so the row keeps no
                // formula for a value it no longer has.
                udtInf.SEKEI_SU_KEISANSHIKI = null;
                udtInf.SEKEI_SU = null;
                return;
            }

            // 1文字目を取得
            char first = orgStr[0];
            string firstString = first.ToString();

            // 許可した文字列のみ計算
            if (!E010_MitsumoriCommon.CheckCalcString(orgStr))
            {
                // Unlike 分母単位数, a leading '=' passes this point because it selects formula entry
                // below.
                restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                return;
            }

            // 1文字目に入力できる文字
            Regex regExp = null;
            // Under option B a leading '*' or '/' is refused and a leading '+' is read as a sign
            // by the branch below, not as addition to the stored quantity.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.B)
            {
                // 計算できる記号は+と-だけ
                switch (firstString)
                {
                    case E010_MitsumoriCommon.MULTIPLY_STRING:
                    case E010_MitsumoriCommon.DEVIDE_STRING:
                        restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                        return;
                }
                regExp = new Regex("([0-9]|-|\\+|[.])");
            }
            else
            {
                regExp = new Regex("([0-9]|-|[.])");
            }

            if (regExp.IsMatch(firstString.ToString()))
            {
                // 許可した文字コードかつ、数値が入力された場合
                decimal maisu01 = default(decimal);
                if (decimal.TryParse(orgStr, out maisu01))
                {
                    calcDecVal = maisu01;
                    if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                    {
                        calcDecVal = calcDecVal.EffectiveDigit(4);
                    }
                }
                else
                {
                    calcVal = calculateString(orgStr);
                    if (calcVal == null)
                    {
                        restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                        return;
                    }

                    calcDecVal = calcVal.ToDecimal();
                    if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                    {
                        calcDecVal = calcDecVal.EffectiveDigit(4);
                    }
                }
            }
            else
            {
                // 文字にあまり込み
                if (firstString == E010_MitsumoriCommon.EQUAL_STRING)
                {
                    // 計算結果をそのまま反映
                    orgStr = orgStr.Substring(1, orgStr.Length - 1);

                    // A leading '=' means formula entry. For example, '=2*3.5' evaluates '2*3.5'
                    // to 7, and '2*3.5' without the '=' becomes SEKEI_SU_KEISANSHIKI.
                    calcVal = calculateString(orgStr);
                    if (calcVal == null)
                    {
                        restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                        return;
                    }

                    calcDecVal = calcVal.ToDecimal();
                    if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                    {
                        calcDecVal = calcDecVal.EffectiveDigit(4);
                    }

                    // 桁溢れチェック
                    if (calcDecVal > 999999999999.9999m
                        || calcDecVal < -999999999999.9999m)
                    {
                        // The range check runs before anything is stored, so a refused formula
                        // leaves both the quantity and the previous formula in the record.
                        restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                        return;
                    }

                    // 四則演算誌に入力した文字列（=を除く）を算数式へ設定
                    udtInf.SEKEI_SU_KEISANSHIKI = orgStr;

                    // 計算式キャンセル
                    vmInput.SekeiSuryoEventCancelFlg = true;

                    // Only the event flag is raised, so if SetSekeiSuryo notifies back, the
                    // handler returns at once and the formula survives. This path returns before
                    // the decimal-count step and so displays with the existing
                    // SEKEI_SU_SHOSU_KETA.
                    vmInput.SetSekeiSuryo(calcDecVal, udtInf.SEKEI_SU_SHOSU_KETA);
                    udtInf.SEKEI_SU = calcDecVal;
                    return;
                }
                else if (firstString == E010_MitsumoriCommon.PLUS_STRING
                        || firstString == E010_MitsumoriCommon.MULTIPLY_STRING
                        || firstString == E010_MitsumoriCommon.DEVIDE_STRING)
                {
                    // 演算子処理
                    // 修正前の値を最初に加える
                    orgStr = String.Format("{0} {1}", udtInf.SEKEI_SU, orgStr);
                }

                // Here a leading '+', '*' or '/' was prefixed with the stored SEKEI_SU. For
                // example, outside option B a stored 4 and '+1.5' give '4 +1.5', which is 5.5.
                calcVal = calculateString(orgStr);
                if (calcVal == null)
                {
                    restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                    return;
                }

                calcDecVal = calcVal.ToDecimal();
                if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
                {
                    calcDecVal = calcDecVal.EffectiveDigit(4);
                }
            }

            // 桁溢れチェック
            if (calcDecVal > 999999999999.9999m
                || calcDecVal < -999999999999.9999m)
            {
                // Any result beyond ±999,999,999,999.9999 is refused, and the record's last
                // accepted quantity is redrawn.
                restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                return;
            }

            // 小数桁数の編集
            if (calcDecVal != null)
            {
                hasuDegit = GetShosuKeta(calcDecVal.ToString());
            }

            // 見積情報.施工数小数桁数 <> 計算結果.Degit の場合
            if (udtInf.SEKEI_SU_SHOSU_KETA != hasuDegit)
            {
                // The decimal count is stored before SetSekeiSuryo so the new value is drawn with
                // it.
                vmInput.SekeiSuryoDigitCancelFlg = true; // CalculationValue↓とAdjustKeteへのイベント抑止
                udtInf.SEKEI_SU_SHOSU_KETA = hasuDegit;
            }

            // 値の編集
            udtInf.SEKEI_SU_KEISANSHIKI = null; // 直接入力になるので算式は削除する
            // The formula is dropped before the value is set, so a quantity typed directly never
            // keeps the formula of an earlier value.
            vmInput.SetSekeiSuryo(calcDecVal, udtInf.SEKEI_SU_SHOSU_KETA);

            // 見積行情報に設定
            udtInf.SEKEI_SU = calcDecVal;
        }
        /// <summary>
        /// フォーカスアウト処理（施工数量計算式）
        /// ：施工数量計算式を入力したとき、施工数量も計算処理しなければならない
        /// </summary>
        /// <param name="vmInput">見積行表示オブジェクト</param>
        private void inputMeisaiSekeiSuryoKeisanshiki(VmCustomInputMeisai vmInput)
        {
            UdtIOMeisaiInf udtInf = vmInput.MeisaiInf;
            CalculationValue calcVal = null;
            decimal? calcDecVal = null;
            string orgStr = null;
            // Unlike the other handlers, hasuDegit starts at 0 and stays 0 only if calcDecVal is
            // null.
            int? hasuDegit = 0;
            string digitKeyName = CommonUtility.GetPropertyName(() => vmInput.SekeiSuryoKeisanshiki);

            // This field has no digit flag, so a flagged notification is always consumed and
            // skipped.
            if (vmInput.SekeiSuryoKeisanshikiEventCancelFlg == true)
            {
                vmInput.SekeiSuryoKeisanshikiEventCancelFlg = false;
                return;
            }

            // 貼り付け中
            if (this.IsPaste)
            {
                E010_MitsumoriCommon.CustomReserve customReserve = E010_MitsumoriCommon.MakeCustomReserve(vmInput, digitKeyName);
                this.addCustomReserve(customReserve);
            }

            // 入力された値の取得、空白の除去
            orgStr = (vmInput.SekeiSuryoKeisanshiki == null) ? null : vmInput.SekeiSuryoKeisanshiki.Trim();
            // 空白なら、空文字セット
            if (string.IsNullOrEmpty(orgStr))
            {
                // A blank formula clears the formula in both record and view and the quantity in
                // the record.
                udtInf.SEKEI_SU_KEISANSHIKI = null;
                vmInput.SetSekeiSuryoKeisanshiki(null);

                udtInf.SEKEI_SU = null;
                return;
            }

            // 許可した文字列のみ計算
            if (!E010_MitsumoriCommon.CheckCalcString(orgStr))
            {
                // Rejections restore with the formula key, so only the formula text is put back
                // and the quantity cell is left as it is.
                restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                return;
            }

            // 計算は文字の固まり。CalculateStringを通して判断
            calcVal = calculateString(orgStr);
            // The whole text is evaluated as one expression. There is no '=' prefix handling and
            // no merging of a leading operator with the old quantity.
            if (calcVal == null)
            {
                restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                return;
            }

            calcDecVal = calcVal.ToDecimal();
            if (E010_MitsumoriCommon.IsDigitOver(calcDecVal))
            {
                calcDecVal = calcDecVal.EffectiveDigit(4);
            }
            // 桁溢れチェック
            if (calcDecVal > 999999999999.9999m
                || calcDecVal < -999999999999.9999m)
            {
                restoreMeisaiSekeiSuryo(vmInput, digitKeyName);
                return;
            }

            // 小数桁数の編集
            if (calcDecVal != null)
            {
                hasuDegit = GetShosuKeta(calcDecVal.ToString());
            }

            // 見積情報.施工数小数桁数 <> 計算結果.Degit の場合
            if (udtInf.SEKEI_SU_SHOSU_KETA != hasuDegit)
            {
                // The decimal count is updated before the quantity is drawn, so a formula result
                // such as 2.25 is displayed with its own decimals.
                vmInput.SekeiSuryoDigitCancelFlg = true; // CalculationValue↓とAdjustKeteへのイベント抑止
                udtInf.SEKEI_SU_SHOSU_KETA = hasuDegit;
            }

            // 値の編集
            vmInput.SekeiSuryoEventCancelFlg = true;
            // The quantity event flag stops a notification from this set from reparsing the number
            // as direct entry. If the digit flag is also set, that handler runs once and its
            // direct-entry path clears SEKEI_SU_KEISANSHIKI, which is why the formula is assigned
            // only after this call.
            vmInput.SetSekeiSuryo(calcDecVal, udtInf.SEKEI_SU_SHOSU_KETA);
            udtInf.SEKEI_SU_KEISANSHIKI = orgStr;
            vmInput.SetSekeiSuryoKeisanshiki(orgStr);

            // 見積行情報に設定
            udtInf.SEKEI_SU = calcDecVal;
        }
        /// <summary>
        /// 復元処理（分母単位数）
        /// </summary>
        /// <param name="vmInput">見積行表示オブジェクト</param>
        /// <param name="keyName">フォーカスアウトしたコントロールに関連するバインディング</param>
        private void restoreMeisaiBunboTaniSu(VmCustomInputMeisai vmInput, string keyName)
        {
            UdtIOMeisaiInf udtInf = vmInput.MeisaiInf;
            UdtIOMeisaiDetail udtDetail = vmInput.MeisaiDetail;
            // With a reservation for keyName, its value and decimals replace the stored ones.
            // Otherwise the stored count, which the input handler writes only after every check
            // passes, is the last accepted value. Either way it is redrawn.
            E010_MitsumoriCommon.CustomReserve? customReserve = SelectCustomReserve(vmInput, keyName);
            if (customReserve != null)
            {
                udtDetail.BESHI_BUNBO_TANI_SU = customReserve.Value.Val;
                udtDetail.BESHI_BUNBO_SHOSU = customReserve.Value.Degit;
            }

            // 分母単位数の文字列を上書き
            vmInput.SetBunboTaniSu(udtDetail.BESHI_BUNBO_TANI_SU, udtDetail.BESHI_BUNBO_SHOSU);
        }
        /// <summary>
        /// 復元処理（施工数量）
        /// </summary>
        /// <param name="vmInput">見積行表示オブジェクト</param>
        /// <param name="keyName">フォーカスアウトしたコントロールに関連するバインディング</param>
        private void restoreMeisaiSekeiSuryo(VmCustomInputMeisai vmInput, string keyName)
        {
            UdtIOMeisaiInf udtInf = vmInput.MeisaiInf;
            // A reservation restores value, decimals and formula together, so the quantity and its
            // formula stay consistent after a failed paste.
            E010_MitsumoriCommon.CustomReserve? customReserve = SelectCustomReserve(vmInput, keyName);
            if (customReserve != null)
            {
                udtInf.SEKEI_SU = customReserve.Value.Val;
                udtInf.SEKEI_SU_SHOSU_KETA = customReserve.Value.Degit;
                udtInf.SEKEI_SU_KEISANSHIKI = customReserve.Value.Keisan;
            }

            // keyName chooses which cell text is redrawn. Restoring after a formula error rewrites
            // only the formula cell, and after a quantity error only the quantity cell.
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.SekeiSuryo))
            {
                // 施工数量の文字列を上書き
                vmInput.SetSekeiSuryo(udtInf.SEKEI_SU, udtInf.SEKEI_SU_SHOSU_KETA);
            }
            else if (keyName == CommonUtility.GetPropertyName(() => vmInput.SekeiSuryoKeisanshiki))
            {
                // 施工数量計算式のみ復元
                vmInput.SetSekeiSuryoKeisanshiki(udtInf.SEKEI_SU_KEISANSHIKI);
            }
        }
        #endregion
    }
}
