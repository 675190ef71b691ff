/*
 * Turns an enum value into a display label by looking for a Display resource of the same name, and
 * falls back to the name itself.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// 列挙値（画面ID など）を表示名にする．Display リソースに同じ名前の文字列があればそれを、なければ名前を返す．
    /// </summary>
    public class EnumLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            string name = value.ToString();
            // The lookup uses the binding's culture. For example, a member with no matching
            // resource shows its own name.
            return Resource.Display.ResourceManager.GetString(name, culture) ?? name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The label is one-way only. Edits never write back to the source.
            return Binding.DoNothing;
        }
    }
}
