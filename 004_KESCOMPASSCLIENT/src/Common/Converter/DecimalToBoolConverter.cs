/*
 * Binds one option of a number field to a checkbox or radio button that is on when the number
 * equals the ConverterParameter.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 小数とboolを変換(値がパラメータと等しい時true)
    /// </summary>
    [ValueConversion(typeof(decimal?), typeof(bool))]
    public class DecimalToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both sides are converted to decimal in the current culture. For example, value 2.0
            // with parameter "2" gives true, and null gives false.
            return value != null && System.Convert.ToDecimal(value) == System.Convert.ToDecimal(parameter);
        }

        /// <summary>
        /// trueはパラメータ、falseは0にして返す
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unchecking stores 0, not null, so the field keeps a value once it has been touched.
            return value is bool check && check ? System.Convert.ToDecimal(parameter) : 0m;
        }
    }
}
