namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// Формат для отображения числа
	/// </summary>
	public enum NumberFormat
	{
		/// <summary>
		/// Основной
		/// </summary>
		General,
		/// <summary>
		/// Общий числовой
		/// </summary>
		GeneralNumber,
		/// <summary>
		/// Общий формат даты
		/// </summary>
		GeneralDate,
		/// <summary>
		/// Полный формат даты: день, месяц, год
		/// </summary>
		LongDate,
		/// <summary>
		/// Средний формат даты: день, месяц-прописью, 4-разрядный год
		/// </summary>
		MediumDate,
		/// <summary>
		/// Краткий формат даты: день, месяц, год
		/// </summary>
		ShortDate,
		/// <summary>
		/// Полный формат времени: часы, минуты, секунды
		/// </summary>
		LongTime,
		/// <summary>
		/// Средний формат времени: часы, минуты, AM/PM
		/// </summary>
		MediumTime,
		/// <summary>
		/// Краткий формат времени: часы, минуты
		/// </summary>
		ShortTime,
		/// <summary>
		/// Денежный формат с учетом языковых настроек национальных валют
		/// </summary>
		Currency,
		/// <summary>
		/// Денежный формат с учетом языковых настроек евровалюты
		/// </summary>
		EuroCurrency,
		/// <summary>
		/// Формат для дробей с заданным количество знаков после запятой
		/// </summary>
		Fixed,
		/// <summary>
		/// Стандартный числовой формат с учетом языковых настроек;
		/// </summary>
		Standard,
		/// <summary>
		/// Процентный формат; умножает значение ячейки на 100 и 
		/// добавляет к результату знак процента.
		/// </summary>
		Percent,
		/// <summary>
		/// Числовой формат, отображение чисел в экспоненциальном формате
		/// </summary>
		Scientific,
		/// <summary>
		/// Формат, указывающий "Yes"; To определяется как "(yes; YES; Yes)"
		/// </summary>
		Yes,
		/// <summary>
		/// Формат, указывающий "No"; To определяется как "(no; NO; No)"
		/// </summary>
		No,
		/// <summary>
		/// Формат, указывающий "True"; To определяется как "(true; TRUE; True)"
		/// </summary>
		True,
		/// <summary>
		/// Формат, указывающий "False"; To определяется как "(false; FALSE; False)"
		/// </summary>
		False,
		/// <summary>
		/// Формат, указывающий "On"; To определяется как "(on; ON; On)"
		/// </summary>
		On,
		/// <summary>
		/// Формат, указывающий "Off"; To определяется как "(off; OFF; Off)"
		/// </summary>
		Off
	}
}
