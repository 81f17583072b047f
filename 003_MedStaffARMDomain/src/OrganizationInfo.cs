/*
 * Pairs an organisation name with its OID in a data-contract object that raises PropertyChanged
 * when either value really changes. The two-argument constructor fills both through the setters,
 * ToString renders them for display or logs, and Clone returns an independent copy. Subscriptions
 * are handled by compare-and-swap accessors on a private delegate field.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class OrganizationInfo : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		private string p_Name;

		private string p_OID;

		/// <summary>
		/// Holds the combined subscriber list; it stays null until the add accessor stores
		/// something.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name
		{
			get
			{
				return this.p_Name;
			}
			set
			{
				if ((this.p_Name != value))
				{
					this.p_Name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string OID
		{
			get
			{
				return this.p_OID;
			}
			set
			{
				if ((this.p_OID != value))
				{
					this.p_OID = value;
					this.OnPropertyChanged("OID");
				}
			}
		}

		/// <summary>
		/// Leaves both strings null; needed by code that creates the object first and sets
		/// properties afterwards.
		/// </summary>
		public OrganizationInfo()
		{
		}

		/// <summary>
		/// Values go through the setters, but a new object has no subscribers, so no events fire
		/// here; passing null for either leaves it null.
		/// </summary>
		public OrganizationInfo(string name, string oid)
		{
			this.Name = name;
			this.OID = oid;
		}

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler _value = value;
				global::System.ComponentModel.PropertyChangedEventHandler target;
				do 
				{
					target = handler;
					// If another thread subscribed between the read and the swap, CompareExchange
					// returns that newer list and the combine is repeated on it.
					global::System.ComponentModel.PropertyChangedEventHandler combine = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(target, _value)));
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler _value = value;
				global::System.ComponentModel.PropertyChangedEventHandler target;
				do 
				{
					target = handler;
					global::System.ComponentModel.PropertyChangedEventHandler combine = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(target, _value)));
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
		}

		/// <summary>
		/// Example: Name "Clinic" and OID "1.2" give Name = 'Clinic', OID = '1.2'; a null value
		/// shows as nothing between the quotes.
		/// </summary>
		public override string ToString()
		{
			return global::System.String.Format("Name = \'{0}\', OID = \'{1}\'", this.Name, this.OID);
		}

		public void OnPropertyChanged(string propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Both members are immutable strings, so copying the references already makes the copy
		/// independent; listeners are not copied.
		/// </summary>
		public OrganizationInfo Clone()
		{
			OrganizationInfo obj = new OrganizationInfo();
			obj.Name = this.Name;
			obj.OID = this.OID;
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
