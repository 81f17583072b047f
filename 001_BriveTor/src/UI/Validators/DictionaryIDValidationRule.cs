/*
 * Validation rules for WPF bindings that share a Message property. UniqueValidationRule fails when
 * its predicate reports a conflict. DictionaryIDValidationRule checks values with one static
 * validator shared by all instances and fills {ID} and {Name} in the message from the rejected
 * item.
 */
using System;
using System.Windows.Controls;

namespace BriveTor.UI.Validators
{
    #region BaseValidationRule

    public abstract class BaseValidationRule : ValidationRule
    {
        protected string _message;

        public virtual string Message
        {
            get { return _message; }
            set
            {
                _message = value;
            }
        }

        public BaseValidationRule()
        {
            // Makes the rule run also when the source value is pushed into the target, not only
            // when the user edits it.
            ValidatesOnTargetUpdated = true;
        }
    }

    #endregion

    #region UniqueValidationRule

    /// <summary>
    /// Правило - Уникальное значение
    /// </summary>
    public class UniqueValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Функция-предикат противоречия
        /// </summary>
        public Predicate<object> Function
        {
            get;
            set;
        }

        public UniqueValidationRule()
        {
        }

        public UniqueValidationRule(string message, Predicate<object> function)
        {
            Message = message;
            Function = function;
        }

        public override ValidationResult Validate(object value, global::System.Globalization.CultureInfo cultureInfo)
        {
            // Function must be set, since it is invoked without a null check. A result of true
            // means the value conflicts and yields Message as the error.
            if (Function.Invoke(value))
                return new ValidationResult(false, _message);

            return new ValidationResult(true, null);
        }
    }

    #endregion

    #region DictionaryIDValidationRule

    /// <summary>
    /// Правило - проверка элемента справочника общей функцией-валидатором.
    /// В сообщении заменяются {ID} и {Name}
    /// </summary>
    public class DictionaryIDValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Static, so assigning Validator changes the check for every instance of this rule.
        /// </summary>
        private static Func<object, bool> _validator;
        public static Func<object, bool> Validator
        {
            get { return _validator; }
            set { _validator = value; }
        }

        public override ValidationResult Validate(object value, global::System.Globalization.CultureInfo cultureInfo)
        {
            // A null value or an unset validator counts as valid.
            if (value != null && _validator != null)
            {
                if (!_validator(value))
                {
                    string message = _message;
                    IDictionary dict = value as IDictionary;
                    // For an IDictionary value the placeholders are filled, so Message must be set
                    // for such values. For example, 'Element {ID} not found' gets the item's
                    // StringID in place of {ID}.
                    if (dict != null)
                    {
                        message = message.Replace("{ID}", dict.StringID);
                        message = message.Replace("{Name}", dict.Name);
                    }

                    return new ValidationResult(false, message);
                }
            }

            return new ValidationResult(true, null);
        }
    }

    #endregion
}
