using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
    /// <summary>
    /// Правило - значение соответствует регулярному выражению
    /// </summary>
    public class RegexValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Регулярное выражение
        /// </summary>
        public string Pattern { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A null value is checked as empty text.
            string text = value == null ? string.Empty : value.ToString();
            if (!Regex.IsMatch(text, Pattern))
                return new ValidationResult(false, _message);

            return new ValidationResult(true, null);
        }
    }
}
