/*
 * Accepts a value that converts to a double and lies within the inclusive Minimum and Maximum; a
 * null bound leaves that side open.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
  public class RangeValidationRule : BaseValidationRule
  {
    private double? _max;
    private double? _min;

    public double? Maximum
    {
      get { return _max; }
      set { _max = value; }
    }

    public double? Minimum
    {
      get { return _min; }
      set { _min = value; }
    }

    /// <summary>
    /// Выполняет проверку
    /// </summary>
    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
      double num;
      // A null value converts to 0, and text that is not a number fails with _message.
      try { num = Convert.ToDouble(value); }
      catch (FormatException) { return new ValidationResult(false, _message); }

      if (_min.HasValue && num < _min.Value)
        return new ValidationResult(false, _message);

      if (_max.HasValue && num > _max.Value)
        return new ValidationResult(false, _message);

      return new ValidationResult(true, null);
    }
  }
}
