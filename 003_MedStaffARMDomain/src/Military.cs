using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид учета личного состава
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Military : DictionaryItem<Military>
	{
	}
}
