using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// モデルの値を３D表示用の完全透明の値から通常の値に変換す
    /// </summary>
    [ValueConversion(typeof(double?), typeof(double?))]
    public class TomeidoConverter : IValueConverter
    {
        /// <summary>
        /// モデルからビューに伝達する
        /// </summary>
        /// <param name="value">モデルから帰っている値</param>
        /// <param name="targetType">多分decimal?</param>
        /// <param name="parameter">使用しないかもしれない</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>100×表示値</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a boxed double; null or another type throws.
            double doubleValue = (double)value;
            // Stored transparency to displayed opacity percent: 0.25 shows as 75.
            return (1 - doubleValue) * 100;
        }

        /// <summary>
        /// ビューからモデルに伝達する
        /// </summary>
        /// <param name="value">textboxの値</param>
        /// <param name="targetType">多分double型</param>
        /// <param name="parameter">使用しないかもしれない</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>モデル用の透明度の値</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double doubleValue = (double)value;
            // Inverse of Convert: 75 entered stores 0.25. The value must already be a boxed
            // double.
            return (100 - doubleValue) / 100;
        }
    }
}
