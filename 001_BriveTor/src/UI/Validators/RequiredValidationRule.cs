using System.Globalization;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
    /// <summary>
    /// Правило - значение обязательно: не null и не пустая строка
    /// </summary>
    public class RequiredValidationRule : BaseValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || (value is string && string.IsNullOrWhiteSpace(value as string)))
                return new ValidationResult(false, _message);

            return new ValidationResult(true, null);
        }
    }
}
