using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: да/Нет
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class YesNo : DictionaryItem<YesNo>
	{
	}
}
