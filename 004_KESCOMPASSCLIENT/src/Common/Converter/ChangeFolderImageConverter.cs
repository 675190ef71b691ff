/*
 * Picks a folder icon for a WPF binding: a boxed bool true yields the open folder image and every
 * other input yields the closed one. Convert builds a new BitmapImage from a component-relative
 * path on each call, and ConvertBack never writes back to the source.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// IntからImageSourceに変換します。
    /// </summary>
    [ValueConversion(typeof(int?), typeof(ImageSource))]
    public class ChangeFolderImageConverter : IValueConverter
    {
        /// <summary>
        /// IntからImageSourceに変換します。フォルダが開いているかどうかで表示がきり変わります。
        /// </summary>
        /// <param name="value">入力値です</param>
        /// <param name="targetType">変換する型です</param>
        /// <param name="parameter">引数</param>
        /// <param name="culture">カルチャ情報です</param>
        /// <returns>変換処理を実施した表示するデータです</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-close.ico";
            // The is-bool test guards the unboxing cast, so null, false or any int, including the
            // int? named in the attribute, keeps the closed icon.
            if (value != null && value is bool && (bool)value)
            {
                uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-open.ico";
            }
            ImageSource imageSrc = new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));

            return imageSrc;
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
            // Binding.DoNothing leaves the source value unchanged.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
