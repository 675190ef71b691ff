/*
 * Chooses an icon path string for a type name by looking the name up in the UdtHanyoNameRet array
 * passed as the binding parameter and testing that entry's HANYO_MEISHO_KBN.
 */
using System;
using System.Linq;
using System.Windows.Data;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// IntToUchiShubetsuUriConverter
    /// </summary>
    public class IntToUchiShubetsuUriConverter : IValueConverter
    {
        /// <summary>
        /// ========== <para>
        /// Convert
        /// </para>
        /// ==========
        /// </summary>
        /// <param name="value">和シリーズ種別(文字列)</param>
        /// <param name="parameter">和シリーズ種別一覧(UdtHanyoNameRet[])</param>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return value;
            }
            
            string result = null;
            UdtHanyoNameRet[] src = parameter as UdtHanyoNameRet[];
            string uchiwakeShubetsu = value as string;
            // First returns the first entry whose HANYO_NM equals the value and throws if none
            // does, so the parameter must hold an entry for every name the binding can show.
            int? hanyoMeishoKbn = src.First(x => x.HANYO_NM == uchiwakeShubetsu).HANYO_MEISHO_KBN;

            // Only a code of 0 gives the shita-mei icon; any other code, or null, gives
            // shita-uchi.
            if (hanyoMeishoKbn == 0)
            {
                result = @"\Image\shita-mei.ico";
            }
            else
            {
                result = @"\Image\shita-uchi.ico";
            }

            return result;
        }

        /// <summary>
        /// ConvertBack 実装されていません。
        /// </summary>
        /// <returns>常にバインドは実行されません</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
