/*
 * Binds an enum-valued property to boolean controls: each binding names one
 * TANKA_SAIYO_COMMENT_SETTEI member in its parameter and reads true when the property holds that
 * member.
 */
namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Controls;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_CLIENT.Common;

    internal class TANKA_SAIYO_COMMENT_SETTEI_ToBoolean: IValueConverter
    {
        private TANKA_SAIYO_COMMENT_SETTEI ConvertFromConverterParameter(Object parameter)
        {
            string strParameter = parameter as string;
            // Enum.Parse matches the member name case-sensitively and throws when the text is null
            // or names no member.
            return (TANKA_SAIYO_COMMENT_SETTEI)Enum.Parse(typeof(TANKA_SAIYO_COMMENT_SETTEI), strParameter);
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TANKA_SAIYO_COMMENT_SETTEI commentBealigCheckType = ConvertFromConverterParameter(parameter);
            // Equals is true only when the value is the same boxed enum member.
            return commentBealigCheckType.Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A false result returns UnsetValue, so clearing this control writes nothing; any
            // other value stores the parameter's member.
            if ((value is bool) && !(bool)value)
            {
                return DependencyProperty.UnsetValue;
            }

            return ConvertFromConverterParameter(parameter);
        }
    }
}
