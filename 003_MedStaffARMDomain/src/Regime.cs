using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: режим работы
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Regime : DictionaryItem<Regime>
	{
	}
}
