/*
 * Formats a list of WsVeZumenNo records as one comma-separated string of their ZUMENNO values for
 * display; ConvertBack does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// vw_セット図面リストＨ図面検索画面用
    /// </summary>
    [ValueConversion(typeof(int), typeof(string))]
    public class VeZumenNoConvberter : IValueConverter
    {
        /// <summary>
        /// Modelで受取った図面一覧からカンマ区切りに整形する
        /// </summary>
        /// <param name="value">図面一覧データ</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>カンマ区切り図面</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // The as-cast yields null for anything that is not an IList<WsVeZumenNo>, and such
            // input returns null at the end.
            IList<WsVeZumenNo> zumenList = value as IList<WsVeZumenNo>;
            if (zumenList != null)
            {
                StringBuilder sb = new StringBuilder();
                if (zumenList.Any())
                {
                    // 最初のデータフラグ
                    bool isFirst = true;
                    // The flag puts a comma before every item except the first, so items "A1",
                    // "B2" and "C3" give "A1,B2,C3" with no leading or trailing comma.
                    foreach (var item in zumenList)
                    {
                        // 最初のデータ時はカンマ区切りを行わない
                        if (!isFirst)
                        {
                            sb.Append(",");
                        }
                        else
                        {
                            isFirst = false;
                        }
                        // Append writes nothing for a null ZUMENNO, so such an item leaves two
                        // commas side by side.
                        sb.Append(item.ZUMENNO);
                    }
                }
                // An empty list returns an empty string, not null.
                return sb.ToString();
            }

            return null;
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
            // The joined text cannot be split back into records, so the source is left alone.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
