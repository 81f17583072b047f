/*
 * The number format of a cell, written as a NumberFormat element. It is set either as a raw format
 * string or from a NumberFormat enum value.
 */
using System.Linq;
using System.Text;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSNumberFormat : IWriteXMLSpreadsheet
  {
    public string Format { get; set; }

    public XSNumberFormat() : this(NumberFormat.General) { }
    public XSNumberFormat(string format) { this.Format = format; }
    public XSNumberFormat(NumberFormat format) { SetFormat(format); }

    /// <summary>
    /// A space is inserted before each capital letter except the first; for example, a member named
    /// ShortDate becomes "Short Date", and General stays "General".
    /// </summary>
    public void SetFormat(NumberFormat format)
    {
      // исправление формата
      string name = format.ToString();
      StringBuilder sb = new StringBuilder(name.Length + 1);
      foreach (char c in name)
      {
        if (char.IsUpper(c) && sb.Length > 0) { sb.Append(' '); }
        sb.Append(c);
      }
      Format = sb.ToString();
    }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("NumberFormat");
      writer.WriteAttribute("Format", Format, "ss");
      writer.WriteEndElement();
    }

    public static implicit operator XSNumberFormat(string value)
    {
      return new XSNumberFormat(value);
    }
  }
}
