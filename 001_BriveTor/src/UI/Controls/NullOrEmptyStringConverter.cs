/*
 * Shows the bound string, or the binding's ConverterParameter string as fallback text when the
 * value is null, empty or only whitespace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriveTor.UI.Controls
{
	[ValueConversion(typeof(String), typeof(String))]
	public class NullOrEmptyStringConverter : IValueConverter
	{
		public Object Convert(Object value, Type targetType, Object parameter,
		System.Globalization.CultureInfo culture)
		{
			var result = value as String;

			// Non-string values become null through the as cast and so also fall back to the
			// parameter.
			if (!String.IsNullOrWhiteSpace(result))
				return result;

			return parameter as String;
		}

		public Object ConvertBack(Object value, Type targetType, Object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Meant for one-way bindings only.
			throw new NotSupportedException();
		}
	}
}
