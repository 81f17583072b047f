/*
 * One-way converter that passes a bound value to a delegate and returns its result, so bindings
 * can use any function supplied from code.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BriveTor.UI.Converters
{
    #region FuncConverter<T, TResult>

    /// <summary>
    /// Конвертер значения - вызывает функцию
    /// </summary>
    [ValueConversion(typeof(object), typeof(object))]
    public class FuncConverter<T, TResult> : IValueConverter
    {
        private Func<T, TResult> _function;

        /// <summary>
        /// Can be set after construction; Convert throws until a function is assigned.
        /// </summary>
        public Func<T, TResult> Function
        {
            get { return _function; }
            set { _function = value; }
        }

        public FuncConverter()
        {
        }
        public FuncConverter(Func<T, TResult> function)
        {
            _function = function;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (_function == null)
                throw new Exception("Функция конвертации не задана");

            // The value is cast to T, so a value of another type throws before the function runs,
            // and so does null when T is a value type.
            return _function((T)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    #endregion
}
