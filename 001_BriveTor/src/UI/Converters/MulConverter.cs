/*
 * Scales a double by a factor given as ConverterParameter text, for example 200 with "0.5" gives
 * 100.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
	[ValueConversion(typeof(double), typeof(double))]
	public class MulConverter : IValueConverter
	{
		public MulConverter()
		{

		}

		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			if (value is double)
			{
				var result = (double)value;
				// NaN is returned unchanged before the parameter is parsed.
				if (double.IsNaN(result))
					return result;

				// Parsed with the invariant culture, so the factor always uses a dot as its
				// decimal separator.
				return result * double.Parse(parameter as string, System.Globalization.CultureInfo.InvariantCulture);
			}
			// Non-double values produce null.
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
