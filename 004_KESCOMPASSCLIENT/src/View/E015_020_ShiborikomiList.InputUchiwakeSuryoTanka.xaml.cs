/*
 * Handles text typed or pasted into the quantity and unit price cells of the breakdown list, and
 * routes property changes of detail rows to their input handlers. For both cells the trimmed text
 * decides the path. Blank text clears the value. A leading "=" keeps the result together with its
 * formula. A leading "+", "*" or "/" is applied to the previous value. Any other text is parsed or
 * evaluated. Rejected input goes through restoreUchiwakeSuryo or restoreUchiwakeTanka, which
 * reapply the cached snapshot that MakeCustomReserve took of vmInputUchi during a paste. Each
 * input method sets mitsumoriCalc.IsSkipKeisanshikiClear to false on entry, and only the formula
 * branch and the restore methods set it back to true.
 */
using Infragistics.Calculations.Engine;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        /*==========================================================================
        * メソッド
        *==========================================================================*/
        #region 価格単価Cell処理
        /// <summary>
        /// 単価内訳一覧の数量を入力時
        /// </summary>
        /// <remarks>
        /// 単価内訳一覧の数量を入力する。
        /// </remarks>
        /// <param name="vmSearchRet">単価内訳一覧の行</param>
        /// <param name="suryo">入力された数量</param>
        /// <param name="netTeiKbn">正味区分</param>
        private void inputUchiwakeSuryo
            (VmUchiwakeSearchRet vmSearchRet, string suryo, int netTeiKbn)
        {
            // 計算結果
            CalculationValue calcVal = null;
            // num stays null unless parsing or evaluation yields a value. A null num fails both
            // range comparisons, because lifted comparisons with null are false, so it skips the
            // range checks and reaches the model as an empty quantity.
            decimal? num = null;

            string str = null;

            // When num is null this stays null, so an empty result also clears
            // UCHIWAKE_SU_SHOSU_KETA in the tail below.
            int? uchiwakeSuShosuKeta = null;

            // Reset on every quantity input, so a plain numeric entry finishes with the flag
            // false.
            this.mitsumoriCalc.IsSkipKeisanshikiClear = false;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail =
                vmSearchRet.UchiwakeDetail.ElementAt(netTeiKbn);

            // vmInputUchi must point at the detail of index netTeiKbn before MakeCustomReserve
            // runs, because the snapshot and the later restore both read it through vmInputUchi.
            vmInputUchi.UchiwakeDetail = udtDetail;


            // The property name of Suryo is the cache key, and restoreUchiwakeSuryo compares
            // against it to decide whether to refresh the quantity column.
            string key
                = CommonUtility.GetPropertyName(() => this.vmInputUchi.Suryo);


            // キャッシュする。
            if (isPaste)
            {
                // Only during a paste is a snapshot of the current detail values stored before
                // they are overwritten, which gives the restore path the pre-paste values to
                // return to.
                E010_MitsumoriCommon.CustomReserve w
                    = E010_MitsumoriCommon.MakeCustomReserve(this.vmInputUchi, key);
                this.addCustomReserve(w);
            }

            // 演算子不正不要判定用の文字列保持
            str = suryo?.Trim();
            // 文字列が無い時は、基本項目を設定して終了
            if (string.IsNullOrEmpty(str))
            {
                // Blank or whitespace-only text clears the value and the formula, with kind 0, the
                // same kind that the plain numeric path ends with.
                udtDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                udtDetail.UCHIWAKE_SU_KEISANSHIKI = null;
                udtDetail.UCHIWAKE_SU = null;
                vmSearchRet.SetSuryo(num, udtDetail.UCHIWAKE_SU_SHOSU_KETA, netTeiKbn);
                return;
            }

            // 演算子か判定
            // 値が"="か判定
            var ope = str[0].ToString();

            // 演算子のみ入力の場合、計算式に含めない。
            if (!E010_MitsumoriCommon.CheckCalcString(str))
            {
                // Text that CheckCalcString rejects is not parsed at all. The cached values, if
                // present, are reapplied and the column is redisplayed.
                this.restoreUchiwakeSuryo(vmInputUchi, key, vmSearchRet, netTeiKbn);
                return;
            }

            // A leading digit, minus sign or period sends the text down the plain number path. A
            // leading minus therefore never reaches the operator branch: "-5" becomes -5 rather
            // than being subtracted from the previous value.
            Regex regex = new Regex(@"([0-9]|-|[.])");

            // 通常数値数値入力
            if (regex.IsMatch(ope.ToString()))
            {
                // 先頭文字列が数値に変換できるか判定
                decimal numeric = 0;
                // TryParse accepts a plain number directly. For example, "12.5" gives 12.5 without
                // going through the calculation engine.
                if (Decimal.TryParse(str, out numeric))
                {
                    num = numeric;
                    // 上2桁/下4桁
                    if (E010_MitsumoriCommon.IsDigitOver(num))
                    {
                        // When IsDigitOver reports the value as too long, it is passed through
                        // EffectiveDigit(4). All three evaluation paths of this method apply the
                        // same step.
                        num = num.EffectiveDigit(4);
                    }
                }
                // 数値にできない場合
                else
                {
                    // 計算式評価成功
                    if ((calcVal = this.calculateString(str)) != null)
                    {
                        // Text that starts like a number but is an expression, such as "2*3",
                        // fails TryParse and is evaluated instead, giving 6.
                        num = calcVal.ToDecimal();
                        // 上2桁/下4桁
                        if (E010_MitsumoriCommon.IsDigitOver(num))
                        {
                            num = num.EffectiveDigit(4);
                        }
                    }
                    // 計算式評価失敗
                    else
                    {
                        // A failed evaluation restores the cached values and ends here.
                        this.restoreUchiwakeSuryo(vmInputUchi, key, vmSearchRet, netTeiKbn);
                        return;
                    }
                }
            }
            // 下記演算子で入力の場合OR
            else
            {
                // 演算子が"="で開始
                if (ope == "=")
                {
                    // "="を取る。
                    str = str.Substring(1, str.Length - 1);

                    // 計算試験成功
                    if ((calcVal = this.calculateString(str)) != null)
                    {
                        // The text is evaluated without its "=". For example, "=2*3" evaluates
                        // "2*3" to 6, and "2*3" is what gets stored as UCHIWAKE_SU_KEISANSHIKI.
                        num = calcVal.ToDecimal();
                        // 上2桁/下4桁
                        if (E010_MitsumoriCommon.IsDigitOver(num))
                        {
                            num = num.EffectiveDigit(4);
                        }

                        // In the formula branch an out-of-range result restores the cache, whereas
                        // the common tail below substitutes a fallback value instead.
                        if (num > 999999999999.9999m || num < -999999999999.9999m)
                        {
                            this.restoreUchiwakeSuryo(vmInputUchi, key, vmSearchRet, netTeiKbn);
                            return;
                        }
                        // 小数点数計算
                        if (num != null)
                        {
                            // The decimal places are derived from the string form of the result by
                            // GetShosuKeta.
                            uchiwakeSuShosuKeta = this.mitPanel.DataControl.GetShosuKeta(num.ToString());

                        }

                        if (udtDetail.UCHIWAKE_SU_SHOSU_KETA != uchiwakeSuShosuKeta)
                        {
                            udtDetail.UCHIWAKE_SU_SHOSU_KETA = uchiwakeSuShosuKeta;

                        }
                        // Kind 2 together with the stored formula marks the quantity as
                        // formula-based. The early return keeps the common tail from resetting the
                        // kind to 0 and clearing the formula.
                        udtDetail.UCHIWAKE_SU_UCHI_KBN = 2;
                        udtDetail.UCHIWAKE_SU_KEISANSHIKI = str;
                        vmSearchRet.SetSuryo(num, udtDetail.UCHIWAKE_SU_SHOSU_KETA, netTeiKbn);
                        udtDetail.UCHIWAKE_SU = num;
                        this.mitsumoriCalc.IsSkipKeisanshikiClear = true;

                        return;
                    }

                    // A formula that fails to evaluate leaves the cached values in place of the
                    // input.
                    this.restoreUchiwakeSuryo(vmInputUchi, key, vmSearchRet, netTeiKbn);
                    return;
                }

                // 演算子が"+,*,/"で開始
                if (ope == "+" || ope == "*" || ope == "/")
                {
                    // 先頭に前の値をくっつける。
                    str = $@"{udtDetail.UCHIWAKE_SU} {str}";
                }
                // 計算成功
                if ((calcVal = this.calculateString(str)) != null)
                {
                    // For "+", "*" and "/" the previous model value was placed in front. For
                    // example, UCHIWAKE_SU of 10 with input "*3" evaluates "10 *3" to 30. Other
                    // leading characters, such as "(", are evaluated as typed.
                    num = calcVal.ToDecimal();

                    // 上2桁/下4桁
                    if (E010_MitsumoriCommon.IsDigitOver(num))
                    {
                        num = num.EffectiveDigit(4);
                    }
                }
                // 計算失敗
                else
                {
                    // Unlike the numeric path, a failed evaluation here does not restore the
                    // cache. num becomes null, so the tail clears the quantity and its decimal
                    // places.
                    num = null;
                }

            }

            // 数値が範囲外の場合
            if (num > 999999999999.9999m || num < -999999999999.9999m)
            {
                // 更新前の値をセット
                if (this.beforeUchiwakeSu != null)
                {
                    // An out-of-range value is replaced by beforeUchiwakeSu with its commas
                    // removed, then evaluated. For example, "1,234.5" becomes "1234.5". Without
                    // that value the quantity becomes 0.
                    num = this.calculateString(this.beforeUchiwakeSu.Replace(",", "")).ToDecimal();
                }
                else
                    num = 0;
            }

            // 小数点数計算
            if (num != null)
            {
                // The decimal places are recomputed from the final value, so a fallback value also
                // gets its own count.
                uchiwakeSuShosuKeta = this.mitPanel.DataControl.GetShosuKeta(num.ToString());

            }

            // 数値のDegit
            if (udtDetail.UCHIWAKE_SU_SHOSU_KETA != uchiwakeSuShosuKeta)
            {
                udtDetail.UCHIWAKE_SU_SHOSU_KETA = uchiwakeSuShosuKeta;

            }

            // A directly entered value is not formula-based, so the kind returns to 0 and any
            // earlier formula is dropped.
            udtDetail.UCHIWAKE_SU_UCHI_KBN = 0;
            udtDetail.UCHIWAKE_SU_KEISANSHIKI = null;

            // The row's quantity column for this index is updated first, and the model field is
            // assigned afterwards.
            vmSearchRet.SetSuryo(num, udtDetail.UCHIWAKE_SU_SHOSU_KETA, netTeiKbn);

            // モデル値セット
            udtDetail.UCHIWAKE_SU = num;
        }

        /// <summary>
        /// 単価内訳一覧数量キャッシュ作成取得
        /// </summary>
        private void restoreUchiwakeSuryo
            (VmCustomInputUchiwake vmInput, string keyName, VmUchiwakeSearchRet vmSearchRet, int netTeiKbn)
        {
            // Restoring works on the same index of UchiwakeDetail as the input that was rejected.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail =
                vmSearchRet.UchiwakeDetail.ElementAt(netTeiKbn);

            // キャッシュ取得
            E010_MitsumoriCommon.CustomReserve? reserve =
                this.SelectCustomReserve(vmInput, keyName);
            // キャッシュ存在時
            if (reserve.HasValue)
            {
                // When a snapshot exists, the value, decimal places, formula and kind revert
                // together, so a formula and its kind stay consistent.
                udtDetail.UCHIWAKE_SU = reserve.Value.Val;
                udtDetail.UCHIWAKE_SU_SHOSU_KETA = reserve.Value.Degit;
                udtDetail.UCHIWAKE_SU_KEISANSHIKI = reserve.Value.Keisan;
                udtDetail.UCHIWAKE_SU_UCHI_KBN = reserve.Value.Kubun;
            }
            // 数値列に値を設定
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Suryo))
            {
                // This runs whether or not a snapshot was found. Without one the detail is
                // unchanged, and the row redisplays the current model value in place of the
                // rejected text.
                vmSearchRet.SetSuryo
                    (udtDetail.UCHIWAKE_SU, udtDetail.UCHIWAKE_SU_SHOSU_KETA, netTeiKbn);
            }

            // Every restore leaves the flag true, the same state the formula branch ends in.
            this.mitsumoriCalc.IsSkipKeisanshikiClear = true;
        }

        /// <summary>
        /// 単価内訳一覧の単価を入力時
        /// </summary>
        /// <remarks>
        /// 単価内訳一覧の単価を入力する。
        /// </remarks>
        /// <param name="vmSearchRet">単価内訳一覧の行</param>
        /// <param name="tanka">入力された単価</param>
        /// <param name="netTeiKbn">正味区分</param>
        private void inputUchiwakeTanka
            (VmUchiwakeSearchRet vmSearchRet, string tanka, int netTeiKbn)
        {
            // 計算結果
            CalculationValue calcVal = null;
            decimal? num = null;
            string str = null;
            // Starts at 0 rather than null. When CanInputTankaDegit is false, GetShosuKeta is
            // never called, and the stored decimal places become 0.
            int? uchiwakeTanShosuKeta = 0;
            int? degit = null;

            // Reset on every unit price input, as in the quantity path.
            this.mitsumoriCalc.IsSkipKeisanshikiClear = false;

            // 内訳情報
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf udtInf
                = vmSearchRet.UchiwakeInf;
            // 内訳_詳細
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail =
                vmSearchRet.UchiwakeDetail.ElementAt(netTeiKbn);

            // Set before the snapshot below, for the same reason as in inputUchiwakeSuryo.
            vmInputUchi.UchiwakeDetail = udtDetail;

            string key
                = CommonUtility.GetPropertyName(() => this.vmInputUchi.Tanka);

            // キャッシュする。
            if (isPaste)
            {
                // During a paste, the unit price fields are snapshotted under the Tanka property
                // name.
                E010_MitsumoriCommon.CustomReserve w
                    = E010_MitsumoriCommon.MakeCustomReserve(this.vmInputUchi, key);
                this.addCustomReserve(w);
            }

            // 演算子不正不要判定用の文字列保持
            str = tanka?.Trim();
            // 文字列が無い時は、基本項目を設定して終了
            if (string.IsNullOrEmpty(str))
            {
                // For blank input the kind is not fixed here: setUchiwakeKinUchiKbn derives
                // UCHIWAKE_KIN_UCHI_KBN from the row's UchiwakeInf and this detail. Then the value
                // and the formula are cleared.
                setUchiwakeKinUchiKbn(vmSearchRet.UchiwakeInf, udtDetail);
                udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                udtDetail.UCHIWAKE_TN = null;
                vmSearchRet.SetTanka(num, udtDetail.UCHIWAKE_TN_SHOSU_KETA, netTeiKbn);
                return;
            }

            // 演算子か判定
            // 値が"="か判定
            var ope = str[0].ToString();

            // 演算子のみ入力の場合、計算式に含めない。
            if (!E010_MitsumoriCommon.CheckCalcString(str))
            {
                // Rejected text restores the cached unit price fields.
                this.restoreUchiwakeTanka(vmInputUchi, key, vmSearchRet, netTeiKbn);
                return;
            }

            Regex regex = new Regex(@"([0-9]|-|[.])");

            // 通常数値数値入力
            if (regex.IsMatch(ope.ToString()))
            {
                // 先頭文字列が数値に変換できるか判定
                decimal numeric = 0;
                if (Decimal.TryParse(str, out numeric))
                {
                    // Every parsed or evaluated unit price passes through CnvUchiwakeTanka with
                    // the row's UCHIWAKE_TN_HASU_CHOSEI_CD. This path has no IsDigitOver or
                    // EffectiveDigit step.
                    num = this.mitPanel.DataControl.CnvUchiwakeTanka(numeric, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                }
                // 数値にできない場合
                else
                {
                    // 計算式評価成功
                    if ((calcVal = this.calculateString(str)) != null)
                    {
                        num = this.mitPanel.DataControl.CnvUchiwakeTanka(
                            calcVal.ToDecimal(), udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                    }
                    // 計算式評価失敗
                    else
                    {
                        // An expression that starts like a number but fails to evaluate restores
                        // the cache.
                        this.restoreUchiwakeTanka(vmInputUchi, key, vmSearchRet, netTeiKbn);
                        return;
                    }
                }
            }
            // 下記演算子で入力の場合OR
            else
            {
                // 演算子が"="で開始
                if (ope == "=")
                {
                    // マスタ区分の場合、編集不可
                    if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
                    {
                        // A detail whose kind is 6 refuses "=" input with a warning and restores
                        // the cache. Plain values and "+", "*", "/" input are not checked against
                        // kind 6 here.
                        MessageBox.Show(Message.WE010_004, Display.DLG_WARNING
                                , MessageBoxButton.OK, MessageBoxImage.Warning);
                        //マスタ項目を選択した場合は、キャッシュを利用し直す
                        this.restoreUchiwakeTanka(vmInputUchi, key, vmSearchRet, netTeiKbn);
                        return;
                    }

                    // "="を取る。
                    str = str.Substring(1, str.Length - 1);

                    // 計算試験成功
                    if ((calcVal = this.calculateString(str)) != null)
                    {
                        // The formula result goes through the same CnvUchiwakeTanka conversion
                        // before its range is checked.
                        num = this.mitPanel.DataControl.CnvUchiwakeTanka(
                            calcVal.ToDecimal(), udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);

                        if (num > 999999999999.9999m || num < -999999999999.9999m)
                        {
                            // An out-of-range formula result restores the cache rather than being
                            // shortened.
                            this.restoreUchiwakeTanka(vmInputUchi, key, vmSearchRet, netTeiKbn);
                            return;
                        }

                        // Decimal places are only counted when CanInputTankaDegit is set.
                        // Otherwise uchiwakeTanShosuKeta stays 0 and 0 is stored.
                        if (mitPanel.CanInputTankaDegit && (num != null))
                        {
                            // 小数点数計算
                            uchiwakeTanShosuKeta = this.mitPanel.DataControl.GetShosuKeta(num.ToString());
                        }

                        if (udtDetail.UCHIWAKE_TN_SHOSU_KETA != uchiwakeTanShosuKeta)
                        {
                            udtDetail.UCHIWAKE_TN_SHOSU_KETA = uchiwakeTanShosuKeta;
                        }
                        // Kind 5 together with the stored formula marks the unit price as
                        // formula-based. The early return keeps the tail from re-deriving the
                        // kind.
                        udtDetail.UCHIWAKE_KIN_UCHI_KBN = 5;
                        udtDetail.UCHIWAKE_TN_KEISANSHIKI = str;
                        degit = udtDetail.UCHIWAKE_TN_SHOSU_KETA;
                        // When CanInputTankaDegit is false, the column is shown with 0 decimal
                        // places.
                        if (!mitPanel.CanInputTankaDegit)
                        {
                            degit = 0;
                        }
                        // In this branch the flag is set before SetTanka, whereas the quantity
                        // formula branch sets it last.
                        this.mitsumoriCalc.IsSkipKeisanshikiClear = true;
                        vmSearchRet.SetTanka(num, degit, netTeiKbn);

                        udtDetail.UCHIWAKE_TN = num;
                        return;
                    }

                    // A formula that fails to evaluate restores the cached unit price.
                    this.restoreUchiwakeTanka(vmInputUchi, key, vmSearchRet, netTeiKbn);
                    return;
                }

                // 演算子が"+,*,/"で開始
                if (ope == "+" || ope == "*" || ope == "/")
                {
                    // 先頭に前の値をくっつける。
                    str = $@"{udtDetail.UCHIWAKE_TN} {str}";
                }
                // 計算成功
                if ((calcVal = this.calculateString(str)) != null)
                {
                    // For "+", "*" and "/" the previous UCHIWAKE_TN was placed in front. For
                    // example, 100 with input "+50" evaluates "100 +50" to 150, which is then
                    // converted.
                    num = this.mitPanel.DataControl.CnvUchiwakeTanka(
                        calcVal.ToDecimal(), udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                }
                // 計算失敗
                else
                {
                    // A failed evaluation in the operator branch clears the unit price instead of
                    // restoring it.
                    num = null;
                }

            }

            // 数値が範囲外の場合
            if (num > 999999999999.9999m || num < -999999999999.9999m)
            {
                //// 11桁'.'6桁  合わせて18桁のためデータベースに登録できるように'.'前を11桁残し12桁から削除
                string forTanka = num.ToString().Remove(12);
                // Remove(12) keeps only the first 12 characters of the value's string, which is
                // then evaluated again. For example, 1234567890123.5 becomes "123456789012",
                // giving 123456789012. For a negative value the minus sign counts as one of the 12
                // characters.
                num = this.calculateString(forTanka).ToDecimal();
            }

            // Decimal places are recounted from the final value only when the setting allows them.
            if (mitPanel.CanInputTankaDegit && (num != null))
            {
                // 小数点数計算
                uchiwakeTanShosuKeta = this.mitPanel.DataControl.GetShosuKeta(num.ToString());
            }

            // 数値のDegit
            if (udtDetail.UCHIWAKE_TN_SHOSU_KETA != uchiwakeTanShosuKeta)
            {
                udtDetail.UCHIWAKE_TN_SHOSU_KETA = uchiwakeTanShosuKeta;

            }
            // The displayed decimal places follow the stored count, except when CanInputTankaDegit
            // forces 0.
            degit = udtDetail.UCHIWAKE_TN_SHOSU_KETA;
            if (!mitPanel.CanInputTankaDegit)
            {
                degit = 0;
            }
            // A direct value re-derives the kind through setUchiwakeKinUchiKbn and drops any
            // formula, mirroring the blank-input case.
            setUchiwakeKinUchiKbn(vmSearchRet.UchiwakeInf, udtDetail);
            udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
            // The column is updated first and the model field afterwards, the same order as for
            // quantities.
            vmSearchRet.SetTanka(num, degit, netTeiKbn);
            // モデル値セット
            udtDetail.UCHIWAKE_TN = num;
        }

        /// <summary>
        /// 単価内訳一覧単価キャッシュ作成取得
        /// </summary>
        private void restoreUchiwakeTanka
            (VmCustomInputUchiwake vmInput, string keyName, VmUchiwakeSearchRet vmSearchRet, int netTeiKbn)
        {
            // Restoring works on the same index of UchiwakeDetail as the rejected unit price
            // input.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail =
                vmSearchRet.UchiwakeDetail.ElementAt(netTeiKbn);

            // キャッシュ取得
            E010_MitsumoriCommon.CustomReserve? reserve =
                this.SelectCustomReserve(vmInput, keyName);
            // キャッシュ存在時
            if (reserve.HasValue)
            {
                // The snapshot also restores UCHIWAKE_KIN_UCHI_KBN, so a formula kind such as 5
                // returns along with its formula.
                udtDetail.UCHIWAKE_TN = reserve.Value.Val;
                udtDetail.UCHIWAKE_TN_SHOSU_KETA = reserve.Value.Degit;
                udtDetail.UCHIWAKE_TN_KEISANSHIKI = reserve.Value.Keisan;
                udtDetail.UCHIWAKE_KIN_UCHI_KBN = reserve.Value.Kubun;
            }
            // 数値列に値を設定
            if (keyName == CommonUtility.GetPropertyName(() => vmInput.Tanka))
            {
                // This runs even without a snapshot, and then redisplays the current model unit
                // price.
                vmSearchRet.SetTanka
                    (udtDetail.UCHIWAKE_TN, udtDetail.UCHIWAKE_TN_SHOSU_KETA, netTeiKbn);
            }

            // Every unit price restore leaves the flag true, the same state as the unit price
            // formula branch.
            this.mitsumoriCalc.IsSkipKeisanshikiClear = true;
        }
        #endregion

        #region インスタンスイベント
        /// <summary>
        /// Receives property changes of a detail row and sends each indexed quantity, unit price or
        /// fixed-price flag to its handler for that index.
        /// </summary>
        private void vmMeisaiSearchRet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // sender must be a VmMeisaiSearchRet. Before dispatching, the handler detaches itself
            // so that property changes raised on the same row while the input is processed do not
            // re-enter it; it is reattached after the dispatch.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet vmSearchRet
                = (K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiSearchRet)sender;

            // 一時破棄
            vmSearchRet.PropertyChanged -= vmMeisaiSearchRet_PropertyChanged;

            // 数量が変更された場合
            if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__0))
            {
                // The suffix of Suryo__0 through Suryo__9 becomes the index argument, 0 through 9.
                // The unit price and fixed-flag properties follow the same mapping.
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__0, 0);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__1))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__1, 1);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__2))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__2, 2);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__3))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__3, 3);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__4))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__4, 4);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__5))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__5, 5);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__6))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__6, 6);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__7))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__7, 7);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__8))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__8, 8);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__9))
            {
                this.inputMeisaiSuryo(vmSearchRet, vmSearchRet.Suryo__9, 9);
            }
            // 単価が変更された場合
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__0))
            {
                // A unit price change goes to inputMeisaiTanka with the text of that index.
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__0, 0);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__1))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__1, 1);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__2))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__2, 2);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__3))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__3, 3);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__4))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__4, 4);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__5))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__5, 5);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__6))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__6, 6);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__7))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__7, 7);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__8))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__8, 8);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__9))
            {
                this.inputMeisaiTanka(vmSearchRet, vmSearchRet.Tanka__9, 9);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__0))
            {
                // A fixed-price flag change is applied by the row itself through SetTankaKotei,
                // without going through the input methods.
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__0, 0);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__1))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__1, 1);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__2))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__2, 2);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__3))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__3, 3);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__4))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__4, 4);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__5))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__5, 5);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__6))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__6, 6);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__7))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__7, 7);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__8))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__8, 8);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.TankaKoteiFlg__9))
            {
                vmSearchRet.SetTankaKotei(vmSearchRet.TankaKoteiFlg__9, 9);
            }

            // 復活
            vmSearchRet.PropertyChanged += vmMeisaiSearchRet_PropertyChanged;

            // Runs after every property change, matched or not, and refreshes the update state
            // from mitsumoriCalc.UpdateFlg.
            this.setEnableUpdate(this.mitsumoriCalc.UpdateFlg);
        }
        #endregion
    }
}
