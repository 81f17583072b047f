/*
 * Accepts an empty or non-string value as valid; otherwise it keeps only the digits of the string,
 * requires their count to equal CodeLength and checks the weighted mod-11 check digits, returning
 * the base rule's _message on failure.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
  public class INNValidationRule : BaseValidationRule
  {
    private int codeLength;
    public int CodeLength
    {
      get { return codeLength; }
      set { codeLength = value; }
    }

    /// <summary>
    /// Выполняет проверку
    /// </summary>
    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
      if (string.IsNullOrEmpty(value as string))
        return new ValidationResult(true, null);

      var isValid = false;

      if (value != null)
      {
        // Separators such as spaces or dashes are dropped, so "12 34" yields the digits 1, 2, 3,
        // 4.
        var digits = (value as string).Where(c => char.IsDigit(c)).Select(c => c - ((int)'0')).ToArray();

        if (digits.Length == codeLength)
        {
          // A length of 10 checks one check digit; any other length takes the two-check-digit path
          // of a 12-digit code.
          if (codeLength == 10)
          {
            // http://www.consultant.ru/faq74039.html
            // Если единица будет больше девяти, то цифра контрольного числа вычисляется как остаток от деления указанной суммы на 11. Если результат деления равен 10, то контрольная цифра равняется 0.
            var cs = 2 * digits[0] + 4 * digits[1] + 10 * digits[2] + 3 * digits[3] + 5 * digits[4] + 9 * digits[5] + 4 * digits[6] + 6 * digits[7] + 8 * digits[8];
            // A remainder of 10 becomes 0: a sum of 65 gives 65 % 11 = 10, so the check digit must
            // be 0, while a sum of 45 gives 1.
            var checkSum = cs % 11 == 10 ? 0 : cs % 11;
            isValid = checkSum == digits[9];
          }
          else
          {
            var s1 = 7 * digits[0] + 2 * digits[1] + 4 * digits[2] + 10 * digits[3] + 3 * digits[4] + 5 * digits[5] + 9 * digits[6] + 4 * digits[7] + 6 * digits[8] + 8 * digits[9];
            // The second sum also weighs the eleventh digit, which is the first check digit, so
            // both check digits must match.
            var s2 = 3 * digits[0] + 7 * digits[1] + 2 * digits[2] + 4 * digits[3] + 10 * digits[4] + 3 * digits[5] + 5 * digits[6] + 9 * digits[7] + 4 * digits[8] + 6 * digits[9] + 8 * digits[10];

            var checkSum1 = s1 % 11 == 10 ? 0 : s1 % 11;
            var checkSum2 = s2 % 11 == 10 ? 0 : s2 % 11;
            isValid = checkSum1 == digits[10] && checkSum2 == digits[11];
          }
        }
      }

      return isValid
        ? new ValidationResult(true, null)
        : new ValidationResult(false, _message);
    }
  }
}
