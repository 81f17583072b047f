using System;

namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// Стиль линии, которая отрисовывает границу
	/// </summary>
	public enum LineStyle
	{
		/// <summary>
		/// Нет линий
		/// </summary>
		None,
		
		/// <summary>
		/// Простые линии
		/// </summary>
		Continuous,
		/// <summary>
		/// Штриховая линия
		/// </summary>
		Dash,
		/// <summary>
		/// Пунктирная линия
		/// </summary>
		Dot,
		/// <summary>
		/// Линия в штрихе и точке
		/// </summary>
		DashDot,
		/// <summary>
		/// Линия состоит из двух точек и штриха
		/// </summary>
		DashDotDot,
		/// <summary>
		/// Диагональной линии
		/// </summary>
		[NotSupported]
		SlantDashDot,
		/// <summary>
		/// Двойной линии
		/// </summary>
		[NotSupported]
		Double
	}
}
