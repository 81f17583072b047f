using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// Provides information for Excel spreadsheets.
    /// </summary>
    public class XmlExcelBook : IWriteXMLSpreadsheet
    {
        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the Styles.
        /// </summary>
        public List<XmlExcelStyle> Styles { get; set; }

        /// <summary>
        /// Gets or sets the Sheets.
        /// </summary>
        public List<XmlExcelSheet> Sheets { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelBook"/> class.
        /// </summary>
        public XmlExcelBook()
        {
            Styles = new List<XmlExcelStyle>();
            Sheets = new List<XmlExcelSheet>();
        }

        /// <summary>
        /// Create an empty XmlExcelSheet, worksheet, with the specified name
        /// </summary>
        public virtual XmlExcelSheet AddSheet(string name)
        {
            var sheet = new XmlExcelSheet(name);
            Sheets.Add(sheet);
            return sheet;
        }

        /// <summary>
        /// Add a premade XmlExcelSheet, worksheet
        /// </summary>
        /// <param name="sheet">XmlExcelSheet</param>
        public virtual XmlExcelSheet AddSheet(XmlExcelSheet sheet)
        {
            Sheets.Add(sheet);
            return sheet;
        }

        /// <summary>
        /// Save the Workbook as an XML Spreadsheet (excel)
        /// </summary>
        public virtual void Save(string filename)
        {
            Save(filename, Encoding.Default);
        }

        /// <summary>
        /// Save the Workbook as an XML Spreadsheet (excel) with choice of encoding
        /// </summary>
        public virtual void Save(string filename, Encoding encoding)
        {
            var settings = new XmlWriterSettings { Indent = true, CheckCharacters = true };
            // Passing Encoding.Default leaves the settings' own default encoding (UTF-8) in place
            // instead of the system code page.
            if (encoding != Encoding.Default)
                settings.Encoding = encoding;
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                writer.WriteStartDocument();
                WriteXML(writer);
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        public virtual void WriteXML(XmlWriter writer)
        {
            // Write comment if present
            if (Comment != null)
                writer.WriteComment(Comment);

            // Elements written later without a namespace, such as Styles and Worksheet, inherit
            // this as the default namespace.
            writer.WriteStartElement("Workbook", "urn:schemas-microsoft-com:office:spreadsheet");

            // name spaces
            writer.WriteAttribute("o", "urn:schemas-microsoft-com:office:office", "xmlns");
            writer.WriteAttribute("x", "urn:schemas-microsoft-com:office:excel", "xmlns");
            writer.WriteAttribute("ss", "urn:schemas-microsoft-com:office:spreadsheet", "xmlns");
            writer.WriteAttribute("html", "http://www.w3.org/TR/REC-html40", "xmlns");

            // An empty ExcelWorkbook element in the excel namespace is always written.
            writer.WriteStartElement("ExcelWorkbook", "urn:schemas-microsoft-com:office:excel");
            writer.WriteEndElement();

            // The Styles element is left out entirely when there are no styles. When present, it
            // always comes before the worksheets.
            if (Styles.Count > 0)
            {
                writer.WriteStartElement("Styles");

                foreach (var style in Styles)
                {
                    style.WriteXML(writer);
                }

                writer.WriteEndElement();
            }

            // Worksheets are written in list order, which gives their tab order.
            foreach (XmlExcelSheet sheet in Sheets)
            {
                sheet.WriteXML(writer);
            }

            writer.WriteEndElement();
        }
    }
}
