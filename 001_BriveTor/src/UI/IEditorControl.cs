namespace BriveTor.UI
{
    /// <summary>
    /// Интерфейс для работы с окном редактирования объекта.
    /// </summary>
    public interface IEditorControl
    {
        /// <summary>
        /// Сообщает были ли внесены изменения в объект.
        /// </summary>
        bool IsChanged { get; }
        /// <summary>
        /// Сообщает прошли ли объект проверку.
        /// </summary>
        bool IsValid { get; }
    }
}
