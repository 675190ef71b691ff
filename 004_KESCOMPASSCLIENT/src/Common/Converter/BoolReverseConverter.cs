/*
 * Links a bool value to two radio buttons. Each button's ConverterParameter says whether it shows
 * the value as it is or inverted, and the same rule is used in both directions.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// bool の反転。ConverterParameter が "False" のとき値を反転し、"True" のときそのまま返す。
    /// （2つのラジオボタンを1つの bool 項目に結ぶ）
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(bool?))]
    public class BoolReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return convert(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return convert(value, parameter);
        }

        private static object convert(object value, object parameter)
        {
            // Null or a non-bool value becomes false, which clears the bound value if converted
            // back.
            if (!(value is bool))
            {
                return false;
            }
            bool keep;
            // A missing or unreadable parameter inverts. For example, with parameter "True" the
            // value true stays true, and with "False" true becomes false.
            if (parameter == null || !bool.TryParse(parameter.ToString(), out keep))
            {
                keep = false;
            }
            return keep ? (bool)value : !(bool)value;
        }
    }
}
