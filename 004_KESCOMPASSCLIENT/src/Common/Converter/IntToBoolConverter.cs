using System;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// Intとboolに変換
    /// </summary>
    [ValueConversion(typeof(int?), typeof(bool?))]
    public class IntToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Ref indexの対象boolを選択する
        /// </summary>
        /// <param name="value">Ref index</param>
        /// <param name="targetType">使用しないかもしれない</param>
        /// <param name="parameter">hope index</param>
        /// <param name="culture">システムのカルチャ情報</param>
        /// <returns>bool</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With no value, the button with no parameter is the one checked, so null maps to the
            // "none" choice.
            if (value == null)
            {
                if (parameter == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                int hopeIndex = 0;

                // A value whose text is not an integer leaves every choice unchecked.
                if (!int.TryParse(value.ToString(), out hopeIndex))
                {
                    return false;
                }

                if (parameter == null)
                {
                    return false;
                }
                else
                {
                    // The parameter must parse as an integer; a non-numeric parameter throws here
                    // instead of returning false.
                    if (int.Parse(parameter.ToString()) != hopeIndex)
                    {
                        return false;
                    }
                }

                return true;
            }

        }

        /// <summary>
        /// bool型をint?にして返す
        /// </summary>
        /// <param name="value">mdoel bindしているbool属性</param>
        /// <param name="targetType">使用しないのかも</param>
        /// <param name="parameter">使用しないかもしれない</param>
        /// <param name="culture">システムのカルチャ情報</param>
        /// <returns>int hopeIndex</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be text that bool.Parse accepts; null or other text throws.
            if (bool.Parse(value.ToString()))
            {
                if (parameter == null)
                {
                    // The button with no parameter is the "none" choice, so checking it clears the
                    // source.
                    return null;
                }
                return int.Parse(parameter.ToString());
            }
            // Unchecking writes nothing back, so the newly checked button's value stays.
            return Binding.DoNothing;
        }
    }
}
