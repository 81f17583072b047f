/*
 * Cell font settings that are copied from and back to a Font and written as a Font element in the
 * ss namespace. Defaults are Arial at size 10.
 */
using System;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSFont : IWriteXMLSpreadsheet
  {
    /// <summary>
    /// Also the default passed to WriteAttributeDefault for Size in WriteXML.
    /// </summary>
    private const double DEFAULT_SIZE = 10.0;

    public bool Bold { get; set; }
    public Color Color { get; set; }
    public string FontName { get; set; }
    public bool Italic { get; set; }
    public double Size { get; set; }
    public Underline Underline { get; set; }
    public int CharSet { get; set; }
    public Family Family { get; set; }

    public XSFont()
    {
      FontName = "Arial";
      Size = DEFAULT_SIZE;
    }

    public XSFont(Font font)
      : this()
    {
      SetFont(font);
    }

    /// <summary>
    /// font must not be null. Only the name, size and three style flags are copied; Color, CharSet
    /// and Family keep their values. Example: Bold | Underline gives Bold true, Italic false and
    /// Underline.Single.
    /// </summary>
    public void SetFont(Font font)
    {
      FontName = font.Name;
      Size = font.Size;

      Bold = ((font.Style & FontStyle.Bold) != 0);
      Italic = ((font.Style & FontStyle.Italic) != 0);
      Underline = ((font.Style & FontStyle.Underline) != 0) ? Underline.Single : Underline.None;
    }

    public Font GetFont()
    {
      // A null FontName falls back to "Arial". The double Size is narrowed to float.
      return new Font(FontName ?? "Arial", (Single)Size, GetFontStyle());
    }

    public FontStyle GetFontStyle()
    {
      FontStyle result = FontStyle.Regular;
      if (Bold) { result |= FontStyle.Bold; }
      if (Italic) { result |= FontStyle.Italic; }
      // Any Underline value whose number is not zero sets the Underline flag.
      if (Underline != 0) { result |= FontStyle.Underline; }
      return result;
    }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Font");
      writer.WriteAttributeOnTrue("Bold", Bold, "ss");
      writer.WriteAttribute("Color", Color, "ss");
      writer.WriteAttribute("FontName", FontName, "ss");
      writer.WriteAttributeOnTrue("Italic", Italic, "ss");
      writer.WriteAttributeDefault("Size", Size, DEFAULT_SIZE, "ss");
      writer.WriteEnumAttribute("Underline", Underline, "ss");
      writer.WriteAttributeDefault("CharSet", CharSet, 0, "ss");
      writer.WriteEnumAttribute("Family", Family, "ss");
      writer.WriteEndElement();
    }
  }
}
