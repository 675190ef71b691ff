/*
 * Picks an icon for a three-state flag. With no usable parameter, null, true and false each map to
 * their own icon; a parameter of 0 or 1 replaces that choice with an arrow icon for null and
 * false, and with no image for true. The path is wrapped in a new BitmapImage, or becomes null
 * when empty.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// stringからImageSourceに変換します。
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(ImageSource))]
    public class StringToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// stringからImageSourceに変換します。
        /// </summary>
        /// <param name="value">入力値です</param>
        /// <param name="targetType">変換する型です</param>
        /// <param name="parameter">引数 (0:基本設定データ用UI、1:プロジェクトツリー用)</param>
        /// <param name="culture">カルチャ情報です</param>
        /// <returns>変換処理を実施した表示するデータです</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string uri = null;
            // The direct cast accepts only a boxed bool or null; any other type throws here.
            var inputVal = (bool?)value;

            if (!inputVal.HasValue)
            {
                // 図
                uri = "/K-ESCOMPASS_CLIENT;component/Image/buken.ico";
            }
            else if (inputVal.HasValue && inputVal.Equals(true))
            {
                // 立面図
                uri = "/K-ESCOMPASS_CLIENT;component/Image/folder2_close.ico";
            }
            else
            {
                // 平面図
                uri = "/K-ESCOMPASS_CLIENT;component/Image/folder1-close.ico";
            }

            //Converterのパラメーター仕様　(0:基本設定データ用UI、1:プロジェクトツリー用)
            if (parameter != null && int.Parse(parameter.ToString()) == 0)
            {        
                // For parameter 0, null and false both get arrow.ico, while true gets the empty
                // path that ends as a null image.
                if (!inputVal.HasValue)
                {
                    uri = "/K-ESCOMPASS_CLIENT;component/Image/arrow.ico";
                }
                else if (inputVal.HasValue && inputVal.Equals(true))
                {
                    // For true the path becomes empty, and no image is shown.
                    uri = "";
                }
                else
                {
                    uri = "/K-ESCOMPASS_CLIENT;component/Image/arrow.ico";
                }
            }
            else if (parameter != null && int.Parse(parameter.ToString()) == 1)
            {
                // Parameter 1 behaves the same way with arrow-down.ico; any other number keeps the
                // base icons chosen above, and non-numeric text makes int.Parse throw.
                if (!inputVal.HasValue)
                {
                    uri = "/K-ESCOMPASS_CLIENT;component/Image/arrow-down.ico";
                }
                else if (inputVal.HasValue && inputVal.Equals(true))
                {
                    // Empty path again, turned into a null image below.
                    uri = "";
                }
                else
                {
                    uri = "/K-ESCOMPASS_CLIENT;component/Image/arrow-down.ico";
                }
            }

            // An empty path yields null, so the bound image shows nothing.
            ImageSource imageSrc = string.IsNullOrEmpty(uri) ? null : new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
            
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
            // The icon cannot be mapped back to a flag, so the source stays as it is.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
