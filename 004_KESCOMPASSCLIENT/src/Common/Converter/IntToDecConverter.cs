/*
 * Bridges an integer model property and a decimal-typed view property in both directions. Both
 * methods read an optional bool parameter that decides how missing input is represented: null when
 * the parameter is true or absent, zero when it is false.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// intからdecimalに変換するコンバーター
    /// </summary>
    [ValueConversion(typeof(int?), typeof(decimal?))]     
    public class IntToDecConverter : IValueConverter
    {
        /// <summary>
        /// モデルからビューに伝達する
        /// </summary>
        /// <param name="value">モデルから帰っている値</param>
        /// <param name="targetType">多分decimal?</param>
        /// <param name="parameter">nullが来たときにdecimal?にするかint?にするか</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>decimal（実質int）の値</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isNullable = true;
            // Any parameter that is not a boxed bool, including null or the string "false", leaves
            // isNullable at true.
            if (parameter is bool)
            {
                isNullable = (bool)parameter;
            }

            if (value != null)
            {
                // Parses the value's text, so the int 42 becomes 42m; a value whose text is not a
                // number makes decimal.Parse throw.
                return decimal.Parse(value.ToString());
            }
            else
            {
                if (isNullable)
                {
                    return null;
                }
                else
                {
                    // This zero is a boxed int, not a decimal.
                    return 0;
                }
            }
        }

        /// <summary>
        /// ビューからモデルに伝達する
        /// </summary>
        /// <param name="value">textboxの値</param>
        /// <param name="targetType">多分int型</param>
        /// <param name="parameter">nullが来たときにdecimal?にするかint?にするか</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>decimalをint型に変換した値</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isNullable = true;
            if (parameter is bool)
            {
                isNullable = (bool)parameter;
            }

            if (value != null)
            {
                int tempValue = 0;

                // int.TryParse rejects text with a decimal point, so "12.5" or "abc" fall to the
                // null-or-zero branch below, while "007" gives 7.
                if (int.TryParse(value.ToString(), out tempValue))
                {
                    return tempValue;
                }
                else
                {
                    if (isNullable)
                    {
                        return null;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            else
            {
                // A null from the view follows the same null-or-zero rule as unparsable text.
                if (isNullable)
                {
                    return null;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
