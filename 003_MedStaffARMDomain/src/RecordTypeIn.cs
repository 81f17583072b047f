using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: причина прибытия
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeIn : DictionaryItem<RecordTypeIn>
	{
	}
}
