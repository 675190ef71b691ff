using System;
using System.Globalization;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 0/1 の整数値 ⇔ bool 変換
    /// </summary>
    [ValueConversion(typeof(int?), typeof(bool?))]
    public class IntToBoolZeroOneConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // Null counts as matching only when there is no parameter.
                return parameter == null;
            }

            int number;
            if (!int.TryParse(value.ToString(), out number))
            {
                return false;
            }
            if (parameter == null)
            {
                return false;
            }
            // Returns true when the value equals the parameter; the parameter may be an int or a string.
            int expected;
            return int.TryParse(parameter.ToString(), out expected) && expected == number;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isChecked;
            // Non-bool input returns 1, and null input throws on ToString.
            if (!bool.TryParse(value.ToString(), out isChecked))
            {
                return 1;
            }
            if (parameter == null)
            {
                return null;
            }
            int expected;
            if (!int.TryParse(parameter.ToString(), out expected))
            {
                return isChecked ? 0 : 1;
            }
            // true maps to the parameter and false to the other of 0 and 1.
            return isChecked ? expected : 1 - expected;
        }
    }
}
