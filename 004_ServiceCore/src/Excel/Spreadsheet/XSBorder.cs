/*
 * One side of a cell border, written as a Border element. The constructor uses LineStyle.None and
 * weight 0 unless these are given.
 */
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSBorder : IWriteXMLSpreadsheet
  {
    public Position Position { get; set; }
    public Color Color { get; set; }
    public LineStyle LineStyle { get; set; }
    public int Weight { get; set; }

    public XSBorder() { }

    public XSBorder(Position position, Color color, LineStyle style = LineStyle.None, int weight = 0)
    {
      this.Position = position;
      this.Color = color;
      this.LineStyle = style;
      this.Weight = weight;
    }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Border");
      // Position uses WriteEnumAttributeForced, while LineStyle uses WriteEnumAttribute, and
      // Weight is passed together with 0 as its default.
      writer.WriteEnumAttributeForced("Position", Position, "ss");
      writer.WriteAttribute("Color", Color, "ss");
      writer.WriteEnumAttribute("LineStyle", LineStyle, "ss");
      writer.WriteAttributeDefault("Weight", Weight, 0, "ss");
      writer.WriteEndElement();
    }
  }
}
