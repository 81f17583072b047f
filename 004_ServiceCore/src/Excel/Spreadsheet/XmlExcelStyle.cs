/*
 * Builds one spreadsheet style as an XML `ss:Style` element, with optional alignment, borders,
 * font, interior, number format and protection parts. WriteXML writes the style's attributes
 * first, then passes each part to WriteStyleElement, which writes only the parts that are set. Two
 * static factories give a default cell style and a bold header style built from it.
 */
using System.Drawing;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// XML Excel style for `ss:Style` tag.
    /// </summary>
    public class XmlExcelStyle : IWriteXMLSpreadsheet
    {
        #region Properties

        //-----------------------------------------------------------------------------
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// When writing, only the parent's ID is emitted, so the parent style must be written
        /// elsewhere under that same ID.
        /// </summary>
        public XmlExcelStyle Parent { get; set; }
        public XSAlignment Alignment { get; set; }
        public XSBorders Borders { get; set; }
        public XSFont Font { get; set; }
        public XSInterior Interior { get; set; }
        public XSNumberFormat NumberFormat { get; set; }
        public XSProtection Protection { get; set; }
        #endregion//Properties

        #region Constructors
        //-------------------------------------------------------------------------------
        public XmlExcelStyle()
        {
        }
        //------------------------------------------------
        public XmlExcelStyle(string id)
        {
            this.ID = id;
        }
        //------------------------------------------------
        public XmlExcelStyle(string id, string name = null, XmlExcelStyle parent = null)
        {
            this.ID = id;
            this.Name = name;
            this.Parent = parent;
        }
        #endregion//Constructors

        #region Writer metods
        //-------------------------------------------------------------------------------
        protected virtual void WriteStyleElement(IWriteXMLSpreadsheet element, XmlWriter writer)
        {
            // A part left null produces no child tag at all.
            if (element != null)//do not write empty elements
                element.WriteXML(writer);
        }
        //------------------------------------------------
        public static XmlExcelStyle CreateDefaultCellStyle(string id = "Default", string name = "Normal")
        {
            // Each call returns a new instance with Arial at 12 points, so callers can change it
            // without affecting other styles.
            return new XmlExcelStyle { ID = id, Name = name, Font = new XSFont(new Font("Arial", 12f)) };//default
        }
        //------------------------------------------------
        public static XmlExcelStyle CreateDefaultHeaderStyle(string id = "sHeader", string name = "Header")
        {
            // The header starts from a fresh default cell style and then has its ID and name
            // replaced.
            var newStyle = CreateDefaultCellStyle();
            newStyle.ID = id;
            newStyle.Name = name;
            (newStyle.Font ?? (newStyle.Font = new XSFont())).Bold = true;//Note overriding previous font bold setting
            return newStyle;
        }
        //------------------------------------------------
        /// <summary>
        /// Write `ss:Style`
        /// </summary>
        /// <param name="writer"></param>
        public virtual void WriteXML(XmlWriter writer)
        {
            writer.WriteStartElement("Style");

            writer.WriteAttribute("ID", this.ID, "ss");
            writer.WriteAttribute("Name", this.Name, "ss");
            // Without a parent, no `ss:Parent` attribute is written.
            if (this.Parent != null)
                writer.WriteAttribute("Parent", this.Parent.ID, "ss");

            // Parts are written in this fixed order, after all attributes, since attributes must
            // come before child elements.
            WriteStyleElement(this.Alignment, writer);
            WriteStyleElement(this.Borders, writer);
            WriteStyleElement(this.Font, writer);
            WriteStyleElement(this.Interior, writer);
            WriteStyleElement(this.NumberFormat, writer);
            WriteStyleElement(this.Protection, writer);

            // Closes `Style` only after every part is written, so the parts end up nested inside
            // it.
            writer.WriteEndElement();
        }
        #endregion//Writer methods
    }
}
