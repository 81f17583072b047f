/*
 * Describes one exported property, filled from its PropertyInfo and its ExcelDataColumnAttribute.
 * Without the attribute, Header and Tag stay null.
 */
using System;
using System.Reflection;
using ServiceCore.Extensions.Reflection;

namespace ServiceCore.Excel.Data
{
  public class ExcelDataColumn
  {
    public string Header { get; set; }
    public string Name { get; set; }
    public PropertyInfo Property { get; set; }
    public object Tag { get; set; }
    public Type Type { get; set; }

    public ExcelDataColumn()
    {
    }

    public ExcelDataColumn(PropertyInfo property)
    {
      Name = property.Name;
      Property = property;
      Type = property.PropertyType;

      ExcelDataColumnAttribute attr = property.GetAttribute<ExcelDataColumnAttribute>(true);
      if (attr != null)
      {
        Header = attr.Header;
        Tag = attr.Tag;
        // A Type given on the attribute replaces the declared property type; a null Type keeps
        // PropertyType.
        if (attr.Type != null) { Type = attr.Type; }
      }
    }
  }
}
