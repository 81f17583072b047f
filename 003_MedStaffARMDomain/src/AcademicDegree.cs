using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: ученая степень
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class AcademicDegree : DictionaryItem<AcademicDegree>
	{
	}
}
