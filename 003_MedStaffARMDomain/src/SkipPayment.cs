/*
 * Describes one period with a start date, an end date and a SkipPaymentReason, as a data-contract
 * object that raises PropertyChanged whenever a property really changes. Setters compare before
 * storing, so reassigning the current value is silent. Clone gives a copy with its own reason
 * object.
 */
namespace MedStaff.ARM.Domain
{
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.rosminzdrav.ru/MedStaff")]
	public class SkipPayment : global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
	{
		/// <summary>
		/// Never-set dates hold DateTime.MinValue, and nothing here checks that DateBegin comes
		/// before DateEnd.
		/// </summary>
		private System.DateTime p_DateBegin;

		private System.DateTime p_DateEnd;

		private SkipPaymentReason p_Reason;

		/// <summary>
		/// Combined delegate of all subscribers; null when there are none.
		/// </summary>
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
				// DateTime equality compares ticks only, so changing just the Kind of the date
				// raises no event.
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
		public SkipPaymentReason Reason
		{
			get
			{
				return this.p_Reason;
			}
			set
			{
				// Compared with the != operator of SkipPaymentReason; without an overload,
				// assigning a different instance with the same content still counts as a change.
				if ((this.p_Reason != value))
				{
					this.p_Reason = value;
					this.OnPropertyChanged("Reason");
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
					// If the field changed after it was read, CompareExchange hands back the
					// current list and the loop combines again, so no concurrent subscription is
					// lost.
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
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public SkipPayment Clone()
		{
			// The fresh object has no subscribers, so the copies below raise nothing and listeners
			// are not transferred.
			SkipPayment obj = new SkipPayment();
			obj.DateBegin = this.DateBegin;
			obj.DateEnd = this.DateEnd;
			// The reason is cloned when present so the copy does not share it; a null reason stays
			// null.
			if ((this.Reason != null))
			{
				obj.Reason = this.Reason.Clone();
			}
			return obj;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
