using System;
using System.Collections.Generic;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// Represents a single row in an Excel spreadsheet.
    /// </summary>
    public class XmlExcelRow : IWriteXMLSpreadsheet
    {
        /// <summary>
        /// Gets or sets the StyleID (link to XmlExcelStyle).
        /// </summary>
        public string StyleID { get; set; }

        /// <summary>
        /// Gets or sets the Cells.
        /// </summary>
        public List<XmlExcelCell> Cells { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelRow"/> class.
        /// </summary>
        public XmlExcelRow()
        {
            // The initial capacity only preallocates; the row starts with no cells.
            Cells = new List<XmlExcelCell>(16);
        }

        /// <summary>
        /// Gets the <see cref="XmlExcelCell"/> at the specified column index.
        /// </summary>
        public virtual XmlExcelCell this[int columnIndex]
        {
            get
            {
                // Columns are limited to 0..65535. Anything outside this range throws before any
                // cell is created.
                if (columnIndex < 0 || columnIndex > 65535)
                    throw new ArgumentException();

                // create new cells if needed.
                if (Cells.Count < columnIndex + 1)
                {
                    // Reading an index grows the row with empty cells, e.g. 2 cells and index 4
                    // give needed = 3, creating cells 2, 3 and 4. Those cells are written as empty
                    // Cell elements.
                    int needed = columnIndex - Cells.Count + 1;
                    for (int i = 0; i < needed; i++)
                    {
                        NewCell();
                    }
                }

                return Cells[columnIndex];
            }
        }

        /// <summary>
        /// Creates a new cell at the end of the row and returns it.
        /// </summary>
        public virtual XmlExcelCell NewCell()
        {
            XmlExcelCell cell = new XmlExcelCell();
            Cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// Writes XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public virtual void WriteXML(XmlWriter writer)
        {
            writer.WriteStartElement("Row");

            writer.WriteAttribute("StyleID", StyleID, "ss");

            // Cells carry no Index unless one is set, so list position alone decides each cell's
            // column.
            foreach (XmlExcelCell cell in Cells)
            {
                cell.WriteXML(writer);
            }

            writer.WriteEndElement();
        }
    }
}
