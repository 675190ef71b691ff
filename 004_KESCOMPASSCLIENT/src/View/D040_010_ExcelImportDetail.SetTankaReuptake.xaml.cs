/*
 * Helpers for the import window that classify Excel rows held as DObjCp3ExcelFileWork records and
 * tidy their numbers. judgeUchiwake and judgeTekiyoGyo test which columns of a row are filled, and
 * setKaisoLevel stores the deepest filled Kaiso column on the row. The rounding methods and the
 * two setTanka methods work in place on the class's cp3FileWork and reuptakeExcelFileWork
 * collections, deriving a unit price from amount and quantity. These methods read
 * selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value, so a setting with a decimal-handling value
 * must be selected before they run.
 */
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 内訳としてAE列以降に内容があるかを確認
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private bool judgeUchiwake(DObjCp3ExcelFileWork record)
        {
            // True as soon as any one of the fifteen Kaiso columns is neither null nor empty. A
            // value of only spaces counts as content, because IsNullOrEmpty does not trim.
            if (!string.IsNullOrEmpty(record.Kaiso1) || !string.IsNullOrEmpty(record.Kaiso2) ||
                !string.IsNullOrEmpty(record.Kaiso3) || !string.IsNullOrEmpty(record.Kaiso4) ||
                !string.IsNullOrEmpty(record.Kaiso5) || !string.IsNullOrEmpty(record.Kaiso6) ||
                !string.IsNullOrEmpty(record.Kaiso7) || !string.IsNullOrEmpty(record.Kaiso8) ||
                !string.IsNullOrEmpty(record.Kaiso9) || !string.IsNullOrEmpty(record.Kaiso10) ||
                !string.IsNullOrEmpty(record.Kaiso11) || !string.IsNullOrEmpty(record.Kaiso12) ||
                !string.IsNullOrEmpty(record.Kaiso13) || !string.IsNullOrEmpty(record.Kaiso14) ||
                !string.IsNullOrEmpty(record.Kaiso15))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 界層レベルのセットを行う
        /// </summary>
        /// <param name="target">ターゲット</param>
        private void setKaisoLevel(DObjCp3ExcelFileWork target)
        {
            // Checked from 15 down to 1, so the deepest filled column wins even when shallower
            // ones are empty. For example, with Kaiso2 and Kaiso5 filled and Kaiso3 empty, the
            // level is 5.
            if (!string.IsNullOrEmpty(target.Kaiso15))
            {
                target.KaisoLevel = KAISO_LEVEL_15;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso14))
            {
                target.KaisoLevel = KAISO_LEVEL_14;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso13))
            {
                target.KaisoLevel = KAISO_LEVEL_13;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso12))
            {
                target.KaisoLevel = 12;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso11))
            {
                target.KaisoLevel = KAISO_LEVEL_11;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso10))
            {
                target.KaisoLevel = KAISO_LEVEL_10;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso9))
            {
                target.KaisoLevel = 9;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso8))
            {
                target.KaisoLevel = 8;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso7))
            {
                target.KaisoLevel = 7;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso6))
            {
                target.KaisoLevel = 6;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso5))
            {
                target.KaisoLevel = 5;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso4))
            {
                target.KaisoLevel = 4;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso3))
            {
                target.KaisoLevel = 3;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso2))
            {
                target.KaisoLevel = 2;
                return;
            }

            if (!string.IsNullOrEmpty(target.Kaiso1))
            {
                target.KaisoLevel = 1;
                return;
            }

            // No Kaiso column is filled, so the row gets level 0.
            target.KaisoLevel = 0;
        }

        /// <summary>
        /// 摘要行の判定を行う
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private bool judgeTekiyoGyo(DObjCp3ExcelFileWork record)
        {
            // True only when all eight of these fields are empty or null. Kingaku and the Kaiso
            // columns are not checked, so a row holding only an amount or a hierarchy label still
            // passes.
            if ((string.IsNullOrEmpty(record.Bui)) && (string.IsNullOrEmpty(record.MeishoUe))
                && (string.IsNullOrEmpty(record.MeishoShita)) && (!record.Suryo.HasValue)
                && (string.IsNullOrEmpty(record.Tani)) && (!record.Tanka.HasValue)
                && (string.IsNullOrEmpty(record.BikoUe)) && (string.IsNullOrEmpty(record.BikoShita)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 単価と金額を丸める
        /// </summary>
        private void doMarumeTankaKingaku()
        {
            // Rounds each row of cp3FileWork in place through EffectiveDigit, using the setting's
            // decimal-handling kind. Null values are left null.
            foreach (var row in this.cp3FileWork)
            {
                // 単価(桁変更)
                if (row.Tanka != null)
                {
                    row.Tanka = CommonUtility.EffectiveDigit(row.Tanka, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                // 金額(桁変更)
                if (row.Kingaku != null)
                {
                    row.Kingaku = CommonUtility.EffectiveDigit(row.Kingaku, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }
            }
        }

        /// <summary>
        /// 再取用の単価と金額を丸める
        /// </summary>
        private void doMarumeTankaKingakuReuptake()
        {
            // Same rounding as doMarumeTankaKingaku, but for reuptakeExcelFileWork, and it also
            // covers the Tanka1 and Tanka2 price and Kg values.
            foreach (var row in this.reuptakeExcelFileWork)
            {
                // 単価(桁変更)
                if (row.Tanka != null)
                {
                    row.Tanka = CommonUtility.EffectiveDigit(row.Tanka, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                // 金額(桁変更)
                if (row.Kingaku != null)
                {
                    row.Kingaku = CommonUtility.EffectiveDigit(row.Kingaku, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                // 単価１の単価(桁変更)
                if (row.Tanka1Tanka != null)
                {
                    row.Tanka1Tanka = CommonUtility.EffectiveDigit(row.Tanka1Tanka, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                //  単価１のkg設定値(桁変更)
                if (row.Tanka1Kg != null)
                {
                    row.Tanka1Kg = CommonUtility.EffectiveDigit(row.Tanka1Kg, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                // 単価２の単価(桁変更)
                if (row.Tanka2Tanka != null)
                {
                    row.Tanka2Tanka = CommonUtility.EffectiveDigit(row.Tanka2Tanka, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }

                // 単価２のkg設定値(桁変更)
                if (row.Tanka2Kg != null)
                {
                    row.Tanka2Kg = CommonUtility.EffectiveDigit(row.Tanka2Kg, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                }
            }
        }

        /// <summary>
        /// 数量。単価のチェック処理CP3用を行う
        /// </summary>
        /// <param name="mode"></param>
        private void setTankaCp3(MODE mode)
        {
            // Only rows that have an amount but no usable unit price (null or 0) are processed.
            var packageDetailMeisates = this.cp3FileWork.Where(item => item.Kingaku != null && (item.Tanka == null || item.Tanka == 0));
            foreach (var item in packageDetailMeisates)
            {
                // Every selected row already has a non-null Kingaku and a Tanka of null or 0. So
                // this branch fires only when Tani is empty, Suryo is null or 0, and Kingaku is 0.
                if (string.IsNullOrEmpty(item.Tani)
                    && !((item.Suryo != null && item.Suryo != 0)
                    || (item.Tanka != null && item.Tanka != 0)
                    || (item.Kingaku != null && item.Kingaku != 0)))
                {
                    // In KAISO mode, a zero amount with both quantity and price null is cleared to
                    // null rather than zero-filled, so the row stays blank.
                    if (mode == MODE.KAISO)
                    {
                        if (item.Kingaku == 0 && item.Suryo == null && item.Tanka == null)
                        {
                            item.Kingaku = null;
                            continue;
                        }
                    }
                    // Any other all-empty row has its quantity, price and amount normalized to
                    // explicit zeros.
                    item.Suryo = 0;
                    item.Tanka = 0;
                    item.Kingaku = 0;
                    continue;
                }
                if (item.Kingaku != null)
                {
                    // A zero amount that comes with a unit or a quantity is left as it is.
                    if (item.Kingaku != 0)
                    {
                        // With no quantity, the amount becomes a single-unit price. For example,
                        // Kingaku 5000 and Suryo null give Suryo 1 and Tanka 5000.
                        if (item.Suryo == null || item.Suryo == 0)
                        {
                            item.Suryo = 1;
                            item.Tanka = item.Kingaku;
                            continue;
                        }
                        // Suryo is non-zero here, so the division is defined. For example, Kingaku
                        // 1000 and Suryo 4 give Tanka 250, rounded per the setting.
                        item.Tanka = CommonUtility.EffectiveDigit(item.Kingaku / item.Suryo, 0, (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                    }
                }
            }
        }
        /// <summary>
        /// 数量。単価のチェック処理再取記録表内谷外谷用を行う
        /// </summary>
        private void setTankaReuptake()
        {
            // && binds tighter than ||, so a row is selected when any one of its three pairs has
            // an amount (Kingaku, Tanka1Kg or Tanka2Kg) but a missing or zero price. All three
            // sections below then run on each selected row, including pairs that did not cause the
            // selection.
            var packageDetailMeisates = this.reuptakeExcelFileWork.Where(item =>
            item.Kingaku != null && (item.Tanka == null || item.Tanka == 0)
            || item.Tanka1Kg != null && (item.Tanka1Tanka == null || item.Tanka1Tanka == 0)
            || item.Tanka2Kg != null && (item.Tanka2Tanka == null || item.Tanka2Tanka == 0));
            
            foreach (var item in packageDetailMeisates)
            {
                #region 通常単位,単価,金額
                
                // There is no mode check here, unlike setTankaCp3. An all-empty regular group is
                // always zero-filled, which can also happen on a row chosen only through Tanka1 or
                // Tanka2.
                if (string.IsNullOrEmpty(item.Tani)
                    && !((item.Suryo != null && item.Suryo != 0) 
                    || (item.Tanka != null && item.Tanka != 0)
                    || (item.Kingaku != null && item.Kingaku != 0)))
                {
                    item.Suryo = 0;
                    item.Tanka = 0;
                    item.Kingaku = 0;
                }
                else if (item.Kingaku != null)
                {
                    // A row may have been selected through Tanka1 or Tanka2, so Tanka may already
                    // be non-zero. It is still recomputed here from a non-zero Kingaku.
                    if (item.Kingaku != 0)
                    {
                        if (item.Suryo == null || item.Suryo == 0)
                        {
                            // The amount becomes a single-unit price when there is no quantity.
                            item.Suryo = 1;
                            item.Tanka = item.Kingaku;
                        }
                        else
                        {
                            // For example, Kingaku 900 and Suryo 3 give Tanka 300, rounded per the
                            // setting.
                            item.Tanka = CommonUtility.EffectiveDigit(item.Kingaku / item.Suryo, 0,
                               (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                        }
                    }
                }
                #endregion
                
                #region 単価1
                
                // The Tanka1 pair mirrors the regular group: Tanka1Kg acts as the amount, Tanka1Su
                // as the quantity, and Tanka1TaniNm as the unit.
                if (string.IsNullOrEmpty(item.Tanka1TaniNm)
                    && !((item.Tanka1Su != null && item.Tanka1Su != 0)
                    || (item.Tanka1Tanka != null && item.Tanka1Tanka != 0)
                    || (item.Tanka1Kg != null && item.Tanka1Kg != 0)))
                {
                    item.Tanka1Su = 0;
                    item.Tanka1Tanka = 0;
                    item.Tanka1Kg = 0;
                }
                else if (item.Tanka1Kg != null)
                {
                    if (item.Tanka1Kg != 0)
                    {
                        if (item.Tanka1Su == null || item.Tanka1Su == 0)
                        {
                            // For example, Tanka1Kg 1200 with Tanka1Su null gives Tanka1Su 1 and
                            // Tanka1Tanka 1200.
                            item.Tanka1Su = 1;
                            item.Tanka1Tanka = item.Tanka1Kg;
                        }
                        else
                        {
                            // For example, Tanka1Kg 1200 and Tanka1Su 4 give Tanka1Tanka 300,
                            // rounded per the setting.
                            item.Tanka1Tanka = CommonUtility.EffectiveDigit(item.Tanka1Kg / item.Tanka1Su, 0,
                               (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                        }
                    }
                }
                #endregion

                #region 単価2
                
                // This is the last section, so the continue statements below only end the current
                // row early. The result is the same as the if/else form used for the earlier
                // groups.
                if (string.IsNullOrEmpty(item.Tanka2TaniNm)
                    && !((item.Tanka2Su != null && item.Tanka2Su != 0)
                    || (item.Tanka2Tanka != null && item.Tanka2Tanka != 0)
                    || (item.Tanka2Kg != null && item.Tanka2Kg != 0)))
                {
                    item.Tanka2Su = 0;
                    item.Tanka2Tanka = 0;
                    item.Tanka2Kg = 0;
                    continue;
                }
                if (item.Tanka2Kg != null)
                {
                    if (item.Tanka2Kg != 0)
                    {
                        if (item.Tanka2Su == null || item.Tanka2Su == 0)
                        {
                            // A zero or missing Tanka2Su becomes 1, and the price takes the whole
                            // Tanka2Kg value.
                            item.Tanka2Su = 1;
                            item.Tanka2Tanka = item.Tanka2Kg;
                            continue;
                        }
                        // Tanka2Su is non-zero at this point, so Tanka2Kg / Tanka2Su is defined
                        // before it is rounded per the setting.
                        item.Tanka2Tanka = CommonUtility.EffectiveDigit(item.Tanka2Kg / item.Tanka2Su, 0,
                           (CommonUtility.EFFECTIVE_TYPE)this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                    }
                }

                #endregion
            }
           
        }
    }
}
