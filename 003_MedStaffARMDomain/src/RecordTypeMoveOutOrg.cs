using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид перемещения внутри организации при выбытии
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeMoveOutOrg : DictionaryItem<RecordTypeMoveOutOrg>
	{
	}
}
