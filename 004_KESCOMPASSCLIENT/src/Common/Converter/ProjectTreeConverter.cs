/*
 * Chooses a project tree icon from a nullable flag: true shows the second closed-folder image, and
 * false, null or a non-bool value shows the first. ConvertBack leaves the source unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// ProjectTree内のアイコン変更Convert
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(ImageSource))]
    public class ProjectTreeConverter : IValueConverter
    {
        /// <summary>
        /// ProjectTree内のアイコン変更Convert
        /// </summary>
        /// <param name="value">データの状態</param>
        /// <param name="targetType">受取りの型</param>
        /// <param name="parameter">パラメーター</param>
        /// <param name="culture">culture</param>
        /// <returns>アイコン</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The empty start value is always replaced by one of the branches below.
            string uri = string.Empty;
            // The as-cast gives null for anything that is not a bool, so such values fall to the
            // first-folder icon instead of throwing.
            var dataType = value as bool?;
            if (dataType.HasValue
                && dataType.Equals(true))
            {
                uri = "/K-ESCOMPASS_CLIENT;component/Image/folder2_close.ico";
            }
            else
            {
                uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-close.ico";
            }

            // A fresh BitmapImage is built on every call from the component-relative path.
            ImageSource imageSrc = new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
            return imageSrc;
        }

        /// <summary>
        /// Converter逆処理
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>設定されたパラメーター</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
