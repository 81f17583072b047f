/*
 * Level is a serializable named entry in a tree: its ID serves as both the numeric and string
 * dictionary key, and the nullable Parent ID links it to its parent entry.
 */
using BriveTor;
using System.Runtime.Serialization;


namespace MedStaff.ARM.Domain
{
	[DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
	public class Level : IHierarchicalDictionary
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
		/// A null Level converts to null and any other Level to its ID, so a Level can be assigned
		/// directly to a nullable ID such as Parent.
		/// </summary>
		public static implicit operator long?(Level value)
		{
			if(value == null)
			return null;
			return value.ID;
		}
	}
}
