using System;

namespace BriveTor
{
    /// <summary>
    /// Интерфейс
    /// </summary>
    public interface IProgress
    {
        /// <summary>
        /// Метод, позволяющий установить заголовок.
        /// </summary>
        /// <param name="text"></param>
        void SetHeader(string text);
        /// <summary>
        /// Метод, позволяющий установить выполнить задание.
        /// </summary>
        /// <param name="text"></param>
        void SetCurrentItem(string text);
        /// <summary>
        /// Метод, позволяющий выводить полоску прогресса.
        /// </summary>
        /// <param name="value"></param>
        void SetProgress(double value);
    }    
}
