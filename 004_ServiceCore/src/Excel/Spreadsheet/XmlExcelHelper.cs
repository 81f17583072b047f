/*
 * Builds a workbook with one sheet per exported class. BeginBook must run first, because
 * BeginSheet adds its sheet to the book that BeginBook created. The cell and header styles are
 * added to the book inside BeginBook, so replacing CellStyle or HeaderStyle afterwards leaves the
 * current book's style list unchanged.
 */
using System;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;

namespace ServiceCore.Excel.Spreadsheet
{
  public class XmlExcelHelper
  {
    private XmlExcelBook _book;
    private XmlExcelSheet _sheet;
    private Excel.Data.ExcelDataClass _classInfo;

    private XmlExcelStyle _cellStyle;
    private XmlExcelStyle _headerStyle;

    public XmlExcelBook Book { get { return _book; } }
    public XmlExcelSheet Sheet { get { return _sheet; } }

    public Excel.Data.ExcelDataClass ClassInfo { get { return _classInfo; } }

    public XmlExcelStyle CellStyle { get { return _cellStyle; } set { _cellStyle = value; } }
    public XmlExcelStyle HeaderStyle { get { return _headerStyle; } set { _headerStyle = value; } }

    private static readonly Type STRING_TYPE = typeof(string);

    public XmlExcelHelper()
    {
      _cellStyle = XmlExcelStyle.CreateDefaultCellStyle("Default", "Normal");
      _headerStyle = XmlExcelStyle.CreateDefaultHeaderStyle("sHeader", "Header");
    }

    public XmlExcelBook BeginBook()
    {
      _book = new XmlExcelBook();
      _book.Styles.Add(_cellStyle);
      _book.Styles.Add(_headerStyle);
      return _book;
    }

    /// <summary>
    /// Each call replaces the current sheet and class description. The sheet is named by the class
    /// header, or by the type name when there is none. Its first row holds one string cell per
    /// column with the header style ID. A column without a header gets a null value.
    /// </summary>
    public XmlExcelSheet BeginSheet<T>()
    {
      _classInfo = Excel.Data.ExcelDataManager.GetClassInfo<T>();
      _sheet = _book.AddSheet(_classInfo.Header ?? _classInfo.Name);
      XmlExcelRow row = _sheet.NewRow();
      foreach (Excel.Data.ExcelDataColumn column in _classInfo.Columns)
      {
        row.Cells.Add(new XmlExcelCell(STRING_TYPE, column.Header, _headerStyle.ID));
      }
      return _sheet;
    }
  }
}
