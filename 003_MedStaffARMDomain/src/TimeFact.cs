/*
 * Holds one time entry, a start date, an end date and a number of hours, as a data-contract object
 * that raises PropertyChanged when any of the three values changes. Only value types are stored,
 * so Clone simply copies them into a new instance. Subscriptions go through compare-and-swap
 * accessors on a private delegate field.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class TimeFact : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		private System.DateTime p_DateBegin;

		/// <summary>
		/// Never-set dates hold DateTime.MinValue; nothing here keeps DateEnd at or after
		/// DateBegin.
		/// </summary>
		private System.DateTime p_DateEnd;

		/// <summary>
		/// Any double is accepted, including negative values, and it is not derived from the two
		/// dates.
		/// </summary>
		private double p_Hours;

		private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DateBegin
		{
			get
			{
				return this.p_DateBegin;
			}
			set
			{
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

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double Hours
		{
			get
			{
				return this.p_Hours;
			}
			set
			{
				// Plain double comparison: 7.5 over 7.5 is silent, but NaN never equals itself, so
				// assigning NaN raises the event on every assignment.
				if ((this.p_Hours != value))
				{
					this.p_Hours = value;
					this.OnPropertyChanged("Hours");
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
					global::System.ComponentModel.PropertyChangedEventHandler combine = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(target, _value)));
					// Combine and swap repeat until no other thread has replaced the list in
					// between.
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
					// Removing a handler that is not subscribed leaves the list unchanged.
					handler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combine, target);
				}
				while ((handler != target));
			}
		}

		public void OnPropertyChanged(string propertyName)
		{
			// With no handlers attached this does nothing.
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public TimeFact Clone()
		{
			// All three members are value types, so the plain copies below already make the copy
			// fully independent; the copy starts with no subscribers.
			TimeFact obj = new TimeFact();
			obj.DateBegin = this.DateBegin;
			obj.DateEnd = this.DateEnd;
			obj.Hours = this.Hours;
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
