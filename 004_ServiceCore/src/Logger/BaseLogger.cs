using System;

namespace ServiceCore.Logger
{
	/// <summary>
	/// Общая часть логгеров: готовит строку сообщения и передает ее наследнику
	/// </summary>
	public abstract class BaseLogger : ILogger
	{
		/// <summary>
		/// Запись подготовленной строки
		/// </summary>
		/// <param name="message">Строка с датой, временем и текстом сообщения</param>
		protected abstract void WriteLog(string message);

		/// <summary>
		/// Вывод отладочного сообщения
		/// </summary>
		/// <param name="message">Сообщение</param>
		public virtual void Write(object message)
		{
			WriteLog(string.Format("{0:dd.MM.yyyy HH:mm:ss} {1}", DateTime.Now, message));
		}

		/// <summary>
		/// Вывод группы отладочных сообщений, каждое отдельной строкой
		/// </summary>
		/// <param name="messageGroup">Группа</param>
		public virtual void Write(params object[] messageGroup)
		{
			if (messageGroup == null)
				return;
			foreach (object message in messageGroup)
				Write(message);
		}
	}
}
