/*
 * Turns an enum value into its underlying number so a step can be shown by its number.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 列挙値をその数値（ステップ番号）にする．
    /// </summary>
    public class EnumToNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // A null value shows as 0.
                return 0;
            }
            // The invariant culture keeps the result the same for every culture. For example, a
            // member whose value is 3 gives 3.
            return System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
