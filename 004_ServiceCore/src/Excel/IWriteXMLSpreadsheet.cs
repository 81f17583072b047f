using System.Xml;

namespace ServiceCore.Excel
{
	/// <summary>
	/// Интерфейс выгрузки в формат Excel 2007 (XML Spreadsheet)
	/// </summary>
	public interface IWriteXMLSpreadsheet
	{
		/// <summary>
		/// Записать в XML документ
		/// </summary>
		/// <param name="writer">Обертка над документом</param>
		void WriteXML(XmlWriter writer);
	}
}
