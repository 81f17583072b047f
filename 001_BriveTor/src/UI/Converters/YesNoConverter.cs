using System;
using System.Windows.Data;
using System.Globalization;

namespace BriveTor.UI.Converters
{
  /// <summary>
  /// Преобразует значение из <code>true/false</code> в Да/Нет.
  /// 
  /// Если значение равно <code>null</code>,
  /// будут возвращены <code>null</code>.
  /// </summary>
  [ValueConversion(typeof(object), typeof(string))]
  public class YesNoConverter : IValueConverter
  {
    /// <summary>
    /// Инициализирует новый экземпляр <see cref="YesNoConverter"/> class.
    /// </summary>
    public YesNoConverter()
    {
      TextForTrue = "Да";
      TextForFalse = "Нет";
    }

    /// <summary>
    /// Gets or sets текст для значения <code>true</code>.
    /// </summary>
    public string TextForTrue { get; set; }

    /// <summary>
    /// Gets or sets текст для значения <code>false</code>.
    /// </summary>
    public string TextForFalse { get; set; }

    /// <summary>
    /// Конвертирует значениек строке.
    /// </summary>
    /// <param name="value">Выходное значение.</param>
    /// <param name="targetType">Тип целевого значенияI.</param>
    /// <param name="parameter">Значение обработчика (преобразователя).</param>
    /// <param name="culture">Культура.</param>
    /// <returns>Конвертированное значение.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only boxed bool values produce text; null and every other type fall through to null.
      if (value is System.Boolean)
        return ((bool)value) ? TextForTrue : TextForFalse;

      // Returning null makes the bound element show nothing instead of the "false" text.
      return null;
    }

    /// <summary>
    /// Конвертирует значение обратно.
    /// </summary>
    /// <param name="value">Выходное значение.</param>
    /// <param name="targetType">Тип целевого значенияI.</param>
    /// <param name="parameter">Значение обработчика (преобразователя).</param>
    /// <param name="culture">Культура.</param>
    /// <returns>Сконвертированное значение.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // The converter works in one direction only, so it suits only bindings that never write back
      // to the source.
      throw new System.NotSupportedException();
    }
  }
}
