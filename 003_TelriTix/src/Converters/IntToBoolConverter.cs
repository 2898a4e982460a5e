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
            // A checked control writes its parameter back as the integer; an unchecked one leaves
            // the source as it is.
            if (value is bool && (bool)value)
                return System.Convert.ChangeType(parameter, targetType, culture);
            return Binding.DoNothing;
        }
    }
}
