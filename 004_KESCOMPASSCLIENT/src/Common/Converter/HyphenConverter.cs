/*
 * Shows a hyphen in place of an empty cell value, and turns that hyphen back into DBNull when the
 * binding writes the edit to the source.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 値のないセルをハイフンで表示する（シミュレーション画面の対象外の率・単価）
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class HyphenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null || value == DBNull.Value ? "-" : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the exact string "-" maps to DBNull; a non-string value makes the as-cast null,
            // so it passes through unchanged.
            return value as string == "-" ? DBNull.Value : value;
        }
    }
}
