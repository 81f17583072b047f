using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: вид послевузовского образования
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class PostGraduationEducationType : DictionaryItem<PostGraduationEducationType>
	{
	}
}
