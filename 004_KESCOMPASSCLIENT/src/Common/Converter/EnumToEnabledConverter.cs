/*
 * Compares a step value with the currently selected step and passes that step through only when
 * they match, so bindings can react to the active step.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// ステップの列挙値と選択中のステップから、そのステップの状態を返す．同じなら選択中のステップ、違えば null．
    /// </summary>
    public class EnumToEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than two inputs or a null first value give null, the same as no match.
            if (values == null || values.Length < 2 || values[0] == null)
            {
                return null;
            }
            return Equals(values[0], values[1]) ? values[1] : null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The link is one-way, and nothing is converted back.
            return null;
        }
    }
}
