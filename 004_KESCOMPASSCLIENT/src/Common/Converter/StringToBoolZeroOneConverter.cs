/*
 * Maps a "1"/"0" text flag to a check state and back. Convert returns the optional bool parameter
 * for any value that is not "1", and ConvertBack turns a bool into "1" or "0".
 */
using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 文字列と論理型変換クラス
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(Nullable))]
    public class StringToBoolZeroOneConverter : IValueConverter
    {
        /// <summary>
        /// UIにバインド
        /// </summary>
        /// <param name="value">表示値</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">比較の文字列</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>UIのIsCheckedパラメータ</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isCheck = false;

            if (parameter != null)
            {
                // The parameter must be text that bool.Parse accepts, such as "True" or "false",
                // or this throws.
                isCheck = bool.Parse(parameter.ToString());
            }

            if ((value == null))
            {
                return isCheck;
            }

            string binddata = value.ToString();

            // Only the exact text "1" checks the box; "0", " 1" or "yes" give the parameter's
            // default.
            if (binddata != "1")
            {
                return isCheck;
            }
            else
            {
                isCheck = true;
            }

            return isCheck;
        }

        /// <summary>
        /// UIのDataBindingを解除
        /// </summary>
        /// <param name="value">IValueで処理した値</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">文字列</param>
        /// <param name="culture">カルチャ</param>
        /// <returns>IValueで処理した値</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                // With a null value the result is "0" if there is no parameter, otherwise the
                // parameter parsed as a bool rather than as text.
                if (parameter == null)
                {
                    return "0";
                }
                else
                {
                    return bool.Parse(parameter.ToString());
                }
            }
            else
            {
                bool bindData = false;

                // A failed parse leaves bindData false, so unreadable input becomes "0".
                bool.TryParse(value.ToString(), out bindData);

                if (!bindData)
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }
        }
    }
}
