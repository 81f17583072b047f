using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: страна
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Country : DictionaryItem<Country>
	{
	}
}
