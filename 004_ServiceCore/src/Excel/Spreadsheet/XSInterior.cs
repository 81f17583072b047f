/*
 * Cell fill written as an Interior element with Color and Pattern. Every constructor that takes no
 * pattern sets "Solid".
 */
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSInterior : IWriteXMLSpreadsheet
  {
    public Color Color { get; set; }
    public string Pattern { get; set; }

    public XSInterior() { Pattern = "Solid"; }
    public XSInterior(Color color) { this.Color = color; Pattern = "Solid"; }
    public XSInterior(Color color, string pattern) { this.Color = color; Pattern = pattern; }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Interior");
      writer.WriteAttribute("Color", Color, "ss");
      writer.WriteAttribute("Pattern", Pattern, "ss");
      writer.WriteEndElement();
    }

    /// <summary>
    /// A string becomes a named Color with a solid pattern, so a style can assign a color string to
    /// an XSInterior directly.
    /// </summary>
    public static implicit operator XSInterior(string value)
    {
      return new XSInterior(new Color(value));
    }
  }
}
