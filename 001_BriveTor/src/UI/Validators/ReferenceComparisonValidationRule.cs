/*
 * Validates a bound value by comparing it with a reference value obtained from the base class's
 * GetValue, using the operator held in Comparison. A static table maps each supported runtime type
 * to a typed comparer and is filled once in the static constructor. Validate unwraps the value's
 * type, looks up its comparer, converts the reference to that same type when the types differ, and
 * invokes the comparer with the bound value on the left. A null value or null reference counts as
 * valid. A false comparison returns the inherited _message, and an unsupported type or
 * unconvertible reference throws instead of returning a result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Globalization;

namespace BriveTor.UI.Validators
{
    /// <summary>
    /// Each member is read as "bound value &lt;operator&gt; reference value". The explicit
    /// numbering starts at 1, so the default 0 names no member.
    /// </summary>
    public enum ComparisonType
    {
        Equal = 1,
        NotEqual = 2,
        Greater = 3,
        GreaterOrEqual = 4,
        Less = 5,
        LessOrEqual = 6
    }

    public class ReferenceComparisonValidationRule : BaseReferenceValidationRule
    {
        #region Поля

        /// <summary>
        /// This table is shared by every instance and keyed by the exact runtime type of the bound
        /// value. Each entry is a Func&lt;T, T, ComparisonType, bool&gt; for that T, stored as
        /// Delegate so one dictionary can hold all the types. After the static constructor it is
        /// only read.
        /// </summary>
        private static Dictionary<Type, Delegate> _comparators = new Dictionary<Type, Delegate>();
        /// <summary>
        /// This is never initialised here, so it stays 0 until Comparison is set. The comparers
        /// then fall through to false for every non-null pair.
        /// </summary>
        protected ComparisonType _comparison;

        #endregion

        #region Свойства

        public virtual ComparisonType Comparison
        {
            get { return _comparison; }
            set { _comparison = value; }
        }

        #endregion
        #region Конструктор

        /// <summary>
        /// This runs once before first use and registers one comparer per supported type. A type
        /// missing from this list, such as char, Guid or any enum, makes Validate throw
        /// NotImplementedException.
        /// </summary>
        static ReferenceComparisonValidationRule()
        {
            _comparators.Add(typeof(byte), new Func<byte, byte, ComparisonType, bool>(CompareByte));
            _comparators.Add(typeof(Int16), new Func<Int16, Int16, ComparisonType, bool>(CompareInt16));
            _comparators.Add(typeof(Int32), new Func<Int32, Int32, ComparisonType, bool>(CompareInt32));
            _comparators.Add(typeof(Int64), new Func<Int64, Int64, ComparisonType, bool>(CompareInt64));
            _comparators.Add(typeof(sbyte), new Func<sbyte, sbyte, ComparisonType, bool>(CompareSByte));
            _comparators.Add(typeof(UInt16), new Func<UInt16, UInt16, ComparisonType, bool>(CompareUInt16));
            _comparators.Add(typeof(UInt32), new Func<UInt32, UInt32, ComparisonType, bool>(CompareUInt32));
            _comparators.Add(typeof(UInt64), new Func<UInt64, UInt64, ComparisonType, bool>(CompareUInt64));
            _comparators.Add(typeof(float), new Func<float, float, ComparisonType, bool>(CompareSingle));
            _comparators.Add(typeof(double), new Func<double, double, ComparisonType, bool>(CompareDouble));
            _comparators.Add(typeof(decimal), new Func<decimal, decimal, ComparisonType, bool>(CompareDecimal));
            _comparators.Add(typeof(string), new Func<string, string, ComparisonType, bool>(CompareString));
            _comparators.Add(typeof(bool), new Func<bool, bool, ComparisonType, bool>(CompareBoolean));
            _comparators.Add(typeof(DateTime), new Func<DateTime, DateTime, ComparisonType, bool>(CompareDateTime));
            _comparators.Add(typeof(TimeSpan), new Func<TimeSpan, TimeSpan, ComparisonType, bool>(CompareTimeSpan));
        }

        #endregion
        #region Методы

        /// <summary>
        /// The caller must pass a non-null value, because GetType is called on it directly. If the
        /// runtime type is a closed Nullable&lt;T&gt;, the method replaces value with its Value
        /// through reflection and returns T. Otherwise it returns the runtime type unchanged. The
        /// ref parameter lets the caller keep comparing the unwrapped object.
        /// </summary>
        private Type GetNonNullableValueType(ref object value)
        {
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                value = type.GetProperty("Value").GetValue(value, null);
                return type.GetGenericArguments()[0];
            }
            return type;
        }

        /// <summary>
        /// The result is valid whenever either side is null, or when the comparer returns true. For
        /// example, with Comparison = Greater, value 5 and reference 3, CompareInt32(5, 3, Greater)
        /// returns true, so the value passes. With the reference at 7, it fails with _message.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null)
            {
                // The bound value's type alone selects the comparer, so the reference must be
                // brought to that type and not the other way round.
                Type type = GetNonNullableValueType(ref value);
                Delegate comparator;
                if (_comparators.TryGetValue(type, out comparator))
                {                    
                    // A null reference skips the comparison entirely and falls through to a valid
                    // result.
                    object second = GetValue();
                    if (second != null)
                    {
                        Type type2 = GetNonNullableValueType(ref second);
                        // This converts the reference with Convert.ChangeType, which uses the
                        // current culture. For example, an Int32 reference 5 becomes "5" when the
                        // bound value is a string, and a string "12" becomes 12 for an Int32
                        // value.
                        if (type2 != type)
                        {
                            try
                            {
                                second = Convert.ChangeType(second, type);
                            }
                            catch
                            {
                                // Any conversion failure ends up here, such as 300 into byte or
                                // "abc" into Int32. The validation then throws rather than
                                // returning an invalid result.
                                throw new NotSupportedException();
                            }
                        }

                        // Argument order fixes the meaning: the bound value is a and the reference
                        // is b. DynamicInvoke resolves the call at run time, so the boxed objects
                        // must match the comparer's T exactly, which the conversion above ensures.
                        bool isValid = (bool)comparator.DynamicInvoke(value, second, _comparison); 
                        if (!isValid)
                        {
                            return new ValidationResult(false, _message);
                        }
                    }
                }
                else
                {
                    // An unregistered type surfaces as an exception, not as a validation error
                    // shown to the user.
                    throw new NotImplementedException();
                }
            }
            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Each of the following typed comparers maps the six ComparisonType members onto the
        /// matching operator for its type.
        /// </summary>
        private static bool CompareByte(byte a, byte b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            // An undefined ComparisonType, including the unset default 0, ends here, so the pair
            // counts as not satisfying the rule.
            return false;
        }

        private static bool CompareInt16(Int16 a, Int16 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareInt32(Int32 a, Int32 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareInt64(Int64 a, Int64 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareSByte(sbyte a, sbyte b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareUInt16(UInt16 a, UInt16 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareUInt32(UInt32 a, UInt32 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareUInt64(UInt64 a, UInt64 b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        /// <summary>
        /// Under IEEE rules, if either operand is NaN, every case except NotEqual returns false.
        /// </summary>
        private static bool CompareSingle(Single a, Single b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareDouble(Double a, Double b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        private static bool CompareDecimal(Decimal a, Decimal b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        /// <summary>
        /// String.Compare(a, b) is culture-sensitive and case-sensitive under the current culture,
        /// so ordering for Greater and Less follows that culture's collation rather than ordinal
        /// code points.
        /// </summary>
        private static bool CompareString(string a, string b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return String.Compare(a, b) == 0;
                case ComparisonType.NotEqual:
                    return String.Compare(a, b) != 0;
                case ComparisonType.Greater:
                    return String.Compare(a, b) > 0;
                case ComparisonType.GreaterOrEqual:
                    return String.Compare(a, b) >= 0;
                case ComparisonType.Less:
                    return String.Compare(a, b) < 0;
                case ComparisonType.LessOrEqual:
                    return String.Compare(a, b) <= 0;
            }
            return false;
        }

        /// <summary>
        /// Only Equal and NotEqual are defined for booleans. Greater, Less and the other orderings
        /// return false, so such a rule always fails when both values are present.
        /// </summary>
        private static bool CompareBoolean(bool a, bool b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
            }
            return false;
        }

        /// <summary>
        /// Only the calendar date is compared, and the time of day is dropped. For example, 10:00
        /// and 23:59 on the same day are Equal, and neither is Greater.
        /// </summary>
        private static bool CompareDateTime(DateTime a, DateTime b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a.Date == b.Date;
                case ComparisonType.NotEqual:
                    return a.Date != b.Date;
                case ComparisonType.Greater:
                    return a.Date > b.Date;
                case ComparisonType.GreaterOrEqual:
                    return a.Date >= b.Date;
                case ComparisonType.Less:
                    return a.Date < b.Date;
                case ComparisonType.LessOrEqual:
                    return a.Date <= b.Date;
            }
            return false;
        }

        /// <summary>
        /// TimeSpan values are compared by their full tick counts, so unlike DateTime no part is
        /// discarded.
        /// </summary>
        private static bool CompareTimeSpan(TimeSpan a, TimeSpan b, ComparisonType comparison)
        {
            switch (comparison)
            {
                case ComparisonType.Equal:
                    return a == b;
                case ComparisonType.NotEqual:
                    return a != b;
                case ComparisonType.Greater:
                    return a > b;
                case ComparisonType.GreaterOrEqual:
                    return a >= b;
                case ComparisonType.Less:
                    return a < b;
                case ComparisonType.LessOrEqual:
                    return a <= b;
            }
            return false;
        }

        #endregion
    }
}
