/*
 * Marks a property for export with a header, a free Tag and an optional Type that ExcelDataColumn
 * uses in place of the property's own type. Header can be set only through a constructor.
 */
using System;
namespace ServiceCore.Excel.Data
{
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
  public class ExcelDataColumnAttribute : Attribute
  {
    public string Header { get; private set; }
    public object Tag { get; set; }
    public Type Type { get; set; }

    public ExcelDataColumnAttribute()
    {
    }

    public ExcelDataColumnAttribute(string header)
    {
      Header = header;
    }

    public ExcelDataColumnAttribute(string header, Type type)
    {
      Header = header;
      Type = type;
    }
  }
}
