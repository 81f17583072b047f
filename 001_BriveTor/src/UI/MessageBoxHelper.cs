using System.Windows;

namespace BriveTor.UI
{
    /// <summary>
    /// Сообщения пользователю с заголовком приложения
    /// </summary>
    public static class MessageBoxHelper
    {
        /// <summary>
        /// Вопрос "Да/Нет"; true, если пользователь ответил "Да"
        /// </summary>
        public static bool AskYesNo(string text)
        {
            return MessageBox.Show(text, AssemblyInfo.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        public static void ShowError(string text)
        {
            MessageBox.Show(text, AssemblyInfo.Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
