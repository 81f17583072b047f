using System;

namespace ServiceCore.IO
{
	/// <summary>
	/// Вывод строк в консоль
	/// </summary>
	public class ConsoleWriter
	{
		/// <summary>
		/// Выводит строку в консоль
		/// </summary>
		/// <param name="message">Строка</param>
		public void WriteLine(string message)
		{
			Console.WriteLine(message);
		}
	}
}
