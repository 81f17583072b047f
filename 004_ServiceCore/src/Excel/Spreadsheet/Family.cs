using System.ServiceModel;

namespace ServiceCore.Excel.Spreadsheet
{
	/// <summary>
	/// Семейство шрифтов
	/// </summary>
	public enum Family
	{
		/// <summary>
		/// Semantic embedding (embedded); preferred familysemantics are automatic
		/// </summary>
		Automatic,
		/// <summary>
		/// Decorative
		/// </summary>
		Decorative,
		/// <summary>
		/// Modern
		/// </summary>
		Modern,
		/// <summary>
		/// Roman
		/// </summary>
		Roman,
		/// <summary>
		/// Script
		/// </summary>
		Script,
		/// <summary>
		/// Swiss
		/// </summary>
		Swiss
	}
}
