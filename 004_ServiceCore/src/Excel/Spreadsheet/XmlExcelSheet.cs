using System.Collections.Generic;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// Represents a worksheet.
    /// </summary>
    public class XmlExcelSheet : IWriteXMLSpreadsheet
    {
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Columns.
        /// </summary>
        public List<XmlExcelColumn> Columns { get; private set; }

        /// <summary>
        /// Gets or sets the Rows.
        /// </summary>
        public List<XmlExcelRow> Rows { get; private set; }

        /// <summary>
        /// Initializes a new instance of the XmlExcelSheet class with name "Sheet"
        /// </summary>
        public XmlExcelSheet()
            : this("Sheet")
        {
        }

        /// <summary>
        /// Initializes a new instance of the XmlExcelSheet class with the specified name
        /// </summary>
        public XmlExcelSheet(string name)
        {
            Name = name;
            Columns = new List<XmlExcelColumn>();
            // The initial capacity only preallocates; the sheet starts with no rows.
            Rows = new List<XmlExcelRow>(64);
        }

        /// <summary>
        /// Ensures that at least count items in Rows.
        /// </summary>
        protected virtual void EnsureRowsCount(int count)
        {
            if (Rows.Count < count)
            {
                // Only the missing rows are added, e.g. 3 rows and count 10 add 7.
                count -= Rows.Count;

                for (int i = 0; i < count; i++)
                    NewRow();
            }
        }

        /// <summary>
        /// Gets the <see cref="XmlExcelCell"/> at the specified row and column index.
        /// </summary>
        public virtual XmlExcelCell this[int rowIndex, int columnIndex]
        {
            get
            {
                // The column is checked here, before rows are added, so a bad column index leaves
                // the row list unchanged.
                if (rowIndex < 0 || columnIndex < 0 || rowIndex > 65535 || columnIndex > 65535)
                    throw new System.ArgumentException();

                // make sure there are enough rows
                EnsureRowsCount(rowIndex + 1);
                // Reading creates every row and cell up to this position, and all of them are
                // written as empty elements.
                return Rows[rowIndex][columnIndex];
            }
        }

        /// <summary>
        /// Creates a new row at the end of the worksheet and returns it.
        /// </summary>
        public virtual XmlExcelRow NewRow()
        {
            XmlExcelRow row = new XmlExcelRow();
            Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Writes XML to the specified writer.
        /// </summary>
        public virtual void WriteXML(XmlWriter writer)
        {
            writer.WriteStartElement("Worksheet");

            writer.WriteAttribute("Name", Name, "ss");

            writer.WriteStartElement("Table");

            // Column definitions go inside Table ahead of all rows.
            if (Columns.Count > 0)
            {
                foreach (XmlExcelColumn column in Columns)
                {
                    column.WriteXML(writer);
                }
            }

            foreach (XmlExcelRow row in Rows)
            {
                row.WriteXML(writer);
            }

            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
