using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид работы по должности
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class PositionType : DictionaryItem<PositionType>
	{
	}
}
