using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: квалификационная категория
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class QualificationCategory : DictionaryItem<QualificationCategory>
	{
	}
}
