using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Справочник: причина невыплаты
	/// </summary>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class SkipPaymentReason : DictionaryItem<SkipPaymentReason>
	{
	}
}
