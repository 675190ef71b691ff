/*
 * Converts between integer database values counted in thousandths and millimetre text with three
 * decimals, scaling by 1000 each way. ConvertBack parses the text as a decimal, multiplies it back
 * up and returns an int, or null when the text is empty, unparsable or outside the int range.
 */
using System;
using System.Windows.Data;

using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// Decimal変換
    /// </summary>
    [ValueConversion(typeof(int?), typeof(string))]
    public class MilliMeterConverter : IValueConverter
    {
        /// <summary>
        /// 単位を含む変換
        /// </summary>
        /// <param name="value">データベース値
        /// 1(n1)　→　0.001
        /// int　　→　decimal（#,##0.000）
        ///       </param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>mmの少数点値に変換
        /// 1(n1)　→　0.001
        /// int　　→　decimal（#,##0.000）
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            
            // The unboxing cast needs a boxed int, and dividing by a decimal keeps the fraction,
            // so 1234567 becomes "1,234.567" and 1 becomes "0.001".
            return ((decimal)((int)value / (decimal)1000)).ToString("###,##0.##0");
        }

        /// <summary>
        /// 単位を含む変換
        /// </summary>
        /// <param name="value">waku1
        /// 0.001(mm) → 1
        /// decimal   → int
        /// </param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>データベースのIntに変換
        /// 0.001(mm) → 1
        /// decimal   → int
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }

            decimal inputVal;
            // Text that is not a decimal number, such as "1.2.3", yields null rather than an
            // error.
            if (!decimal.TryParse(value.ToString(), out inputVal))
            {
                return null;
            }

            decimal calcedVal = inputVal * (decimal)1000;

            // decimalが小さい値だとstringを経由したParse処理が失敗してしまうので、
            // 一度decimalで文字列に変換し、そこで発生した端数をviewで表示しないようにする。
            int tempVal;
            // Text that is not a plain integer, or one too large for an int, fails this parse and
            // goes on to the range check below.
            if (!int.TryParse(calcedVal.ToString("G0"), out tempVal))
            {
                //Stringに変換できない場合があるのは、大かった値を入れている
                //InputTypeは小数桁なしの為、四捨五入にして再確認
                if (calcedVal > int.MaxValue || calcedVal < int.MinValue)
                {
                    // For example 3000000 mm scales to 3000000000, above int.MaxValue, so null is
                    // returned.
                    return null;
                }
                else
                {
                    // Within range, the value goes through CommonUtility.EffectiveDigit with zero
                    // digits before its text is parsed as an int.
                    calcedVal = CommonUtility.EffectiveDigit(calcedVal, 0, 0).Value;
                    return int.Parse(calcedVal.ToString());
                }
            }
            return tempVal;
        }
    }
}
