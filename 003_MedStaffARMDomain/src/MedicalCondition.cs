using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: условия труда
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class MedicalCondition : DictionaryItem<MedicalCondition>
	{
	}
}
