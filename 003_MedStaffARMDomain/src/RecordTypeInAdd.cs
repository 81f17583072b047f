using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: дополнительное основание прибытия
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeInAdd : DictionaryItem<RecordTypeInAdd>
	{
	}
}
