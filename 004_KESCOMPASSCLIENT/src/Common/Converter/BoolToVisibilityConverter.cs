/*
 * Converts a bool to Visibility for WPF bindings, choosing Hidden rather than Collapsed for false
 * when asked, and converts back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// bool → Visibility 変換（パラメータ 1 の時は非表示を Hidden にする）
    /// </summary>
    internal class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            // A non-bool value, including null, gives Collapsed.
            if (value is bool)
            {
                if ((bool)value)
                {
                    visibility = Visibility.Visible;
                }
                else if (parameter is int && (int)parameter == 1)
                {
                    // Hidden requires the parameter to be a boxed int equal to 1. A string "1", as
                    // plain XAML text would supply, fails the check and yields Collapsed.
                    visibility = Visibility.Hidden;
                }
                else
                {
                    visibility = Visibility.Collapsed;
                }
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = false;
            if (value is Visibility)
            {
                Visibility visibility = (Visibility)value;
                // Only Visible maps back to true; a value that is not a Visibility gives false.
                result = visibility != Visibility.Collapsed && visibility != Visibility.Hidden;
            }
            return result;
        }
    }
}
