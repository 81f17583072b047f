/*
 * Holds a font's name, size and style; XSFont converts from and to this class.
 */
namespace ServiceCore.Excel
{
	public class Font
	{
		public string Name { get; set; }
		public float Size { get; set; }
		public FontStyle Style { get; set; }

		public Font() { }

		public Font(string name, float size)
		{
			this.Name = name;
			this.Size = size;
		}

		public Font(string name, float size, FontStyle style)
		{
			this.Name = name;
			this.Size = size;
			this.Style = style;
		}
	}
}
