using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: учебное заведение
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class EducationInstitution : DictionaryItem<EducationInstitution>
	{
	}
}
