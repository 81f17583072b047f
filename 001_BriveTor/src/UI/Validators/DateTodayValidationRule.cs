/*
 * Validates a bound value against the current date or year, using the inherited Comparison
 * setting. A DateTime or DateTime? is compared with DateTime.Today. An int, int?, long or long? is
 * treated as a year and compared with DateTime.Now.Year. Each branch returns a failed result
 * carrying the inherited _message as soon as its comparison does not hold. A value that matches no
 * branch, such as null or a string, is reported valid. The operators read as value versus today,
 * so Greater demands a value after today.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace BriveTor.UI.Validators
{
    public class DateTodayValidationRule : ComparisonValidationRule
    {
        #region Overrided Methods

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            DateTime date;
            if (value is DateTime)
            {
                // Unlike the age rule, the time of day is kept. DateTime.Today is midnight, so a
                // value of today at 10:00 counts as later than today and fails Equal and
                // LessOrEqual.
                date = (DateTime)value;

                // A Comparison value other than the six listed cases matches no case and leaves
                // the date unchecked.
                switch (_comparison)
                {
                    // Equal passes only a value at exactly today's midnight, such as one whose
                    // time part has already been stripped.
                    case ComparisonType.Equal:
                        if (date != DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    // NotEqual rejects only a value exactly equal to today's midnight, so a value
                    // later the same day still passes.
                    case ComparisonType.NotEqual:
                        if (date == DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    // Greater is strict: a value equal to today fails.
                    case ComparisonType.Greater:
                        if (date <= DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    // GreaterOrEqual admits today's midnight and anything after it; any earlier
                    // moment fails.
                    case ComparisonType.GreaterOrEqual:
                        if (date < DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    // Less fails for today's midnight and any later value, so only earlier moments
                    // pass.
                    case ComparisonType.Less:
                        if (date >= DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    // LessOrEqual admits today's midnight and earlier, but not a time later the
                    // same day.
                    case ComparisonType.LessOrEqual:
                        if (date > DateTime.Today) return new ValidationResult(false, _message);
                        break;
                }
            }
            else if (value is DateTime?)
            {
                // Reads the date out of the nullable and compares it exactly like the DateTime
                // branch.
                date = ((DateTime?)value).Value;

                switch (_comparison)
                {
                    case ComparisonType.Equal:
                        if (date != DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.NotEqual:
                        if (date == DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Greater:
                        if (date <= DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.GreaterOrEqual:
                        if (date < DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Less:
                        if (date >= DateTime.Today) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.LessOrEqual:
                        if (date > DateTime.Today) return new ValidationResult(false, _message);
                        break;
                }
            }
            // From here on, the value is read as a calendar year and compared with
            // DateTime.Now.Year. For example, with LessOrEqual the current year and earlier years
            // pass, and next year fails.
            int year;
            if (value is int)
            {
                year = (int)value;
                switch (_comparison)
                {
                    case ComparisonType.Equal:
                        if (year != DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.NotEqual:
                        if (year == DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Greater:
                        // Greater needs a year after the current one; the current year itself
                        // fails.
                        if (year <= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.GreaterOrEqual:
                        if (year < DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Less:
                        // Less passes only years before the current one.
                        if (year >= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.LessOrEqual:
                        if (year > DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                }
            }
            if (value is int?)
            {
                // Takes the value from the nullable int and compares it just like the int branch.
                year = ((int?)value).Value;
                switch (_comparison)
                {
                    case ComparisonType.Equal:
                        if (year != DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.NotEqual:
                        if (year == DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Greater:
                        if (year <= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.GreaterOrEqual:
                        // GreaterOrEqual accepts the current year and any later year.
                        if (year < DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Less:
                        if (year >= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.LessOrEqual:
                        if (year > DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                }
            }
            if (value is long)
            {
                // The boxed long is unboxed as long first and then narrowed to int. Unboxing it
                // straight to int would throw, because an unboxing cast must match the boxed type
                // exactly.
                year = (int)(long)value;
                switch (_comparison)
                {
                    case ComparisonType.Equal:
                        if (year != DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.NotEqual:
                        if (year == DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Greater:
                        if (year <= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.GreaterOrEqual:
                        if (year < DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Less:
                        if (year >= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.LessOrEqual:
                        if (year > DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                }
            }
            if (value is long?)
            {
                // Uses the same unbox-then-narrow order for the nullable long, followed by the
                // same year comparisons.
                year = (int)((long?)value).Value;
                switch (_comparison)
                {
                    case ComparisonType.Equal:
                        if (year != DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.NotEqual:
                        if (year == DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Greater:
                        if (year <= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.GreaterOrEqual:
                        if (year < DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.Less:
                        if (year >= DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                    case ComparisonType.LessOrEqual:
                        if (year > DateTime.Now.Year) return new ValidationResult(false, _message);
                        break;
                }
            }

            // Reached when no comparison failed, or when the value's type matched none of the
            // branches.
            return new ValidationResult(true, null);
        }

        #endregion
    }
}
