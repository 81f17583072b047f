using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид отсутствия на работе
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class AbsenceType : DictionaryItem<AbsenceType>
	{
	}
}
