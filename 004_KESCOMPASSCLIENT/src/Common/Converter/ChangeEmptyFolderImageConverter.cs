/*
 * Picks a folder icon for a tree node from three bound values: value[0], the node object in
 * value[1] and its expanded state in value[2]. For UdtReadBeshiOyaTreeRet nodes the choice depends
 * on UCHIWAKE_SHUBETSU_KBN, on whether MEISAI_NO or KARI_MEISAI_NO has a value, on STATUS_KBN and
 * on whether value[0] is null. UdtKamokubetsuMeisaiTreeRet nodes only switch between open and
 * closed. The icon is loaded as a BitmapImage through a pack URI into the Image folder of the
 * K-ESCOMPASS_CLIENT assembly.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// ツリーノードの状態と開閉に応じたフォルダアイコンを返す
    /// </summary>
    [ValueConversion(typeof(int?), typeof(ImageSource))]
    internal class ChangeEmptyFolderImageConverter : IMultiValueConverter
    {
        private const string IMAGE_PATH = "/K-ESCOMPASS_CLIENT;component/Image/";

        /// <summary>
        /// At least three values must be bound, since value[1] and value[2] are read with no length
        /// check.
        /// </summary>
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            string imageName;
            if (value[1] != null && value[1] is UdtReadBeshiOyaTreeRet && value[2] != null && value[2] is bool)
            {
                UdtReadBeshiOyaTreeRet tree = (UdtReadBeshiOyaTreeRet)value[1];
                bool isExpanded = (bool)value[2];
                // isKbn3Only needs both a null value[0] and kind 3; a null STATUS_KBN counts as 0.
                bool isKbn3Only = value[0] == null && tree.UCHIWAKE_SHUBETSU_KBN == 3;
                bool noMeisai = !tree.MEISAI_NO.HasValue && !tree.KARI_MEISAI_NO.HasValue;
                int statusKbn = tree.STATUS_KBN.GetValueOrDefault(0);

                if (isExpanded)
                {
                    // Example: an expanded node of kind 0 with no detail number and a null status
                    // gives folder4-open, while the same node with status 1 gives folder1-open,
                    // because the open branch never uses shita-mei.
                    if (!isKbn3Only && noMeisai)
                    {
                        imageName = "folder1-open.ico";
                        if (tree.UCHIWAKE_SHUBETSU_KBN == 0 && statusKbn == 0)
                        {
                            imageName = "folder4-open.ico";
                        }
                    }
                    else if (noMeisai)
                    {
                        imageName = "folder4-open.ico";
                    }
                    else if (statusKbn == 0)
                    {
                        imageName = "oya-meisai-folder-kara-open.ico";
                    }
                    else
                    {
                        imageName = "oya-meisai-shita-mei-open.ico";
                    }
                }
                else
                {
                    // Example: a collapsed node of kind 0 with no detail number and status 2 gives
                    // shita-mei.ico. A negative status keeps folder1-close, and kind 3 with a null
                    // value[0] falls through to folder4-close.
                    if (!isKbn3Only && noMeisai)
                    {
                        imageName = "folder1-close.ico";
                        if (tree.UCHIWAKE_SHUBETSU_KBN == 0)
                        {
                            if (statusKbn == 0)
                            {
                                imageName = "folder4-close.ico";
                            }
                            else if (statusKbn > 0)
                            {
                                imageName = "shita-mei.ico";
                            }
                        }
                    }
                    else if (noMeisai)
                    {
                        imageName = "folder4-close.ico";
                    }
                    else if (statusKbn == 0)
                    {
                        imageName = "oya-meisai-folder-kara-close.ico";
                    }
                    else
                    {
                        imageName = "oya-meisai-shita-mei-close.ico";
                    }
                }
            }
            else if (value[1] != null && value[1] is UdtKamokubetsuMeisaiTreeRet && value[2] != null && value[2] is bool)
            {
                imageName = (bool)value[2] ? "folder1-open.ico" : "folder1-close.ico";
            }
            else
            {
                // Any other node type, or an expanded flag that is not a bool, falls back to
                // folder4-close.
                imageName = "folder4-close.ico";
            }

            return new BitmapImage(new Uri(IMAGE_PATH + imageName, UriKind.RelativeOrAbsolute));
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return new object[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
        }
    }
}
