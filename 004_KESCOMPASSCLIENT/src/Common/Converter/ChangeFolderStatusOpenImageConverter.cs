/*
 * Maps an integer folder status code to an open-folder icon for a WPF binding, building a new
 * BitmapImage from the chosen path on each call. Its codes and fallback mirror the closed-folder
 * converter, with open icons in place of closed ones. ConvertBack writes nothing back.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// IntからImageSourceに変換します。フォルダが開いているときに使用します。
    /// </summary>
    [ValueConversion(typeof(int?), typeof(ImageSource))]
    public class ChangeFolderStatusOpenImageConverter : IValueConverter
    {
        /// <summary>
        /// 入力されたデータをImageSourceに変換し返します。
        /// </summary>
        /// <param name="value">入力値です</param>
        /// <param name="targetType">変換する型です</param>
        /// <param name="parameter">引数</param>
        /// <param name="culture">カルチャ情報です</param>
        /// <returns>変換処理を実施した表示するデータです</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-open.ico";
            // Only a boxed int enters the switch; null or a value of another type keeps the first
            // open-folder icon.
            if (value != null && value is int?)
            {
                // Code 10 gives the second folder icon and 20 the third; any other number, such as
                // 30 or -1, goes to default and shows the first.
                switch ((int)value)
                {
                    case 10:
                        uri = "/K-ESCOMPASS_CLIENT;component/Image/folder2_open.ico";
                        break;
                    case 20:
                        uri = "/K-ESCOMPASS_CLIENT;component/Image/folder3_open.ico";
                        break;
                    default:
                        uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-open.ico";
                        break;
                }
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
            // An icon cannot be turned back into a status code, so the source keeps its value.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
