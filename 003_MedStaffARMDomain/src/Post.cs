using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: должность
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Post : DictionaryItem<Post>
	{
	}
}
