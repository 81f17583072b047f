/*
 * Caches one ExcelDataClass per type and builds each one on its first request, so reflection runs
 * once per type.
 */
using System;

namespace ServiceCore.Excel.Data
{
  public static class ExcelDataManager
  {
    static ExcelDataManager()
    {
      _hash = new SmartHashtable<Type, ExcelDataClass>();
    }

    private static SmartHashtable<Type, ExcelDataClass> _hash;

    public static ExcelDataClass GetClassInfo<T>()
    {
      return GetClassInfo(typeof(T));
    }

    public static ExcelDataClass GetClassInfo(Type type)
    {
      if (type == null) { throw new ArgumentNullException("type"); }
      // Value types such as structs and enums are rejected here, before any lookup.
      if (type.IsClass == false && type.IsInterface == false) { throw new ArgumentException("Тип не является классом или интерфейсом", "type"); }

      // A null entry means the description has not been built yet; the new one is stored under the
      // type for later calls.
      ExcelDataClass result = _hash[type];
      if (result == null)
      {
        result = new ExcelDataClass(type);
        _hash[type] = result;
      }
      return result;
    }
  }
}
