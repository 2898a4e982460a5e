/*
 * Inverts a bool for WPF bindings, the same in both directions.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace DotNet.Common.Converters
{
    public class BoolInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool) return !((bool)value);
            // A null or non-bool value falls through to true, in Convert and in ConvertBack alike.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool) return !((bool)value);
            return true;
        }

    }
}
