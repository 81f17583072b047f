/*
 * Extension methods on XmlWriter that write a prefixed spreadsheet attribute in one call, turning
 * strings, ints, doubles, bools, enums and colors into attribute text. Several overloads write
 * nothing when the value is blank, zero, false or equal to a given default, so unset properties
 * stay out of the output. Each write passes a null namespace, so the prefix must already be
 * declared by an enclosing element.
 */
using System;
using System.Drawing;
using System.Xml;

namespace ServiceCore.Excel
{
	static class XMLExtensions
	{
		const string PREFIX = "ss";
		const string BOOL_TRUE = "1";
		const string BOOL_FALSE = "0";
		
		public static void WriteEnumAttribute (this XmlWriter writer, string name, object value, string prefix = PREFIX)
		{
			// The cast unboxes, so value must be a boxed int or an int-backed enum; zero writes
			// nothing, and any other value is written as its ToString text.
			Int32 num = (Int32) value;
			if (num == 0)
				return;
			writer.WriteAttributeString (prefix, name, null, value.ToString ());
		}
		
		public static void WriteEnumAttributeForced (this XmlWriter writer, string name, object value, string prefix = PREFIX)
		{
			writer.WriteAttributeString (prefix, name, null, value.ToString ());
		}
		
		public static void WriteAttribute (this XmlWriter writer, string name, string value, string prefix = PREFIX)
		{
			// Null, empty or whitespace-only text writes no attribute.
			if (String.IsNullOrWhiteSpace (value))
				return;
			writer.WriteAttributeString (prefix, name, null, value);
		}

		public static void WriteAttributeDefault (this XmlWriter writer, string name, string value, string @default = null, string prefix = PREFIX)
		{
			// With no default this behaves like WriteAttribute; with a default only an exact match
			// is skipped, so an empty string is still written.
			if (@default == null)
			{
				if (String.IsNullOrWhiteSpace (value))
					return;
			}
			else if (value == @default)
				return;
			writer.WriteAttributeString (prefix, name, null, value);
		}

        public static void WriteAttribute(this XmlWriter writer, string name, int value, string prefix = PREFIX)
		{
			writer.WriteAttributeString (prefix, name, null, value.ToString());
		}

        public static void WriteAttributeDefault(this XmlWriter writer, string name, int value, int @default = 0, string prefix = PREFIX)
		{
			if (value == @default)
				return;
			writer.WriteAttributeString (prefix, name, null, value.ToString());
		}

		/// <summary>
		/// Current-culture ToString can print a comma as the decimal separator; swapping it turns
		/// 12,5 into 12.5.
		/// </summary>
		private static string FormatDouble (double value)
		{
			// Workaround for decimal parse issue on localized platforms
			return value.ToString().Replace(',', '.');
		}

        public static void WriteAttribute(this XmlWriter writer, string name, double value, string prefix = PREFIX)
		{
			writer.WriteAttributeString (prefix, name, null, FormatDouble (value));
		}

        public static void WriteAttributeDefault(this XmlWriter writer, string name, double value, double @default = 0.0, string prefix = PREFIX)
		{
			if (value == @default)
				return;
			writer.WriteAttributeString (prefix, name, null, FormatDouble (value));
		}

        public static void WriteAttribute(this XmlWriter writer, string name, bool value, string prefix = PREFIX)
		{
			// True is written as "1" and false as "0", the same constants the OnTrue and OnFalse
			// variants use.
			writer.WriteAttributeString (prefix, name, null, value ? BOOL_TRUE : BOOL_FALSE);
		}

        public static void WriteAttributeOnTrue(this XmlWriter writer, string name, bool value, string prefix = PREFIX)
		{
			if (value)
				writer.WriteAttributeString (prefix, name, null, BOOL_TRUE);
		}

        public static void WriteAttributeOnFalse(this XmlWriter writer, string name, bool value, string prefix = PREFIX)
		{
			if (!value)
				writer.WriteAttributeString (prefix, name, null, BOOL_FALSE);
		}

        public static void WriteAttribute(this XmlWriter writer, string name, Color value, string prefix = PREFIX)
		{
			// An empty color becomes "Automatic", a named color its lowercased name (Red gives
			// "red"), and any other its RGB hex without alpha, so 255,128,0 gives "#FF8000".
			string val;
			if (value.IsEmpty)
				val = "Automatic";
			else if (value.IsNamedColor)
				val = value.Name.ToLower();
			else
				val = String.Format ("#{0:X2}{1:X2}{2:X2}", value.R, value.G, value.B);
			writer.WriteAttributeString (prefix, name, null, val);
		}
	}
}
