namespace ServiceCore.Logger
{
	/// <summary>
	/// Сервис для вывода диагностических сообщения
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// Вывод отладочного сообщения
		/// </summary>
		/// <param name="message">Сообщение</param>
		void Write(object message);
		/// <summary>
		/// Вывод группы отладочных сообщений
		/// </summary>
		/// <param name="messageGroup">Группа</param>
		void Write(params object[] messageGroup);
	}
}
