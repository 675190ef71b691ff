/*
 * Displays a code left-padded with zeros to the width given as the converter parameter, and hands
 * an edited value back unchanged.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// コードをパラメータの桁数まで左0埋めして表示
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class PadLeftConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing value or parameter returns the value as is; otherwise the parameter must
            // convert to an int, e.g. "5" turns 42 into "00042", and a longer value is not cut.
            return value == null || parameter == null ? value : value.ToString().PadLeft(System.Convert.ToInt32(parameter), '0');
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
