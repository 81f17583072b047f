using ServiceCore.IO;

namespace ServiceCore.Logger
{
	/// <summary>
	/// Вывод диагностических сообщений в консоль
	/// </summary>
	public class ConsoleLogger : BaseLogger
	{
		/// <summary>
		/// All output from this logger goes through this single writer, created once per logger
		/// instance.
		/// </summary>
		private ConsoleWriter writer;
		/// <summary>
		/// Вывод диагностических сообщений в консоль
		/// </summary>
		public ConsoleLogger()
		{
			writer = new ConsoleWriter();
		}

		/// <summary>
		/// Метод, вызывающийся при записи отладочного сообщения
		/// </summary>
		/// <param name="message">Собщение для записи</param>
		protected override void WriteLog(string message)
		{
			// Receives the text already prepared by BaseLogger; this class only chooses the
			// console as destination.
			writer.WriteLine(message);
		}
	}
}
