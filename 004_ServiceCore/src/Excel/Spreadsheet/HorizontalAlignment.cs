namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// Порядок выравнивания текста в ячейке по горизонтали
	/// </summary>
	public enum HorizontalAlignment
	{
		/// <summary>
		/// Подразумеваемое приложением выравнивание
		/// </summary>
		Automatic,
		/// <summary>
		/// Выравнивание по левому краю
		/// </summary>
		Left,
		/// <summary>
		/// Выравнивание по центру
		/// </summary>
		Center,
		/// <summary>
		/// Выравнивание по правому краю
		/// </summary>
		Right,
		/// <summary>
		/// Заполнение ячейки
		/// </summary>
		[NotSupported]
		Fill,
		/// <summary>
		/// Выравнивание слова по ширине, кроме последней строки
		/// </summary>
		[NotSupported]
		Justify,
		/// <summary>
		/// Выравнивание по ширине выделения
		/// </summary>
		[NotSupported]
		CenterAcrossSelection,
		/// <summary>
		/// Равномерно распределенное выравнивание между краями ячейки
		/// </summary>
		[NotSupported]
		Distributed,
		/// <summary>
		/// Распределенное выравнивание, кроме последней строки
		/// </summary>
		[NotSupported]
		JustifyDistributed
	}
}
