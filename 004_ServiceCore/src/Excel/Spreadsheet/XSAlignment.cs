/*
 * Cell alignment written as an Alignment element with Horizontal and Vertical attributes in the ss
 * namespace. An axis that no constructor sets keeps its enum default.
 */
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSAlignment : IWriteXMLSpreadsheet
  {
    public HorizontalAlignment Horizontal { get; set; }
    public VerticalAlignment Vertical { get; set; }

    public XSAlignment()
    {
    }

    public XSAlignment(HorizontalAlignment horizontal)
    {
      this.Horizontal = horizontal;
    }

    public XSAlignment(VerticalAlignment vertical)
    {
      this.Vertical = vertical;
    }

    public XSAlignment(HorizontalAlignment horizontal, VerticalAlignment vertical)
    {
      this.Horizontal = horizontal;
      this.Vertical = vertical;
    }

    /// <summary>
    /// Both attributes are passed on each call.
    /// </summary>
    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Alignment");
      writer.WriteEnumAttribute("Horizontal", Horizontal, "ss");
      writer.WriteEnumAttribute("Vertical", Vertical, "ss");
      writer.WriteEndElement();
    }
  }
}
