namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// расположение линии границы
	/// </summary>
	public enum Position
	{
		/// <summary>
		/// Слева от ячейки, вертикальная
		/// </summary>
		Left,
		/// <summary>
		/// Сверху ячейки, горизонтальная
		/// </summary>
		Top,
		/// <summary>
		/// Справа от ячейки, вертикальная
		/// </summary>
		Right,
		/// <summary>
		/// Снизу ячейки, горизонтальная
		/// </summary>
		Bottom,
		/// <summary>
		/// Диагональная слева
		/// </summary>
		[NotSupported]
		DiagonalLeft,
		/// <summary>
		/// Диагональная справа
		/// </summary>
		[NotSupported]
		DiagonalRight
	}
}
