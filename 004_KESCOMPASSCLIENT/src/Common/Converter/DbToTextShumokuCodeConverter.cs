/*
 * Maps a main item (shumoku) code between the stored value, where null means not set, and its
 * text, where empty means not set.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 主目コードをDBの値(未設定はnull)と表示テキスト(未設定は空)で変換
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class DbToTextShumokuCodeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Blank or whitespace-only input becomes null, and any other text is stored trimmed.
            // For example, " A1 " becomes "A1".
            string text = value?.ToString().Trim();
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
