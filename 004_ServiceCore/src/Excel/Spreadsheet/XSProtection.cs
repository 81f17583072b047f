/*
 * Cell protection written as a Protection element. A new instance is protected, with formulas
 * shown.
 */
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XSProtection : IWriteXMLSpreadsheet
  {
    public bool Protected { get; set; }
    public bool HideFormula { get; set; }

    public XSProtection()
    {
      Protected = true;
      HideFormula = false;
    }

    public XSProtection(bool @protected, bool hideFormula)
    {
      Protected = @protected;
      HideFormula = hideFormula;
    }

    public virtual void WriteXML(XmlWriter writer)
    {
      writer.WriteStartElement("Protection");
      // Protected goes through WriteAttributeOnFalse and HideFormula through WriteAttributeOnTrue,
      // matching the defaults true and false.
      writer.WriteAttributeOnFalse("Protected", Protected, "ss");
      writer.WriteAttributeOnTrue("HideFormula", HideFormula, "ss");
      writer.WriteEndElement();
    }
  }
}
