namespace BriveTor
{
    /// <summary>
    /// Интерфейс для заголовка основного окна приложения.
    /// </summary>
    public interface IARMHeader
    {
        /// <summary>
        /// Заголовок основного окна,
        /// </summary>
        string Header { get; }
        /// <summary>
        /// Secondary line shown under Header in the main window.
        /// </summary>
        string SubHeader { get; }
    }
}
