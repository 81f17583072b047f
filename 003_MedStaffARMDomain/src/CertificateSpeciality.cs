using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: специальность сертификата
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class CertificateSpeciality : DictionaryItem<CertificateSpeciality>
	{
	}
}
