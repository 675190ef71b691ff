/*
 * Multi-binding converter that subtracts every later bound value from the first and formats the
 * difference using ConverterParameter as the format string.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    public class SubtractionConveter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal? result = (decimal?)values[0];

            if (!result.HasValue)
            {
                // A null first value yields null instead of a formatted zero.
                return null;
            }

            var value = new decimal(0);

            for (var i = 1; i < values.Count(); i++)
            {
                // Null later values count as zero, so {100, null, 30} gives 70.
                value = values[i] == null ? new decimal(0) : (decimal)values[i];

                result = result - value;
            }

            return result.Value.ToString((string)parameter);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack splits the text on spaces.
            var result = ((string)value).Split(' ');
            return result;
        }
    }
}
