namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// Порядок выравнивания текста в ячейке по вертикали
	/// </summary>
	public enum VerticalAlignment
	{
		/// <summary>
		/// Подразумеваемое приложением выравнивание
		/// </summary>
		Automatic,
		/// <summary>
		/// Текст выровнен по вертикали верху
		/// </summary>
		Top,
		/// <summary>
		/// Текст выровнен по вертикали по нижнему краю
		/// </summary>
		Bottom,
		/// <summary>
		/// Текст выровнен по вертикали по центру
		/// </summary>
		Center,
		/// <summary>
		/// Выравнивание слова по ширине, кроме последней строки
		/// </summary>
		[NotSupported]
		Justify,
		/// <summary>
		/// Выравнивание слова в строке с равномерным распределением между краями ячейки
		/// </summary>
		[NotSupported]
		Distributed,
		/// <summary>
		/// Выравнивание слова в строке с равномерным распределением, кроме последней строки
		/// </summary>
		[NotSupported]
		JustifyDistributed
	}
}
