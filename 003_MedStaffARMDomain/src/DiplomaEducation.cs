/*
 * Describes one diploma (Aim flag, number, series, institution, speciality, TerritoryRf, education
 * type and graduation year) as a data-contract object for change-tracking views. Setters store a
 * value and call OnPropertyChanged only when it differs from the current one, so a notification
 * always means a real change. PropertyChanged subscriptions go through lock-free add and remove
 * accessors on a private delegate field. Clone gives an independent copy in which each nested
 * reference object is cloned rather than shared.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class DiplomaEducation : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		private bool p_Aim;

		private string p_DiplomaNumber;

		private string p_DiplomaSerie;

		private EducationInstitution p_Institution;

		private Speciality p_Speciality;

		private Territory p_TerritoryRf;

		private EducationType p_Type;

		private int p_YearGraduation;

		/// <summary>
		/// Null until the first subscriber is added; OnPropertyChanged checks it before invoking.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Aim
		{
			get
			{
				return this.p_Aim;
			}
			set
			{
				// For a bool only a flip from false to true or back raises the event; a fresh
				// object starts at false.
				if ((this.p_Aim != value))
				{
					this.p_Aim = value;
					this.OnPropertyChanged("Aim");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DiplomaNumber
		{
			get
			{
				return this.p_DiplomaNumber;
			}
			set
			{
				if ((this.p_DiplomaNumber != value))
				{
					this.p_DiplomaNumber = value;
					this.OnPropertyChanged("DiplomaNumber");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DiplomaSerie
		{
			get
			{
				return this.p_DiplomaSerie;
			}
			set
			{
				if ((this.p_DiplomaSerie != value))
				{
					this.p_DiplomaSerie = value;
					this.OnPropertyChanged("DiplomaSerie");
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
		public Speciality Speciality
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Territory TerritoryRf
		{
			get
			{
				return this.p_TerritoryRf;
			}
			set
			{
				// Reference-typed members compare with the != operator of their own type; when it
				// is not overloaded, a different instance with the same content still counts as a
				// change and is announced.
				if ((this.p_TerritoryRf != value))
				{
					this.p_TerritoryRf = value;
					this.OnPropertyChanged("TerritoryRf");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public EducationType Type
		{
			get
			{
				return this.p_Type;
			}
			set
			{
				if ((this.p_Type != value))
				{
					this.p_Type = value;
					this.OnPropertyChanged("Type");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int YearGraduation
		{
			get
			{
				return this.p_YearGraduation;
			}
			set
			{
				// Any int is accepted; an object whose year was never set keeps 0.
				if ((this.p_YearGraduation != value))
				{
					this.p_YearGraduation = value;
					this.OnPropertyChanged("YearGraduation");
				}
			}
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
					// Delegate.Combine with a null list yields just the new handler, so the first
					// subscription needs no special case.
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
					// The swap only succeeds while the field still equals target; otherwise
					// handler takes the newer list and the removal is redone on it.
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
		}

		/// <summary>
		/// Public, so outside code can raise the event for any name, including one that is not a
		/// property of this class.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public DiplomaEducation Clone()
		{
			// Assignments on the new instance raise nothing because it has no subscribers yet.
			DiplomaEducation obj = new DiplomaEducation();
			obj.Aim = this.Aim;
			// Type is a reference object, so it is cloned when present and left null in the copy
			// when absent.
			if ((this.Type != null))
			{
				obj.Type = this.Type.Clone();
			}
			// Strings are immutable, so copying the reference is enough.
			obj.DiplomaNumber = this.DiplomaNumber;
			obj.DiplomaSerie = this.DiplomaSerie;
			if ((this.Institution != null))
			{
				obj.Institution = this.Institution.Clone();
			}
			if ((this.Speciality != null))
			{
				obj.Speciality = this.Speciality.Clone();
			}
			if ((this.TerritoryRf != null))
			{
				obj.TerritoryRf = this.TerritoryRf.Clone();
			}
			// The year is a value type and copies directly.
			obj.YearGraduation = this.YearGraduation;
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
