using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид образования
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class EducationType : DictionaryItem<EducationType>
	{
	}
}
