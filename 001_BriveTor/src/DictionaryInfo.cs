using System;
using System.Collections;
using BriveTor.UI.Controls;

namespace BriveTor
{
    /// <summary>
    /// Описание справочника: заголовок окна выбора, режим, сортировка и элементы
    /// </summary>
    public class DictionaryInfo
    {
        /// <summary>
        /// Заголовок окна выбора
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Какие элементы можно выбрать
        /// </summary>
        public DictionaryModeTypes DictionaryMode { get; set; }

        /// <summary>
        /// Упорядочить элементы по названию
        /// </summary>
        public bool Sort { get; set; }

        /// <summary>
        /// Элементы справочника
        /// </summary>
        public IEnumerable Data { get; set; }

        /// <summary>
        /// Можно ли выбрать элемент; null - можно любой
        /// </summary>
        public Func<object, bool> NodeCanBeSelected { get; set; }

        /// <summary>
        /// Текст выбранного значения; null - оставить преобразование поля выбора
        /// </summary>
        public Func<object, string> ValueTextConverter { get; set; }
    }
}
