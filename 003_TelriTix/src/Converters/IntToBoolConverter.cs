using System;
using System.Globalization;
using System.Windows.Data;

namespace TelriTix.Converters
{
    public class IntToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
                // Compares string forms, so int 1 matches parameter "1". Null becomes empty, so a
                // null value matches a null parameter.
                if (string.Concat(value) == string.Concat(parameter))
            {
                    return true;
            }            
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the negated bool, or true when value is not a bool.
            if (value is bool)
                return !(bool)value;
            return true;
        }
    }
}
