/*
 * Describes a type for export: its name, an optional header taken from ExcelDataClassAttribute
 * (also searched on base types), and one ExcelDataColumn per public instance property that carries
 * ExcelDataColumnAttribute.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using ServiceCore.Extensions.Reflection;

namespace ServiceCore.Excel.Data
{
  public class ExcelDataClass
  {
    public string Header { get; set; }
    public string Name { get; set; }
    public Type Type { get; set; }
    public List<ExcelDataColumn> Columns { get; set; }

    public ExcelDataClass()
    {
      Columns = new List<ExcelDataColumn>();
    }

    public ExcelDataClass(Type type)
      : this()
    {
      Name = type.Name;
      Type = type;

      ExcelDataClassAttribute attr = type.GetAttribute<ExcelDataClassAttribute>(true);
      if (attr != null)
      {
        Header = attr.Header;
      }

      // Unmarked properties are ignored. Column order follows the order GetProperties returns,
      // which reflection does not guarantee.
      foreach (PropertyInfo prop in type
        .GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty)
        .Where(e => e.HasAttribute<ExcelDataColumnAttribute>(true)))
      {
        Columns.Add(new ExcelDataColumn(prop));
      }
    }
  }
}
