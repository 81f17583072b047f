using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
  public class SNILSValidationRule : BaseValidationRule
  {
    /// <summary>
    /// Выполняет проверку
    /// </summary>
    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
      // Empty or non-string input counts as valid, so an unfilled optional field raises no error.
      if (string.IsNullOrEmpty(value as string))
        return new ValidationResult(true, null);

      var isValid = false;

      if (value != null)
      {
        // Non-digit characters are dropped, so separators such as dashes or spaces do not affect
        // the check.
        var digits = (value as string).Where(c => char.IsDigit(c)).Select(c => c - ((int)'0')).ToArray();

        if (digits.Length == 11)
        {
          // 1. контрольное число на последних двух позициях СНИЛС
          // 2. вычисленный на предыдущих девяти позициях суммы данных разрядов
          var someSum = 0;
          for (int i = 0; i < 9; i++)
          {
            // Weights run from 9 down to 1 over the first nine digits, e.g. digits 1..9 give
            // 9+16+21+24+25+24+21+16+9 = 165.
            someSum += (9 - i) * digits[i];
          }

          var checkNum = 0;
          // 3. Если контрольное число меньше 100, то его значение и является контрольным числом.
          // 4. Если контрольное число равно 100 или 101, то контрольное число равно 00
          if (someSum < 100)
            checkNum = someSum;
          else if (someSum > 100)
          {
            checkNum = someSum % 101;
            if (checkNum == 100 || checkNum == 101)
              checkNum = 0;
          }
          else
            checkNum = 0;

          // The last two digits form the control number, e.g. digits 6 and 5 give 65.
          isValid = checkNum == (digits[9] * 10 + digits[10]);
        }
      }

      return isValid
        ? new ValidationResult(true, null)
        : new ValidationResult(false, _message);
    }
  }
}
