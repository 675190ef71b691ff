/*
 * Turns a numeric value into a SolidColorBrush for a WPF binding, passing the number to
 * CommonUtility.Int2Color for the actual color; ConvertBack is a no-op.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// IntからBrushに変換します。
    /// </summary>
    [ValueConversion(typeof(int?), typeof(SolidColorBrush))]
    public class IntToBrushConverter : IValueConverter
    {
        /// <summary>
        /// IntからBrushに変換します。
        /// </summary>
        /// <param name="value">入力値です</param>
        /// <param name="targetType">変換する型です</param>
        /// <param name="parameter">引数</param>
        /// <param name="culture">カルチャ情報です</param>
        /// <returns>変換処理を実施した表示するデータです</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                int tempVal;
                // The value is read through its text, so a boxed int or the string "12" both
                // parse, while "3.5" does not.
                if (!int.TryParse(value.ToString(), out tempVal))
                {
                    // Unparsable input gives a new brush with no color set instead of an error.
                    return new SolidColorBrush();
                }

                return new SolidColorBrush(CommonUtility.Int2Color(tempVal));
            }

            // Null input gets the same colorless brush.
            return new SolidColorBrush();
        }

        /// <summary>
        /// Convert の逆の処理を実施します
        /// </summary>
        /// <param name="value">入力値です</param>
        /// <param name="targetType">変換する型です</param>
        /// <param name="parameter">引数</param>
        /// <param name="culture">カルチャ情報です</param>
        /// <returns>変換処理を実施したデータです</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Brushes are never turned back into numbers.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
