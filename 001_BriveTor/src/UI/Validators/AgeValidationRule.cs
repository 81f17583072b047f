/*
 * Checks a bound date of birth. The value must be a real date no later than today. When Minimum or
 * Maximum is set, the whole-year age computed from the value must lie inside those inclusive
 * bounds. The file also declares the abstract base for rules that compare a value against a
 * reference using a selectable ComparisonType.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace BriveTor.UI.Validators
{
    public class AgeValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Null means that side of the age range is not checked.
        /// </summary>
        private int? _max;
        private int? _min;

        public int? Maximum
        {
            get
            { return _max; }
            set
            { _max = value; }
        }

        public int? Minimum
        {
            get
            { return _min; }
            set
            { _min = value; }
        }

        #region Overrided Methods

        /// <summary>
        /// Values that are neither DateTime nor DateTime?, including null, fall through and are
        /// reported valid. Every failure returns the inherited _message.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            DateTime date, dateNow;
            if (value is DateTime)
            {
                // Only the calendar day counts. The time of day is dropped here and compared
                // against DateTime.Today, so a birth date equal to today passes with age 0.
                date = ((DateTime)value).Date;
                dateNow = DateTime.Today;
                // DateTime.MinValue, the default of an unset DateTime, fails before any age is
                // computed, and so does any future date.
                if (date == DateTime.MinValue || date > dateNow) return new ValidationResult(false, _message);
                if (_min != null || _max != null)
                {
                    // Takes the year difference and subtracts one while this year's birthday is
                    // still ahead. Example: birth month 3, current month 5, years 24 apart gives
                    // 24. Birth month 7, current month 5, years 24 apart gives 23. On the birthday
                    // itself the year counts.
                    int age = dateNow.Year - date.Year +
                        (dateNow.Month == date.Month ?
                            (dateNow.Day >= date.Day ? 0 : -1) :
                            (dateNow.Month > date.Month ? 0 : -1));
                    // Both bounds are inclusive: with Minimum 18, an age of exactly 18 passes and
                    // 17 fails.
                    if (_min != null && age < (int)_min) return new ValidationResult(false, _message);
                    if (_max != null && age > (int)_max) return new ValidationResult(false, _message);

                }
            }
            else if (value is DateTime?)
            {
                date = ((DateTime?)value).Value.Date;
                dateNow = DateTime.Today;
                if (date == DateTime.MinValue || date > dateNow) return new ValidationResult(false, _message);
                if (_min != null || _max != null)
                {
                    int age = dateNow.Year - date.Year +
                        (dateNow.Month == date.Month ?
                            (dateNow.Day >= date.Day ? 0 : -1) :
                            (dateNow.Month > date.Month ? 0 : -1));
                    if (_min != null && age < (int)_min) return new ValidationResult(false, _message);
                    if (_max != null && age > (int)_max) return new ValidationResult(false, _message);
                }
            }
            
            return new ValidationResult(true, null);
        }

        #endregion
    }

    public abstract class ComparisonValidationRule : BaseValidationRule
    {
        #region Fields

        /// <summary>
        /// Set through Comparison; derived rules switch on it inside Validate.
        /// </summary>
        protected ComparisonType _comparison;

        #endregion

        #region Properties

        public virtual ComparisonType Comparison
        {
            get
            {
                return _comparison;
            }
            set
            {
                _comparison = value;
            }
        }

        #endregion
    }
}
