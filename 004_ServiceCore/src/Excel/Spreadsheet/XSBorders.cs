/*
 * A Borders element that writes each XSBorder in BordersList, in list order. The CreateAll
 * factories build four continuous borders in the order left, top, right, bottom.
 */
using System.Collections.Generic;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSBorders : IWriteXMLSpreadsheet
  {
    public List<XSBorder> BordersList { get; private set; }

    public XSBorders()
    {
      BordersList = new List<XSBorder>();
    }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Borders");
      foreach (XSBorder border in BordersList)
      {
        border.WriteXML(writer);
      }
      writer.WriteEndElement();
    }

    public static XSBorders CreateAll()
    {
      // The null colors pass through Color's implicit string operator, so each one becomes a Color
      // with no name and zero bytes, for which IsEmpty is true.
      return new XSBorders
      {
        BordersList = {
          new XSBorder(Position.Left, null, LineStyle.Continuous, 1),
          new XSBorder(Position.Top, null, LineStyle.Continuous, 1),
          new XSBorder(Position.Right, null, LineStyle.Continuous, 1),
          new XSBorder(Position.Bottom, null, LineStyle.Continuous, 1),
        }
      };
    }

    public static XSBorders CreateAll(Color color, int weight)
    {
      // A weight of 0 returns null rather than an empty Borders element, so callers must handle
      // null. A negative weight is not rejected.
      if (weight == 0) { return null; }
      return new XSBorders
      {
        BordersList = {
          new XSBorder(Position.Left, color, LineStyle.Continuous, weight),
          new XSBorder(Position.Top, color, LineStyle.Continuous, weight),
          new XSBorder(Position.Right, color, LineStyle.Continuous, weight),
          new XSBorder(Position.Bottom, color, LineStyle.Continuous, weight),
        }
      };
    }

    public static XSBorders CreateAll(int weight)
    {
      // Same rule as above: weight 0 gives null. Otherwise this is the colorless variant, and
      // CreateAll(2) yields four continuous borders of weight 2.
      if (weight == 0) { return null; }
      return new XSBorders
      {
        BordersList = {
          new XSBorder(Position.Left, null, LineStyle.Continuous, weight),
          new XSBorder(Position.Top, null, LineStyle.Continuous, weight),
          new XSBorder(Position.Right, null, LineStyle.Continuous, weight),
          new XSBorder(Position.Bottom, null, LineStyle.Continuous, weight),
        }
      };
    }
  }
}
