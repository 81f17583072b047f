using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: тип прибытия из учебного заведения
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeInStudType : DictionaryItem<RecordTypeInStudType>
	{
	}
}
