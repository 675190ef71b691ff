/*
 * Makes stored LF line breaks show as CRLF in text boxes, and turns edited text back to LF when it
 * is stored.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 改行(LF)を表示用にCRLFへ、入力をLFへ戻す
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ChangeLFtoCRLFConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Existing CRLF pairs are made LF first so they are not doubled. For example, "a\r\nb"
            // stays "a\r\nb". Non-string values pass through unchanged.
            return (value as string)?.Replace("\r\n", "\n").Replace("\n", "\r\n") ?? value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (value as string)?.Replace("\r\n", "\n") ?? value;
        }
    }
}
