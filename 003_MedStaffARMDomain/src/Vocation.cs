/*
 * Describes one absence period by its AbsenceType and start and end dates, as a data-contract
 * object that announces each real property change through PropertyChanged. Setters skip the store
 * and the event when the value is unchanged. Clone returns a copy that owns its own AbsenceType
 * object and has no subscribers.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class Vocation : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		/// <summary>
		/// Reference object; may be null, and Clone keeps that null.
		/// </summary>
		private AbsenceType p_AbsenceReason;

		private System.DateTime p_DateBegin;

		private System.DateTime p_DateEnd;

		/// <summary>
		/// Subscriber list built by the add accessor; null means nobody is listening.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public AbsenceType AbsenceReason
		{
			get
			{
				return this.p_AbsenceReason;
			}
			set
			{
				// Uses the != operator of AbsenceType, so a separate instance counts as a change
				// unless that type defines equality by value.
				if ((this.p_AbsenceReason != value))
				{
					this.p_AbsenceReason = value;
					this.OnPropertyChanged("AbsenceReason");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DateBegin
		{
			get
			{
				return this.p_DateBegin;
			}
			set
			{
				// DateTime comparison is by ticks, so a value that differs only in Kind is not
				// reported; a never-set date is DateTime.MinValue.
				if ((this.p_DateBegin != value))
				{
					this.p_DateBegin = value;
					this.OnPropertyChanged("DateBegin");
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DateEnd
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
					// The new list is stored only if the field still holds target; otherwise the
					// loop rebuilds it from the list another thread stored.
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

		public void OnPropertyChanged(string propertyName)
		{
			// Public, so callers may raise the event with any name they pass in.
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public Vocation Clone()
		{
			// A fresh instance with no listeners, so the assignments below raise no events.
			Vocation obj = new Vocation();
			// Cloned rather than shared, so changing the copy's reason leaves this object's
			// untouched.
			if ((this.AbsenceReason != null))
			{
				obj.AbsenceReason = this.AbsenceReason.Clone();
			}
			obj.DateBegin = this.DateBegin;
			obj.DateEnd = this.DateEnd;
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
