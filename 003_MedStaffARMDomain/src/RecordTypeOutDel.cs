using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: дополнительное основание выбытия в связи с ликвидацией
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeOutDel : DictionaryItem<RecordTypeOutDel>
	{
	}
}
