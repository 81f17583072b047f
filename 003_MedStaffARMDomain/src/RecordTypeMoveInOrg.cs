using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид перемещения внутри организации при прибытии
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class RecordTypeMoveInOrg : DictionaryItem<RecordTypeMoveInOrg>
	{
	}
}
