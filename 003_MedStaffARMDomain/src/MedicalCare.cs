using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: условия выполнения работы (вид медицинской помощи)
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class MedicalCare : DictionaryItem<MedicalCare>
	{
	}
}
