using System;

namespace ServiceCore.Excel
{
	/// <summary>
	/// Стиль шрифта
	/// </summary>
	[Flags]
	public enum FontStyle
	{
		/// <summary>
		/// Обычный 
		/// </summary>
		Regular = 0,

		/// <summary>
		/// Жирный
		/// </summary>
		Bold = 1,

		/// <summary>
		/// Курсивный
		/// </summary>
		Italic = 2,

		/// <summary>
		/// Подчеркнутый
		/// </summary>
		Underline = 4,

		/// <summary>
		/// Зачеркнутый
		/// </summary>
		Strikeout = 8
	}
}
