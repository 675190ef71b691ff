/*
 * Computes amounts, unit prices and tax amounts for the estimate's uchiwake and meisai detail
 * rows, and pushes lower-level totals up into a parent row's unit price. Each calculation has
 * three overloads: one takes a header and runs over all its detail rows, one takes a detail row
 * and looks up its header, and both pass the pair to the overload that does the work. Computed
 * values are stored by reflection through SetDecimalValue or SetKingakuValue. When a value is out
 * of range, these store null and add the property to InvalidProperties; otherwise they store the
 * value and remove any earlier entry. Rounding is done by HasuKeisan.AdjustNumeric with rounding
 * codes read from the header. Programmatic writes are registered with AddIgnoreList before the
 * property is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 編集できないプロパティをリストから除外する
        /// </summary>
        /// <param name="udtObject"></param>
        /// <param name="propName"></param>
        public void DelInvalidProperties(object udtObject, string propName)
        {
            //リストから検索して存在していたら削除する
            DObjInvalidProperty data = null;
            // Only the two detail types are matched; any other object leaves data null and nothing
            // is removed. Entries for an uchiwake row have a null MeisaiObject, and entries for a
            // meisai row have a null UchiwakeObject. The row is matched with Equals together with
            // the property name.
            if (udtObject is UdtIOUchiwakeDetail)
            {
                // DefaultIfEmpty(null).First() gives null when nothing matches. Only the first
                // match is removed, so if two identical entries exist, one call removes just one
                // of them.
                data = InvalidProperties.Where(A => A.MeisaiObject == null && A.UchiwakeObject.Equals(udtObject) && A.PropertyName == propName).DefaultIfEmpty(null).First();
            }
            else if (udtObject is UdtIOMeisaiDetail)
            {
                data = InvalidProperties.Where(A => A.UchiwakeObject == null && A.MeisaiObject.Equals(udtObject) && A.PropertyName == propName).DefaultIfEmpty(null).First();
            }

            if (data != null)
            {
                InvalidProperties.Remove(data);
            }
        }

        /// <summary>
        /// decimalプロパティに値を設定する
        /// 整数12桁・小数4桁の範囲外なら空白を設定する
        /// </summary>
        /// <param name="udtObject"></param>
        /// <param name="propName"></param>
        /// <param name="decVal"></param>
        public void SetDecimalValue(object udtObject, string propName, decimal? decVal)
        {
            // propName must name a public property of the object's runtime type; otherwise p is
            // null and the SetValue calls below fail.
            PropertyInfo p = udtObject.GetType().GetProperty(propName);

            // +-999,999,999,999.9999
            if (decVal > 999999999999.9999m || decVal < -999999999999.9999m)
            {
                // Example: 1,000,000,000,000 is above the limit, so the field is cleared and
                // recorded as invalid rather than storing a value outside the 12 integer and 4
                // decimal digit range.
                p.SetValue(udtObject, null);
                AddInvalidProperties(udtObject, propName);
                return;
            }
            // A null decVal makes both lifted comparisons false, so null is stored and counts as
            // valid.
            p.SetValue(udtObject, decVal);
            DelInvalidProperties(udtObject, propName);
        }


        /// <summary>
        /// 金額値チェックの為、プロパティに値を設定する
        /// 値長チェックを超えている場合、ツールチップメッセージを表示（見積の場合のみ）
        /// </summary>
        /// <param name="udtObject"></param>
        /// <param name="propName"></param>
        /// <param name="decVal"></param>
        public void SetKingakuValue(object udtObject, string propName, decimal? decVal)
        {
            PropertyInfo p = udtObject.GetType().GetProperty(propName);
            //値長チェック
            decimal? valueCheckNum = new decimal(0);
            if (decVal != null)
            {
                // The absolute value is taken so a minus sign is not counted as a digit. Example:
                // -12345678901.5 becomes 12345678901 after truncation, which has 11 digits and is
                // rejected, while 9999999999.99 has 10 digits and is accepted. Decimal places are
                // not limited on this path.
                valueCheckNum = Math.Abs((decimal)decVal);
            }
            else
            {
                // A null value becomes 0 in the length check, so null always passes and is stored.
                valueCheckNum = null;
            }

            // 値長チェック10桁
            if (decimal.Truncate(valueCheckNum ?? 0).ToString().Length > 10)
            {
                // ポップアップメッセージ表示（見積）
                if (Z006_LanranorCustomCommon.KG_MESSAGE_FLG && Z006_LanranorCustomCommon.KG_ONECE_FLG)
                {
                    //値長エラーが発生した場合、ペーストで計算しない。
                    Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
                    //値長チェックポップアップ制御フラグを立てる。
                    Z006_LanranorCustomCommon.KG_MESSAGE_FLG = false;
                    //ポップアップ制御フラグを立てる。
                    Z006_LanranorCustomCommon.KG_ONECE_FLG = false;
                    // Both flags are cleared before the dialog opens, so only the first overflow
                    // while they are set shows a warning. Later overflows are cleared silently
                    // until the flags are set again elsewhere.
                    MessageBox.Show(string.Format(Message.EE010_014, "金額", "整数10桁"), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                // The field is cleared and recorded as invalid whether or not the dialog was
                // shown.
                p.SetValue(udtObject, null);
                AddInvalidProperties(udtObject, propName);
                return;
            }
            p.SetValue(udtObject, decVal);
            DelInvalidProperties(udtObject, propName);
        }


        /// <summary>
        /// 内訳情報の金額を計算する
        /// </summary>
        /// <param name="udtInf"></param>
        private void calcUchwakeKingaku(UdtIOUchiwakeInf udtInf)
        {
            // Every detail row of the header is recalculated with the same header settings.
            var details = getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);
            foreach (UdtIOUchiwakeDetail detail in details)
            {
                calcUchwakeKingaku(udtInf, detail);
            }
        }

        /// <summary>
        /// 内訳情報明細号を計算する
        /// </summary>
        /// <param name="udtDetail"></param>
        private void calcUchwakeKingaku(UdtIOUchiwakeDetail udtDetail)
        {
            // The three-argument overload reads the header's fields directly, so the lookup must
            // find a header for the row's numbers.
            var udtInf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            calcUchwakeKingaku(udtInf,udtDetail);
        }

        /// <summary>
        /// 内訳情報明細の金額を計算する
        /// 内訳数または単価に変更があった際に計算する
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void calcUchwakeKingaku(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail)
        {
            decimal? calcTanka;
            decimal? suryo = udtDetail.UCHIWAKE_SU;
            decimal? tanka = udtDetail.UCHIWAKE_TN;
            decimal? kingaku = null;

            // 内訳属性区分が3,4の場合、または消費税フラグがfalseの場合は金額から単価を計算する
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN == 3 || udtInf.UCHIWAKE_ZOKUSEI_KBN == 4 || udtInf.SHOHIZEI_FLG == false)
            {
                // In this branch the stored amount is the input and the unit price is derived from
                // it by dividing by the quantity. No new amount is computed here.
                suryo = CnvDec(udtDetail.UCHIWAKE_SU);

                // 内訳数は0の場合は数量、単価はクリアする
                if ((decimal)suryo == 0 && suryo != null)
                {
                    // 変更ログ抑止対応
                    if (udtDetail.UCHIWAKE_SU != null)
                    {
                        // A zero quantity clears both the quantity and the unit price and leaves
                        // the amount untouched. Each field is cleared only if it is not already
                        // null, and it is registered on the ignore list first.
                        AddIgnoreList("UCHIWAKE_SU", udtDetail);
                        udtDetail.UCHIWAKE_SU = null;
                    }
                    if (udtDetail.UCHIWAKE_TN != null)
                    {
                        AddIgnoreList("UCHIWAKE_TN", udtDetail);
                        udtDetail.UCHIWAKE_TN = null;
                    }
                    return;
                }

                // 単価計算
                kingaku = udtDetail.UCHIWAKE_KG; //内訳金額の取得
                // Example: an amount of 1000 with a quantity of 3 gives 333.333…, which is then
                // rounded using UCHIWAKE_TN_HASU_CHOSEI_CD. A null amount gives a null price
                // through lifted division.
                calcTanka = kingaku / suryo; //単価計算
                tanka = CnvDec(calcTanka);

                // 単価の端数調整
                decimal? tmpTanka = this.HasuKeisan.AdjustNumeric(tanka, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD).Value;
                tanka = tmpTanka.Value;

                // 変更がある場合だけ
                if (udtDetail.UCHIWAKE_TN != tanka || udtDetail.UCHIWAKE_TN == null != (tanka == null))
                {
                    // 変更ログ抑止対応
                    AddIgnoreList("UCHIWAKE_TN", udtDetail);
                    // The price is written only when the rounded value differs from the stored
                    // one, so unchanged rows add no ignore-list entry. SetDecimalValue also
                    // range-checks the price.
                    SetDecimalValue(udtDetail, "UCHIWAKE_TN", tanka);
                }
                // Returning here means the amount is never recalculated for these header types.
                return;
            }  // if (udtInf.UCHIWAKE_ZOKUSEI_KBN == 3 || udtInf.UCHIWAKE_ZOKUSEI_KBN == 4 || udtInf.SHOHIZEI_FLG == false)
            //金額計算
            kingaku = suryo * tanka;
            // When either the quantity or the unit price is null, the product is null and is
            // stored unrounded. Example: 3 × 333.33 = 999.99, which is then rounded using
            // UCHIWAKE_KIN_HASU_CHOSEI_CD.
            if (kingaku != null)
            {
                kingaku = this.HasuKeisan.AdjustNumeric(kingaku, udtInf.UCHIWAKE_KIN_HASU_CHOSEI_CD).Value;
            }

            // Under option code 006 the amount is limited to 10 integer digits instead of the 12
            // integer and 4 decimal digit range.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                // On this path an overflow can also set the paste-failure flag and show a warning
                // dialog.
                SetKingakuValue(udtDetail, "UCHIWAKE_KG", kingaku); //小数値チェック項目を整数値チェックへ変更
            }
            else
            {
                SetDecimalValue(udtDetail, "UCHIWAKE_KG", kingaku);
            }
        }

        /// <summary>
        /// 明細情報の金額を計算する
        /// </summary>
        /// <param name="udtInf"></param>
        private void calcMeisaiKingaku(UdtIOMeisaiInf udtInf)
        {
            // Recalculates every meisai detail row under this header.
            var details = this.getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);
            foreach (UdtIOMeisaiDetail detail in details)
            {
                calcMeisaiKingaku(udtInf, detail);
            }
        }

        /// <summary>
        /// 明細情報明細号を計算する
        /// </summary>
        /// <param name="udtDetail"></param>
        private void calcMeisaiKingaku(UdtIOMeisaiDetail udtDetail)
        {
            // The header is looked up from the row's own numbers and must exist, because the next
            // overload reads its fields.
            var udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            calcMeisaiKingaku(udtInf, udtDetail);
        }

        /// <summary>
        /// 明細情報明細の金額を計算する
        /// 数量または単価に変更があった際に計算する
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void calcMeisaiKingaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            decimal? calcTanka;
            decimal? suryo = udtDetail.MEISAI_SU;
            decimal? tanka = udtDetail.MEISAI_TN;
            decimal? kingaku = null;

            //明細属性区分が3,4の場合
            if (udtInf.MEISAI_ZOKUSEI_KBN == 3 || udtInf.MEISAI_ZOKUSEI_KBN == 4)
            {
                // Unlike the uchiwake path, only attribute values 3 and 4 select the reverse
                // calculation; no tax flag is checked.
                suryo = CnvDec(udtDetail.MEISAI_SU);

                // 明細数は0の場合は数量、単価はクリアする
                if ((decimal)suryo == 0 && suryo != null)
                {
                    if (udtDetail.MEISAI_SU != null)
                    {
                        // 変更ログ抑止対応
                        AddIgnoreList("MEISAI_SU", udtDetail);
                        udtDetail.MEISAI_SU = null;
                    }
                    if (udtDetail.MEISAI_TN != null)
                    {
                        // 変更ログ抑止対応
                        AddIgnoreList("MEISAI_TN", udtDetail);
                        udtDetail.MEISAI_TN = null;
                    }
                    return;
                }
                kingaku = udtDetail.MEISAI_KG; //明細金額の取得
                calcTanka = kingaku / suryo; //単価計算
                tanka = CnvDec(calcTanka);
                // The unit price is rounded with HASU_CHOSEI_CD, and the nullable result is kept
                // as is.
                tanka = this.HasuKeisan.AdjustNumeric(tanka, udtInf.HASU_CHOSEI_CD);

                // 変更がある場合だけ
                if (udtDetail.MEISAI_TN != tanka || udtDetail.MEISAI_TN == null != (tanka == null))
                {
                    // 変更ログ抑止対応
                    AddIgnoreList("MEISAI_TN", udtDetail);
                    SetDecimalValue(udtDetail, "MEISAI_TN", tanka);
                }
                return;
            }//if (udtInf.MEISAI_ZOKUSEI_KBN == 3 || udtInf.MEISAI_ZOKUSEI_KBN == 4)

            // 金額内訳区分が9の場合は金額0を設定する
            if (udtDetail.MEISAI_KIN_UCHI_KBN == 9)
            {
                // Code 9 writes zero directly rather than through SetDecimalValue, so
                // InvalidProperties is not updated and no ignore-list entry is added.
                udtDetail.MEISAI_KG = 0;
                return;
            }
            //金額計算
            kingaku = suryo * tanka;
            if (kingaku != null)
            {
                // The amount is rounded with the header's KIN_HASU_CHOSEI_CD before the range
                // check.
                kingaku = this.HasuKeisan.AdjustNumeric(kingaku, udtInf.KIN_HASU_CHOSEI_CD);
            }
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                // This is the same option-dependent choice of range check as on the uchiwake path.
                SetKingakuValue(udtDetail, "MEISAI_KG", kingaku); //小数値チェック項目を整数値チェックへ変更
            }
            else
            {
                SetDecimalValue(udtDetail, "MEISAI_KG", kingaku);
            }
        }

        #region 税額計算処理
        /// <summary>
        /// 明細情報明細の税額を計算する
        /// </summary>
        /// <param name="udtInf"></param>
        private void calcZeGaku(UdtIOMeisaiInf udtInf)
        {
            var details = this.getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);
            foreach (UdtIOMeisaiDetail detail in details)
            {
                calcZeGaku(udtInf, detail);
            }
        }

        /// <summary>
        /// 明細情報明細号の税額を計算する
        /// </summary>
        /// <param name="udtDetail"></param>
        private void calcZeGaku(UdtIOMeisaiDetail udtDetail)
        {
            var udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            calcZeGaku(udtInf, udtDetail);
        }

        /// <summary>
        /// 明細情報明細の税額を計算する
        /// 数量または単価または金額に変更があった際に計算する
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void calcZeGaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // A missing amount always clears the tax amount, whatever MOTO_TEI_KBN is.
            if (udtDetail.MEISAI_KG == null)
            {
                udtDetail.ZEIGAKU_KG = null;
                return;
            }
            //部位区分が[部位見積]の場合
            if (udtDetail.MOTO_TEI_KBN == 1)
            {
                // Rows whose MOTO_TEI_KBN is not 1 keep their existing ZEIGAKU_KG.
                if (udtDetail.MEISAI_KG != null)
                {
                    // The rate is HANYO_SHUCHI_1_VAL from the first category-100 entry whose
                    // HANYO_SUCHI_KBN equals the row's ZEIRITSU_KBN. If no entry matches, the rate
                    // falls back to 0 and the tax amount is 0.
                    decimal? zeritu = MitsumoriInitData.HanyoSuchiList.Where(A => A.CATEGORY_NO == 100 && A.HANYO_SUCHI_KBN == udtDetail.ZEIRITSU_KBN).Select(A => A.HANYO_SHUCHI_1_VAL).FirstOrDefault();
                    if (zeritu == null)
                    {
                        zeritu = 0;
                    }

                    // Example: 12345 × 0.1 = 1234.5, which is then passed to EffectiveDigit with 0
                    // digits and the Round type.
                    udtDetail.ZEIGAKU_KG = CommonUtility.EffectiveDigit(udtDetail.MEISAI_KG.Value * zeritu.Value, 0, CommonUtility.EFFECTIVE_TYPE.Round);//金額*税率
                }
            }//if ( udtDetail.MOTO_TEI_KBN == 1)
        }
        #endregion 

        /// <summary>
        /// Returns null if either operand is null; otherwise the product goes to EffectiveDigit
        /// with 4 digits and the Roundoff type.
        /// </summary>
        private decimal? decMultiplication(decimal? val1, decimal? val2)
        {
            if (val1 == null || val2 == null)
            {
                return null;
            }
            decimal val3 = (decimal)val1 * (decimal)val2;
            return CommonUtility.EffectiveDigit(val3, 4, CommonUtility.EFFECTIVE_TYPE.Roundoff).Value;
        }

        /// <summary>
        /// Same as the two-argument overload, but the product is first adjusted by AdjustNumeric
        /// with the given rounding code.
        /// </summary>
        private decimal? decMultiplication(decimal? val1, decimal? val2, string hasuCode)
        {
            if (val1 == null || val2 == null)
            {
                return null;
            }

            decimal val3 = (decimal)val1 * (decimal)val2;
            val3 = (decimal)HasuKeisan.AdjustNumeric(val3, hasuCode);

            return CommonUtility.EffectiveDigit(val3, 4, CommonUtility.EFFECTIVE_TYPE.Roundoff).Value;
        }

        /// <summary>
        /// 親欄の単価の更新対応
        /// </summary>
        /// <param name="udtInf"></param>
        private void setOyaTanka(UdtIOUchiwakeInf udtInf)
        {
            // Each detail row pushes the subtotal for its MOTO_TEI_KBN into the parent row.
            // Several rows with the same value repeat the same update.
            var details = getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);
            foreach (UdtIOUchiwakeDetail detail in details)
            {
                setOyaTanka(detail);
            }
        }

        /// <summary>
        /// The subtotal is taken over all uchiwake rows with this MOTO_TEI_KBN, not just this row.
        /// </summary>
        private void setOyaTanka(UdtIOUchiwakeDetail udtDetail)
        {
            // 部位ごとの小計
            decimal setVal = GetUchiwakeDetailTotal(udtDetail.MOTO_TEI_KBN);
            // 親欄の単価へ反映する
            setOyaTankaUchiwake(udtDetail.MOTO_TEI_KBN, setVal, E010_MitsumoriCommon.DATA_KBN.UCHIWAKE);
        }

        /// <summary>
        /// kbn records whether the total came from uchiwake or meisai rows, which decides the code
        /// written into the parent row.
        /// </summary>
        private void setOyaTankaUchiwake(int? mototei, decimal setVal, E010_MitsumoriCommon.DATA_KBN kbn)
        {
            // 親欄のヘッダレコードが取得できていない場合
            if (this.OyaUchiwakeKihon == null)
            {
                return;
            }

            // Parent headers whose unit prices are derived from amounts are skipped. These are
            // attribute 3 or 4, or attribute 0 with the tax flag false, matching the reverse
            // branch of calcUchwakeKingaku.
            if ((this.OyaUchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 0 && this.OyaUchiwakeKihon.SHOHIZEI_FLG == false) ||
                this.OyaUchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 3 ||
                this.OyaUchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 4)
            {
                return;
            }

            // 「親欄」の「部位」区分に該当するレコードを取得
            var oyaDetail = getOyaDetail(mototei);
            // Nothing is updated when the parent has no row for this MOTO_TEI_KBN.
            if (oyaDetail == null)
            {
                return;
            }

            // 親欄部位単価の計算
            decimal tanka = 0;

            // 金額内訳区分が6の場合は処理しない
            if (oyaDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
            {
                // Code 6 keeps the parent's unit price as entered.
                return;
            }
            // 金額内訳区分が0,2,5の場合
            else if (oyaDetail.UCHIWAKE_KIN_UCHI_KBN == 0
                || oyaDetail.UCHIWAKE_KIN_UCHI_KBN == 2
                || oyaDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
            {
                // 物件金額から親欄の単価×倍数を差し引く
                if (!(this.BukenKingaku.Count <= mototei))
                {
                    // The old parent contribution is removed before its price is replaced.
                    // Example: 50000 − 2000 × 3 = 44000. This happens only when mototei is within
                    // BukenKingaku's range.
                    this.BukenKingaku[mototei] = this.BukenKingaku[mototei] - (CnvDec(oyaDetail.UCHIWAKE_TN) * this.OyaUchiwakeBaisu[mototei].UCHIWAKE_BAISU).Value;
                }

                // 親欄の金額内訳区分を設定する
                if (kbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    // Codes 0, 2 and 5 are switched to 3 for uchiwake totals or 7 for meisai
                    // totals, and the formula is cleared, so the price is from then on a sum of
                    // lower rows.
                    oyaDetail.UCHIWAKE_KIN_UCHI_KBN = 3;
                }
                else if (kbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    oyaDetail.UCHIWAKE_KIN_UCHI_KBN = 7;
                }

                oyaDetail.UCHIWAKE_TN_KEISANSHIKI = null;

                // 下位の合計金額
                tanka = setVal;
                // The discount is added only to a nonzero total, so an empty subtotal leaves the
                // price at 0. Example: 10000 + 500 = 10500.
                if (tanka != 0)
                {
                    tanka += CnvDec(oyaDetail.NEBIKI_KG);
                }

                // The price is rounded with the parent header's amount rounding code, not a
                // unit-price code.
                tanka = this.HasuKeisan.AdjustNumeric(tanka, OyaUchiwakeKihon.UCHIWAKE_KIN_HASU_CHOSEI_CD).Value;
                SetDecimalValue(oyaDetail, "UCHIWAKE_TN", tanka);
            }

            else
            {
                // 下位の合計金額
                tanka = setVal;
                // Other codes compute the price the same way but keep their code, formula and
                // BukenKingaku unchanged.
                if (tanka != 0)
                {
                    tanka += CnvDec(oyaDetail.NEBIKI_KG);
                }

                tanka = this.HasuKeisan.AdjustNumeric(tanka, OyaUchiwakeKihon.UCHIWAKE_KIN_HASU_CHOSEI_CD).Value;
                SetDecimalValue(oyaDetail, "UCHIWAKE_TN", tanka);
            }
        }

        private void setOyaTanka(UdtIOMeisaiInf udtInf)
        {
            // Each meisai detail row of the header pushes its total one level up.
            var details = this.getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);
            foreach (UdtIOMeisaiDetail detail in details)
            {
                setOyaTanka(detail);
            }
        }

        private void setOyaTanka(UdtIOMeisaiDetail udtDetail)
        {
            // 下の階層までの金額集計値
            var udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            // This looks for the row with the same MOTO_TEI_KBN in the parent meisai header.
            var oyaDetail = getMeisaiDetail(udtInf.OYA_MEISAI_NO, udtInf.OYA_KARI_MEISAI_NO, udtDetail.MOTO_TEI_KBN);

            if (oyaDetail != null)
            {
                // 1つ上の明細が取得できた場合は 現在の値を上位の単価へ
                decimal setVal = this.GetTotalKingaku(udtDetail);
                // The total of this row's lower levels becomes the parent meisai row's subtotal.
                setOyaTankaMeisai(oyaDetail, setVal);
            }
            else
            {
                // 1つ上の明細が取得できなかった = 親欄の単価へ
                decimal setVal = GetMeisaiDetailTotal(udtDetail.MOTO_TEI_KBN);
                // At the top meisai level, the total per MOTO_TEI_KBN goes to the uchiwake parent
                // row as a meisai-sourced value, so its code becomes 7.
                this.setOyaTankaUchiwake(udtDetail.MOTO_TEI_KBN, setVal, E010_MitsumoriCommon.DATA_KBN.MEISAI);
            }
        }

        /// <summary>
        /// 明細の単価の親欄更新対応
        /// </summary>
        /// <param name="oyaDetail"></param>
        /// <param name="setVal"></param>
        private void setOyaTankaMeisai(UdtIOMeisaiDetail oyaDetail, decimal setVal)
        {
            var udtInf = getMeisaiInf(oyaDetail.MEISAI_NO, oyaDetail.KARI_MEISAI_NO);
            //上位明細の単価を計算しない場合は処理しない
            if (!isCalcMeisaiTanka(udtInf))
            {
                // When the upper row's price is not calculated, even SHITA_SUM_KG is left
                // unchanged.
                return;
            }
            // The subtotal is stored before the switch, so every code, including 6, sees the
            // updated SHITA_SUM_KG.
            oyaDetail.SHITA_SUM_KG = setVal;

            decimal? tanka = oyaDetail.SHITA_SUM_KG;
            switch (oyaDetail.MEISAI_KIN_UCHI_KBN)
            {
                case 6:
                    break;
                case 0:
                case 1:
                case 2:
                case 5:
                    // Codes 0, 1, 2 and 5 are switched to 3 and the formula is cleared. Later
                    // updates of the same row therefore fall to the default branch.
                    oyaDetail.MEISAI_KIN_UCHI_KBN = 3;
                    oyaDetail.MEISAI_TN_KEISANSHIKI = null;
                    if (tanka != 0)
                    {
                        tanka += CnvDec(oyaDetail.NEBIKI_KG);
                    }
                    // The price is rounded with the parent header's HASU_CHOSEI_CD, then
                    // range-checked by SetDecimalValue.
                    tanka = this.HasuKeisan.AdjustNumeric(tanka, udtInf.HASU_CHOSEI_CD);
                    SetDecimalValue(oyaDetail, "MEISAI_TN", tanka);
                    break;
                case 12:
                case 14:
                    // Codes 12 and 14 leave the price calculation to calcTankaByFuzokuGosei with
                    // the parent header and row.
                    this.calcTankaByFuzokuGosei(udtInf, oyaDetail);
                    break;
                default:
                    // Every other code, including 3 as set above, goes to CalcTankaByNebiki.
                    this.CalcTankaByNebiki(oyaDetail);
                    break;
            }
        }
    }
}
