/*
 * Marks a class with the header that XmlExcelHelper.BeginSheet uses as the sheet name; the
 * parameterless form leaves Header null, so the type name is used instead.
 */
using System;

namespace ServiceCore.Excel.Data
{
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
  public class ExcelDataClassAttribute : Attribute
  {
    public string Header { get; private set; }

    public ExcelDataClassAttribute()
    {
    }

    public ExcelDataClassAttribute(string header)
    {
      Header = header;
    }
  }
}
