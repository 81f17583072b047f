using System;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// Represents a single column in an Excel spreadsheet.
    /// </summary>
    public class XmlExcelColumn : IWriteXMLSpreadsheet
    {
        /// <summary>
        /// Gets or sets a value indicating whether autofit should be performed.
        /// </summary>
        public bool AutoFitWidth { get; set; }

        /// <summary>
        /// Gets or sets the Caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the column is hidden.
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the Span.
        /// </summary>
        public int Span { get; set; }

        /// <summary>
        /// Gets or sets the Style.
        /// </summary>
        public XmlExcelStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                _style = value;
                // StyleID is copied from the style at assignment time. A later change to the
                // style's ID, or a direct StyleID assignment, is not reflected in Style. Only
                // StyleID is written.
                StyleID = _style == null ? null : _style.ID;
            }
        }
        private XmlExcelStyle _style;

        /// <summary>
        /// Gets or sets the StyleID (link to XmlExcelStyle).
        /// </summary>
        public string StyleID { get; set; }

        /// <summary>
        /// Gets or sets the Width.
        /// </summary>
        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                // Stored rounded to two decimals with midpoint-to-even rounding, e.g. 10.126
                // becomes 10.13.
                _width = Math.Round(value, 2);
            }
        }
        private double _width;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelColumn"/>.
        /// </summary>
        public XmlExcelColumn()
        {
            // Autofit defaults to on, so the attribute only appears when it is switched off.
            AutoFitWidth = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelColumn"/>
        /// with the specified caption.
        /// </summary>
        public XmlExcelColumn(string caption)
        {
            AutoFitWidth = true;
            Caption = caption;
        }

        /// <summary>
        /// Writes XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public virtual void WriteXML(XmlWriter writer)
        {

            writer.WriteStartElement("Column");

            writer.WriteAttribute("Caption", Caption, "c");

            // AutoFitWidth is written as 0 only when disabled; true is the omitted default.
            if (!AutoFitWidth)
                writer.WriteAttributeOnFalse("AutoFitWidth", AutoFitWidth, "ss");
            // A width of 0 means unset and is omitted. Index and Span follow the same rule.
            writer.WriteAttributeDefault("Width", Width, 0, "ss");
            writer.WriteAttributeOnTrue("Hidden", Hidden, "ss");
            
            writer.WriteAttributeDefault("Index", Index, 0, "ss");
            writer.WriteAttributeDefault("Span", Span, 0, "ss");
            // With a null default, empty or whitespace IDs are omitted as well.
            writer.WriteAttributeDefault("StyleID", StyleID, (string)null, "ss");

            writer.WriteEndElement();
        }
    }
}
