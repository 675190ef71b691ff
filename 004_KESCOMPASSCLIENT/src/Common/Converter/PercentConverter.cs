using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 変倍率Converter
    /// </summary>
    [ValueConversion(typeof(decimal?), typeof(decimal?))]
    public class PercentConverter : IValueConverter
    {
        /// <summary>
        /// モデルからビューに伝達する 1より値が小さい場合は，下記の変換処理を行う．
        /// 　例：変倍率=0.9　→　出力用の変倍率=90(%)<para />
        /// </summary>
        /// <param name="value">モデルから帰っている値</param>
        /// <param name="targetType">多分decimal?</param>
        /// <param name="parameter">使用しないかもしれない</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>100×変倍率</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // The value must be a boxed decimal; another numeric type throws on unboxing.
            decimal input = (decimal)value;
            // Stored ratio to displayed percent: 0.9 shows as 90, 2 shows as 200.
            return input*100; 
        }

        /// <summary>
        /// ビューからモデルに伝達する<para />
        /// 例1：ベタ　→　変倍率=100
        /// 例2：画図　→　変倍率=200
        /// 例3：縮小　→　変倍率=90　→　出力用の変倍率=0.9<para />
        /// ※入力方法は百分率
        /// </summary>
        /// <param name="value">textboxの値</param>
        /// <param name="targetType">解: Decで返す</param>
        /// <param name="parameter">使用しないかもしれない</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>
        /// 例1：ベタ　→　変倍率=100
        /// 例2：画図　→　変倍率=200
        /// 例3：縮小　→　変倍率=90　→　出力用の変倍率=0.9<para />
        /// ※入力方法は百分率
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            decimal tsubo = 0;
            //tsuboにdecimal型の数がｵｰﾊﾞｰﾌﾛｰしてるかどうか
            //	tsuboにdecimal型の数がｵｰﾊﾞｰﾌﾛｰしてた場合false
            if (decimal.TryParse(value.ToString(), out tsubo))
            {
                // Entered percent back to ratio: 90 becomes 0.9.
                return (tsubo / 100);
            }
            return null;
        }
    }
}
