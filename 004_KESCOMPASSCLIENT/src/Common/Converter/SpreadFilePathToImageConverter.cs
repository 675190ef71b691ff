/*
 * Supplies thumbnail images to a GrapeCity SpreadGrid cell through IImageSourceConverter, loading
 * the picture at the relative path given as the cell value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// ファイル画像（サムネイル）判断と判断して、作成フものがない場合、デフォルト画像を作成処理
    /// </summary>
    public class SpreadFilePathToImageConverter : IImageSourceConverter
    {
        /// <summary>
        /// 和＿ファイルのパス取得
        /// </summary>
        /// <param name="value">和＿ファイルのパス</param>
        /// <returns>取得の結果</returns>
        public ImageSource GetImageSource(object value)
        {
            if (value != null)
            {
                Uri resourRelUri = null;
                // Only text that forms a relative URI is accepted; text that parses as an absolute
                // URI gives no image.
                if(!Uri.TryCreate(value.ToString(), UriKind.Relative, out resourRelUri))
                {
                    return null;
                }

                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.UriSource = resourRelUri;
                // Setting both decode sizes makes the bitmap decode at 24 by 24 pixels, and they
                // take effect because they are set between BeginInit and EndInit.
                image.DecodePixelWidth = 24;
                image.DecodePixelHeight = 24;
                image.EndInit();
                return image;
            }
            return null;
        }
    }
}
