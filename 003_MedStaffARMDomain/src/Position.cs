using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: специальность работника
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Position : DictionaryItem<Position>
	{
	}
}
