/*
 * Binds an enum property to a group of radio buttons, each of which names one member in
 * ConverterParameter. For example, a value of Mode.B with parameter "B" gives true and with
 * parameter "A" gives false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
    [ValueConversion(typeof(Enum), typeof(bool))]
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            var stringValue = parameter as string;
            // A missing parameter, a null value or a value that is not a defined member, such as a
            // combined flags value, yields UnsetValue rather than false.
            if (stringValue == null)
                return DependencyProperty.UnsetValue;

            if (value == null)
                return DependencyProperty.UnsetValue;

            if (!Enum.IsDefined(value.GetType(), value))
                return DependencyProperty.UnsetValue;

            // Enum.Parse throws when the parameter names no member of the value's type.
            var parameterValue = Enum.Parse(value.GetType(), stringValue);

            return parameterValue.Equals(value);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            var stringValue = parameter as string;
            if (stringValue == null)
                return DependencyProperty.UnsetValue;

            // Only a checked button writes its member back; an unchecked one leaves the value as is.
            if (!true.Equals(value))
                return Binding.DoNothing;

            // Parses against the bound property's type, so the parameter must name a member of
            // that enum.
            return Enum.Parse(targetType, stringValue);
        }
    }
}
