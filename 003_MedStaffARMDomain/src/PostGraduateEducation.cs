/*
 * Records one post-graduate education entry with optional start and end dates, a required document
 * date, degree, diploma number and series, institution, speciality, TerritoryRf, type and an Aim
 * flag. Every setter raises PropertyChanged with its own name only when the stored value actually
 * changes, so bound views see each real edit once. Subscribers live in a private delegate field
 * updated by a compare-and-swap loop. Clone makes a deep copy: value members and strings are
 * copied directly, and each nested reference object is cloned when it is not null.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class PostGraduateEducation : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		private bool p_Aim;

		/// <summary>
		/// Nullable, so a missing start date is stored as null rather than as a sentinel date.
		/// </summary>
		private System.Nullable<System.DateTime> p_DateBegin;

		/// <summary>
		/// Not nullable: if never set it holds DateTime.MinValue, unlike DateBegin and DateEnd.
		/// </summary>
		private System.DateTime p_DateDocum;

		private System.Nullable<System.DateTime> p_DateEnd;

		private AcademicDegree p_Degree;

		private string p_DiplomaNumber;

		private string p_DiplomaSerie;

		private EducationInstitution p_Institution;

		private CertificateSpeciality p_Speciality;

		private Territory p_TerritoryRf;

		private PostGraduationEducationType p_Type;

		/// <summary>
		/// Null until a handler is subscribed; only the add and remove accessors write it.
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
				if ((this.p_Aim != value))
				{
					this.p_Aim = value;
					this.OnPropertyChanged("Aim");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> DateBegin
		{
			get
			{
				return this.p_DateBegin;
			}
			set
			{
				// Lifted comparison: null to null is no change, null to a date or a date to null
				// is a change, and two dates compare by ticks.
				if ((this.p_DateBegin != value))
				{
					this.p_DateBegin = value;
					this.OnPropertyChanged("DateBegin");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DateDocum
		{
			get
			{
				return this.p_DateDocum;
			}
			set
			{
				if ((this.p_DateDocum != value))
				{
					this.p_DateDocum = value;
					this.OnPropertyChanged("DateDocum");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> DateEnd
		{
			get
			{
				return this.p_DateEnd;
			}
			set
			{
				if ((this.p_DateEnd != value))
				{
					this.p_DateEnd = value;
					this.OnPropertyChanged("DateEnd");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public AcademicDegree Degree
		{
			get
			{
				return this.p_Degree;
			}
			set
			{
				// Compared with the != operator of AcademicDegree; without an overload, this is
				// reference identity, so an equal but separate instance still raises the event.
				if ((this.p_Degree != value))
				{
					this.p_Degree = value;
					this.OnPropertyChanged("Degree");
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Territory TerritoryRf
		{
			get
			{
				return this.p_TerritoryRf;
			}
			set
			{
				if ((this.p_TerritoryRf != value))
				{
					this.p_TerritoryRf = value;
					this.OnPropertyChanged("TerritoryRf");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public PostGraduationEducationType Type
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
					// Retries until the combined list replaces exactly the list it was built from,
					// so two concurrent subscriptions cannot overwrite each other.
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
					// Remove takes out the last matching handler; a handler never added leaves the
					// list as it was.
					global::System.ComponentModel.PropertyChangedEventHandler combine = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(target, _value)));
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
		}

		public void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the call does nothing.
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public PostGraduateEducation Clone()
		{
			// The new object has no listeners, so the assignments below raise no notifications.
			PostGraduateEducation obj = new PostGraduateEducation();
			// Type is cloned first, but the order has no effect because the copy raises no events
			// and each member is independent.
			if ((this.Type != null))
			{
				obj.Type = this.Type.Clone();
			}
			obj.Aim = this.Aim;
			// Nullable dates copy as values, so a null start or end date stays null in the copy.
			obj.DateBegin = this.DateBegin;
			obj.DateDocum = this.DateDocum;
			obj.DateEnd = this.DateEnd;
			// Each nested object that is present is cloned, so edits to the copy's degree,
			// institution, speciality, territory or type do not reach this object; absent ones
			// stay null.
			if ((this.Degree != null))
			{
				obj.Degree = this.Degree.Clone();
			}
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
			return obj;
		}

		/// <summary>
		/// The ICloneable form returns the same typed deep copy, boxed as object.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
