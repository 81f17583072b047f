/*
 * Holds one certificate record (number, series, issue date, institution and speciality) as a
 * data-contract object that reports each real change through PropertyChanged and can copy itself.
 * Each setter compares the incoming value with the stored one and, only when they differ, stores
 * it and raises the event with the property's name. Subscribers are kept in one delegate field
 * that is updated with a compare-and-swap loop. Clone rebuilds the object through the same setters
 * and clones the nested institution and speciality objects.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class CertificateEducation : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		private string p_CertificateNumber;

		private string p_CertificateSerie;

		private EducationInstitution p_Institution;

		private System.DateTime p_IssueDate;

		private CertificateSpeciality p_Speciality;

		/// <summary>
		/// Backing multicast delegate for PropertyChanged; null means nobody is subscribed, and
		/// only the add and remove accessors below assign it.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string CertificateNumber
		{
			get
			{
				return this.p_CertificateNumber;
			}
			set
			{
				// Strings compare by value, so assigning equal text, or null over null, raises
				// nothing.
				if ((this.p_CertificateNumber != value))
				{
					this.p_CertificateNumber = value;
					this.OnPropertyChanged("CertificateNumber");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string CertificateSerie
		{
			get
			{
				return this.p_CertificateSerie;
			}
			set
			{
				if ((this.p_CertificateSerie != value))
				{
					this.p_CertificateSerie = value;
					this.OnPropertyChanged("CertificateSerie");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public EducationInstitution Institution
		{
			get
			{
				return this.p_Institution;
			}
			set
			{
				if ((this.p_Institution != value))
				{
					this.p_Institution = value;
					this.OnPropertyChanged("Institution");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime IssueDate
		{
			get
			{
				return this.p_IssueDate;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs just in Kind is
				// treated as unchanged.
				if ((this.p_IssueDate != value))
				{
					this.p_IssueDate = value;
					this.OnPropertyChanged("IssueDate");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public CertificateSpeciality Speciality
		{
			get
			{
				return this.p_Speciality;
			}
			set
			{
				if ((this.p_Speciality != value))
				{
					this.p_Speciality = value;
					this.OnPropertyChanged("Speciality");
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Reads the list, combines the handler in, and stores the result only if the field
				// still holds what was read; if another thread changed it meanwhile,
				// CompareExchange returns that newer list and the loop retries from it.
				global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler _value = value;
				global::System.ComponentModel.PropertyChangedEventHandler target;
				do 
				{
					target = handler;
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
					// Delegate.Remove drops the last occurrence of the handler; a handler that was
					// never added leaves the list as it was.
					global::System.ComponentModel.PropertyChangedEventHandler combine = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(target, _value)));
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
		}

		public void OnPropertyChanged(string propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public CertificateEducation Clone()
		{
			// The fresh object has no subscribers, so the assignments below raise no events and
			// listeners are never carried over to the copy.
			CertificateEducation obj = new CertificateEducation();
			// A null institution stays null in the copy; otherwise it is cloned, so later edits to
			// the copy do not reach this object.
			if ((this.Institution != null))
			{
				obj.Institution = this.Institution.Clone();
			}
			obj.IssueDate = this.IssueDate;
			obj.CertificateNumber = this.CertificateNumber;
			obj.CertificateSerie = this.CertificateSerie;
			if ((this.Speciality != null))
			{
				obj.Speciality = this.Speciality.Clone();
			}
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
