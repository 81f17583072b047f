/*
 * Holds a color either as ARGB bytes or as a name. ToString prints the name if there is one, and
 * otherwise a hex string. A default value has zero bytes and no name, so IsEmpty is true for it.
 */
using System;

namespace ServiceCore.Excel
{
	public struct Color
	{
		public readonly byte A;
		public readonly byte R;
		public readonly byte G;
		public readonly byte B;
		public readonly string Name;

		public bool IsEmpty { get { return A == 0 && R == 0 && G == 0 && B == 0 && Name == null; } }
		public bool IsNamedColor { get { return Name != null; } }

		public Color(string name)
		{
			this.A = 0;
			this.R = 0;
			this.G = 0;
			this.B = 0;
			this.Name = name;
		}

		public Color(byte r, byte g, byte b)
		{
			this.A = 0;
			this.R = r;
			this.G = g;
			this.B = b;
			this.Name = null;
		}

		public Color(byte r, byte g, byte b, byte a)
		{
			this.R = r;
			this.G = g;
			this.B = b;
			this.A = a;
			this.Name = null;
		}

		/// <summary>
		/// Each int is cast to byte, which keeps the low 8 bits in an unchecked context; for
		/// example, 300 becomes 44.
		/// </summary>
		public Color(int r, int g, int b)
		{
			this.A = 0;
			this.R = (byte) r;
			this.G = (byte) g;
			this.B = (byte) b;
			this.Name = null;
		}

		public Color(int r, int g, int b, int a)
		{
			this.R = (byte) r;
			this.G = (byte) g;
			this.B = (byte) b;
			this.A = (byte) a;
			this.Name = null;
		}

		/// <summary>
		/// Alpha 0 means no alpha is printed: Color(255, 0, 0) and Color(255, 0, 0, 0) both give
		/// "#FF0000", while alpha 128 gives "#80FF0000".
		/// </summary>
		public override string ToString()
		{
			if (Name == null)
			{
				if (A == 0)
				{
					return String.Format("#{0:X2}{1:X2}{2:X2}", R, G, B);
				}
				else
				{
					return String.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
				}
			}
			else
			{
				return Name;
			}
		}

		public static implicit operator Color(string value)
		{
			return new Color(value);
		}
	}
}
