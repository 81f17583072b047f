/*
 * Turns DateTime.MinValue into null so an unset date shows empty, and turns null back into
 * MinValue when the target is a plain DateTime.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
    [ValueConversion(typeof(DateTime), typeof(DateTime?))]
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // A boxed DateTime also passes this test, because a boxed nullable is stored as its
            // underlying value, so ordinary DateTime values take this branch.
            if (value is DateTime?)
            {
                var result = (value as DateTime?).Value;
                if (result == DateTime.MinValue)
                    return null;
                return result;
            }
            else
            {
                var result = (DateTime)value;
                if (result == DateTime.MinValue)
                    return null;
                return result;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null becomes MinValue here, the reverse of Convert showing MinValue as null.
            if (targetType == typeof(DateTime))
            {
                if (value == null)
                    return DateTime.MinValue;
                if (value is DateTime?)
                    return (value as DateTime?).Value;
                return (DateTime)value;
            }
            // Nullable targets keep null as null.
            if (targetType == typeof(DateTime?))
            {
                if (value == null)
                    return null;
                if (value is DateTime?)
                    return value as DateTime?;
                return (DateTime)value;
            }
            // Any other target type receives the value unchanged.
            return value;
        }
    }
}
