using System.Collections.Generic;
using System.Xml;

namespace ServiceCore.Excel.Spreadsheet
{
    /// <summary>
    /// Represents a single cell in Excel.
    /// </summary>
    public class XmlExcelCell : IWriteXMLSpreadsheet
    {
        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the MergeAcross.
        /// </summary>
        public int MergeAcross { get; set; }

        /// <summary>
        /// Gets or sets the MergeDown.
        /// </summary>
        public int MergeDown { get; set; }

        /// <summary>
        /// Gets or sets the StyleID (link to style).
        /// </summary>
        public string StyleID { get; set; }

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Used by the parameterless constructor and as the fallback in SetType.
        /// </summary>
        private const string DEFAULT_DATA_TYPE = "String";

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell"/> class.
        /// </summary>
        public XmlExcelCell()
        {
            Type = DEFAULT_DATA_TYPE;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell"/> class.
        /// </summary>
        public XmlExcelCell(string type)
        {
            // The type string is used as given and is not checked against the type map. A null or
            // whitespace type writes no Type attribute.
            Type = type;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell" /> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public XmlExcelCell(System.Type type)
        {
        	SetType (type);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell" /> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        public XmlExcelCell(string type, string value)
        {
            Type = type;
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell"/> class.
        /// </summary>
        public XmlExcelCell(string type, string value, string styleID)
        {
            Type = type;
            Value = value;
            StyleID = styleID;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell" /> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        public XmlExcelCell(System.Type type, string value)
        {
        	SetType (type);
        	Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExcelCell"/> class.
        /// </summary>
        public XmlExcelCell(System.Type type, string value, string styleID)
        {
        	SetType (type);
            Value = value;
            StyleID = styleID;
        }
        
        /// <summary>
        /// Sets the type.
        /// </summary>
        /// <param name="type">The type.</param>
        public virtual void SetType (System.Type type)
        {
        	// Only exact type keys match. Nullable types such as int? and subclasses such as
        	// ArgumentException fall back to "String".
        	if (_dicTypes.ContainsKey(type))
        	{
        		Type = _dicTypes[type];
        	}
        	else
        	{
        		Type = DEFAULT_DATA_TYPE;
        	}
        }

        /// <summary>
        /// Converts the value to a string.
        /// </summary>
        public override string ToString()
        {
            // A null Value shows as an empty string.
            return Value ?? "";
        }

        /// <summary>
        /// Writes XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public virtual void WriteXML(XmlWriter writer)
        {
            writer.WriteStartElement("Cell");

            // Zero means unset, so no attribute is written. Index, MergeAcross and MergeDown all
            // follow this rule.
            if (Index != 0)
            {
                writer.WriteAttribute("Index", Index, "ss");
            }

            if (MergeAcross != 0)
            {
                writer.WriteAttribute("MergeAcross", MergeAcross, "ss");
            }

            if (MergeDown != 0)
            {
                writer.WriteAttribute("MergeDown", MergeDown, "ss");
            }

            // A null, empty or whitespace StyleID writes no attribute.
            writer.WriteAttribute("StyleID", StyleID, "ss");

            // A null Value writes an empty Cell with no Data child and no Type. An empty string
            // still writes Data.
            if (Value != null)
            {
                writer.WriteStartElement("Data");

                writer.WriteAttribute("Type", Type, "ss");
                // Value is written verbatim. The Type attribute does not convert or check it, so
                // numbers and dates must already be formatted text.
                writer.WriteString(Value);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Dictionary For turning .Net Type into Excel DataType
        /// </summary>
        protected static Dictionary<System.Type, string> _dicTypes = new Dictionary<System.Type, string> 
        {
        	{typeof (string),"String"},
        	{typeof (byte),"Number"},
        	{typeof (short),"Number"},
        	{typeof (int),"Number"},
        	{typeof (long),"Number"},
        	{typeof (sbyte),"Number"},
        	{typeof (ushort),"Number"},
        	{typeof (uint),"Number"},
        	{typeof (ulong),"Number"},
        	{typeof (float),"Number"},
        	{typeof (double),"Number"},
        	{typeof (decimal),"Number"},
        	{typeof (bool),"Boolean"},
        	{typeof (System.DateTime),"DateTime"},
        	{typeof (System.Exception),"Error"}
        };
    }
}
