/*
 * Hides the element for a null value and shows it otherwise, for one-way use only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
    public class NullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Collapsed, unlike Hidden, also frees the element's layout space.
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
