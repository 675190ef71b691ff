/*
 * Turns a nullable bool from a binding source into a plain bool for a check box, using the
 * converter parameter as the fallback when the source is null. Values written back pass through
 * unchanged, so a null source gets a real bool once the box is edited.
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// nullを含むboolをチェックボックスのboolに変換
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(bool))]
    public class NullToBoolConverter : IValueConverter
    {
        /// <summary>
        /// 値がnullの場合はパラメータのbool（パラメータなしはfalse）、それ以外は値のboolを返す
        /// </summary>
        /// <param name="value">bool?</param>
        /// <param name="targetType">使用しない</param>
        /// <param name="parameter">値がnullの場合のbool</param>
        /// <param name="culture">システムのカルチャ情報</param>
        /// <returns>bool</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                bool nullValue;
                // The parameter is parsed as text, so "True" or "true" gives true; a missing or
                // unparsable parameter gives false.
                return parameter != null && bool.TryParse(parameter.ToString(), out nullValue) && nullValue;
            }
            // Convert.ToBoolean also accepts numbers, where any nonzero value is true.
            return System.Convert.ToBoolean(value);
        }

        /// <summary>
        /// チェックボックスのboolをそのまま返す
        /// </summary>
        /// <param name="value">bool</param>
        /// <param name="targetType">使用しない</param>
        /// <param name="parameter">使用しない</param>
        /// <param name="culture">システムのカルチャ情報</param>
        /// <returns>bool</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
