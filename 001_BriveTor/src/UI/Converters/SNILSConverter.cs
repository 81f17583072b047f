/*
 * Keeps only the digits of a string and groups at most eleven of them in threes with dashes, in
 * both directions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
	public class SNILSConverter : IValueConverter
	{
		public static String FormatSNILS(String value)
		{
			// All non-digits are dropped first, so input that is already formatted is formatted
			// again to the same result.
			var chars = value.Where(e => Char.IsDigit(e)).ToArray();
			var result = new StringBuilder();
			var resultLength = Math.Min(chars.Length, 11);
			for (int it = 0; it < resultLength; it++)
			{
				result.Append(chars[it]);
				// A dash follows positions 2, 5 and 8, so "12345678901" becomes "123-456-789-01".
				if (it % 3 == 2)
					result.Append('-');
			}
			return result.ToString();
		}

		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return null;

			return FormatSNILS(value as String);
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return null;

			return FormatSNILS(value as String);
		}
	}
}
