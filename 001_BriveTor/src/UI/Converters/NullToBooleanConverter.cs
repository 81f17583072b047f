/*
 * Gives true when the bound value is non-null and false for null, for one-way use only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
    public class NullToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
