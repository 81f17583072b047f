/*
 * Checks that a bound string is a 13-digit registration number whose last digit matches a mod-11
 * checksum of the first twelve. An empty or non-string value passes. Any other value fails with
 * the inherited _message.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
    public class OGRNValidationRule : BaseValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // `value as String` yields null for non-string objects, so they pass here too, as do
            // null and "".
            if (string.IsNullOrEmpty(value as String))
            {
                return new ValidationResult(true, null);
            }

            bool isValid = false;
            if (value != null)
            {
                String str = value as String;
                // The length and the check digit are tested first, and the twelve leading digits
                // inside the loop.
                if (str.Length == 13 && Char.IsDigit(str[12]))
                {
                    int sum = 0;
                    for (int i = 0; i < 12; i++)
                    {
                        char c = str[i];
                        if (Char.IsDigit(c))
                        {
                            // This adds -d for even positions and +d for odd ones. Because 10 ≡ -1
                            // (mod 11), that alternating sum equals the twelve-digit number mod
                            // 11.
                            sum += ((i % 2 == 0) ? 48 - c : c - 48);
                        }
                        else
                        {
                            // This acts as a sentinel for a non-digit character. A real sum stays
                            // between -54 and 54, so it cannot collide.
                            sum = Int32.MaxValue;
                            break;
                        }
                    }
                    if (sum != Int32.MaxValue)
                    {
                        // C# % keeps the sign, so a negative remainder is moved into 0..10, and 10
                        // then folds to 0. For example, "1000000000000": sum = -1, -1 % 11 = -1,
                        // +11 = 10, -10 = 0, which matches the last digit '0'.
                        sum = sum % 11;
                        if (sum < 0)
                        {
                            sum += 11;
                        }
                        if (sum > 9)
                        {
                            sum -= 10;
                        }
                        if (sum == str[12] - 48)
                        {
                            isValid = true;
                        }
                    }
                }
            }
            if (isValid)
            {
                return new ValidationResult(true, null);
            }
            return new ValidationResult(false, _message);
        }
    }
}
