/*
 * Shows whole millimetres as decimal metres and turns edited metre text back into millimetres,
 * passing null through in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Common.Converter
{
    /// <summary>
    /// ミリ（整数）⇔ メートル（小数）変換
    /// </summary>
    [ValueConversion(typeof(int?), typeof(decimal?))]
    public class IntMilliDecMeterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // Example: 1500 gives 1.5. The value must be a boxed int, because this unboxing cast
            // does not convert other types.
            return (decimal)(int)value / 1000m;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            decimal meter;
            if (!decimal.TryParse(value.ToString(), out meter))
            {
                return null;
            }

            decimal milli = meter * 1000m;
            int result;
            // When the text form of the product parses as an int it is returned. Otherwise, as
            // with 1234.5 from "1.2345", the product goes through EffectiveDigit with zero digits
            // and ROUND before parsing. Text that is not a number, or a product outside the int
            // range, returns null.
            if (int.TryParse(milli.ToString("G0"), out result))
            {
                return result;
            }

            if (milli > int.MaxValue || milli < int.MinValue)
            {
                return null;
            }
            milli = CommonUtility.EffectiveDigit(milli, 0, CommonUtility.EFFECTIVE_TYPE.ROUND).Value;
            return int.Parse(milli.ToString());
        }
    }
}
