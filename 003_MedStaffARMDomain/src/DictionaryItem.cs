using BriveTor;
using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	/// <summary>
	/// Элемент справочника: общая часть всех справочников записей, по образцу Level
	/// </summary>
	/// <typeparam name="T">Тип справочника</typeparam>
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public abstract class DictionaryItem<T> : IHierarchicalDictionary where T : DictionaryItem<T>
	{
		[DataMember]
		public long ID { get; set; }
		long IDictionary.ItemID
		{
			get { return ID; }
		}
		string IDictionary.StringID
		{
			get { return ID.ToString(); }
		}
		long? IHierarchicalDictionary.ParentID
		{
			get { return Parent; }
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public long? Parent { get; set; }

		public override string ToString()
		{
			return string.Format( "ID = '{0}', Name = '{1}'",
			                ID,Name );
		}

		/// <summary>
		/// Every member is a value or a string, so a member-wise copy is a full copy.
		/// </summary>
		public T Clone()
		{
			return (T)MemberwiseClone();
		}
	}
}
