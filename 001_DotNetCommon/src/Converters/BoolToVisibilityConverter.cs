/*
 * Turns true into Visible and false into Collapsed for one-way bindings inside this assembly,
 * since the class is internal.
 */
using System;
using System.Windows;
using System.Windows.Data;


namespace DotNet.Common.Converters
{
    class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool value throws on this cast.
            return ((bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding back from Visibility is not supported.
            throw new System.NotSupportedException();
        }
    }
}
