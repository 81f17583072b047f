/*
 * Binding converter between DateTime and DateTime? that treats DateTime.MinValue as "no date" and
 * reads strings in dd.MM.yyyy form. Convert maps null and MinValue to null. ConvertBack parses a
 * string with the invariant culture and falls back to MinValue or null, depending on the target
 * type.
 */
using System;
using System.Windows.Data;

namespace Themes.Blue
{
    [ValueConversion(typeof(DateTime), typeof(DateTime?))]
    public class DateTimeConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;
            // A boxed DateTime also passes this test, since a nullable unboxes from its underlying
            // type.
            if (value is DateTime?)
            {
                var v = (value as DateTime?).Value;
                return v == DateTime.MinValue
                           ? null
                           : (DateTime?)v;
            }
            var d = (DateTime)value;
            return d == DateTime.MinValue
                       ? null
                       : (DateTime?)d;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(DateTime))
            {
                // Null maps to MinValue, the same sentinel Convert turns back into null. A
                // non-string value, or text not exactly in dd.MM.yyyy form such as "5.3.20", also
                // gives MinValue.
                if (value == null)
                    return DateTime.MinValue;
                DateTime date;
                var s = value as string;
                return DateTime.TryParseExact(s, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date)
                           ? date
                           : DateTime.MinValue;
            }
            if (targetType == typeof(DateTime?))
            {
                // For a nullable target, null and unparsable text both give null.
                if (value == null)
                    return null;
                DateTime date;
                var s = value as string;
                return DateTime.TryParseExact(s, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date)
                           ? date
                           : (DateTime?)null;
            }
            // Any other target type gets the value back as is.
            return value;
        }
    }
}
