using System;

namespace BriveTor.UI.Controls
{
    /// <summary>
    /// Перечисление с фильтрами комбобокса
    /// </summary>
    [Flags]
    public enum DictionaryModeTypes
    {
        /// <summary>
        /// Flags enum: values combine bitwise, and None means no filtering.
        /// </summary>
        None = 0,
        /// <summary>
        /// Restricts choices to items that have no children.
        /// </summary>
        LeavesOnly = 1
    }
}
