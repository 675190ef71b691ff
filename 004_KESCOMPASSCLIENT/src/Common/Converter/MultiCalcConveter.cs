/*
 * Folds a multi-binding's values into one number, chosen by a string parameter: sum, running
 * subtraction, product or running division, left to right. Each element must be a boxed decimal or
 * null for the casts to succeed. The result is returned as text, and ConvertBack splits text on
 * spaces.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 和、差、積、商（1つめから順番に計算）※小数、整数以外のEXCEPTIONは計算しない
    /// </summary>
    public class MultiCalcConveter : IMultiValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="values">計算するデータ</param>
        /// <param name="targetType">targrtType</param>
        /// <param name="parameter">パラメータ(演算子)</param>
        /// <param name="culture">culture</param>
        /// <returns>計算結果</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal? previousNum = default(decimal?);

            // The parameter must be a string or null; null and any unknown name reach the default
            // case and give "0".
            switch ((string)parameter)
            {
                case "Sum":
                    previousNum = (decimal?)decimal.Zero;
                    for (int i = 0; i < values.Count(); i++)
                    {
                        // A null element makes the running sum null, and it stays null for the
                        // rest of the loop; for 1.5 and 2 the result is "3.5".
                        previousNum = previousNum + (decimal?)values[i];
                    }
                    break;
                case "Reminder":
                    previousNum = (decimal?)decimal.Zero;
                    for (int i = 0; i < values.Count(); i++)
                    {
                        // The first value starts the result and each later value is subtracted from it:
                        // for 10 and 3 the result is 10 - 3 = 7.
                        previousNum = i == 0 ? (decimal?)values[i] : previousNum - (decimal?)values[i];
                    }
                    break;
                case "Product":
                    // Starting at one lets the first element pass through unchanged: 2, 3 and 4
                    // give "24".
                    previousNum = (decimal?)decimal.One;
                    for (int i = 0; i < values.Count(); i++)
                    {
                        previousNum = previousNum * (decimal?)values[i];
                    }
                    break;
                case "Quotient":
                    previousNum = (decimal?)decimal.One;
                    for (int i = 0; i < values.Count(); i++)
                    {
                        // Any zero or null element stops the loop at once, wherever it sits.
                        if ((decimal?)values[i] == (decimal?)decimal.Zero || (decimal?)values[i] == null)
                        {
                            previousNum = (decimal?)decimal.Zero;
                            // This early return hands back the boxed decimal zero, not the text
                            // form returned at the end.
                            return previousNum;
                        }
                        else
                        {
                            // The first element starts the result and each later element divides it:
                            // for 2 and 8 the result is 2 / 8 = 0.25.
                            previousNum = i == 0 ? (decimal?)values[i] : previousNum / (decimal?)values[i];
                        }
                    }
                    break;
                default:
                    previousNum = (decimal?)decimal.Zero;
                    break;
            }

            // A null result formats as an empty string; an empty values array gives "0" for Sum
            // and Reminder and "1" for Product and Quotient.
            return previousNum.ToString();
        }

        /// <summary>
        /// ConvertBack　（指定したパラメーターで分割する）
        /// </summary>
        /// <param name="value">パラメータで分割する</param>
        /// <param name="targetTypes">箇所登録データ</param>
        /// <param name="parameter">パラメータ</param>
        /// <param name="culture">culture</param>
        /// <returns>分割された値</returns>
        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The value must be a string for this cast; "10 20" becomes the two strings "10" and
            // "20".
            string[] weightStr = ((string)value).Split(' ');
            return weightStr;
        }
    }
}
