/*
 * Shows a value picked from a dictionary that DictionaryStore returns for a key. The key comes
 * first from the DynamicDictionaryKey callback and otherwise from DictionaryKey. It is stored in
 * _dictionaryKey and worked out again on Loaded, on key changes after load, and on each button
 * click or Return/Space key. Opening first raises the bubbling OpenSelector event, and a handler
 * that marks it handled stops the built-in DictionaryWindow dialog from opening. Each Value change
 * raises ValueChanged and rebuilds ValueText through ValueTextConverter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BriveTor.UI.Controls
{
	/// <summary>
	/// Interaction logic for DictionarySelector.xaml
	/// </summary>
	public partial class DictionarySelector
	{
		/// <summary>
		/// Fallback selection filter, passed to the dialog only when the dictionary entry supplies
		/// none of its own.
		/// </summary>
		public Func<object, Boolean> NodeCanBeSelected
		{
			get { return (Func<object, Boolean>)GetValue(NodeCanBeSelectedProperty); }
			set { SetValue(NodeCanBeSelectedProperty, value); }
		}
		public static readonly DependencyProperty NodeCanBeSelectedProperty =
			DependencyProperty.Register("NodeCanBeSelected", typeof(Func<object, Boolean>), typeof(DictionarySelector), new FrameworkPropertyMetadata(null));

		public Object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
		/// <summary>
		/// Binds two-way by default, so a dialog pick or a clear is written back to a binding
		/// source that sets no Mode; each change runs OnValuePropertyChanged.
		/// </summary>
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value", typeof(Object), typeof(DictionarySelector),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

		public String ValueText
		{
			get { return (String)GetValue(ValueTextProperty); }
			set { SetValue(ValueTextProperty, value); }
		}
		/// <summary>
		/// Display text derived from Value; UpdateValueText overwrites anything set here on the
		/// next Value or converter change.
		/// </summary>
		public static readonly DependencyProperty ValueTextProperty =
			DependencyProperty.Register("ValueText", typeof(String), typeof(DictionarySelector), new FrameworkPropertyMetadata(null));

		public Func<Object, String> ValueTextConverter
		{
			get { return (Func<Object, String>)GetValue(ValueTextConverterProperty); }
			set { SetValue(ValueTextConverterProperty, value); }
		}
		/// <summary>
		/// The change callback rebuilds ValueText, so replacing the converter updates the text even
		/// when Value stays the same.
		/// </summary>
		public static readonly DependencyProperty ValueTextConverterProperty =
			DependencyProperty.Register("ValueTextConverter", typeof(Func<Object, String>), typeof(DictionarySelector),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnValueTextConverterPropertyChanged));

		public Object DictionaryKey
		{
			get { return GetValue(DictionaryKeyProperty); }
			set { SetValue(DictionaryKeyProperty, value); }
		}
		public static readonly DependencyProperty DictionaryKeyProperty =
			DependencyProperty.Register("DictionaryKey", typeof(Object), typeof(DictionarySelector),
			new FrameworkPropertyMetadata(null, OnDictionaryKeyPropertyChanged));

		public Func<DictionarySelector, Object> DynamicDictionaryKey
		{
			get { return (Func<DictionarySelector, Object>)GetValue(DynamicDictionaryKeyProperty); }
			set { SetValue(DynamicDictionaryKeyProperty, value); }
		}
		/// <summary>
		/// Shares its change callback with DictionaryKey, and wins over it whenever it is set.
		/// </summary>
		public static readonly DependencyProperty DynamicDictionaryKeyProperty =
			DependencyProperty.Register("DynamicDictionaryKey", typeof(Func<DictionarySelector, Object>), typeof(DictionarySelector),
			new FrameworkPropertyMetadata(null, OnDictionaryKeyPropertyChanged));

		/// <summary>
		/// Bubbles, so an ancestor can handle it and supply its own selection UI.
		/// </summary>
		public static readonly RoutedEvent OpenSelectorEvent = EventManager.RegisterRoutedEvent(
			"OpenSelector", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DictionarySelector));
		public event RoutedEventHandler OpenSelector
		{
			add { AddHandler(OpenSelectorEvent, value); }
			remove { RemoveHandler(OpenSelectorEvent, value); }
		}

		public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
			"ValueChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DictionarySelector));
		public event RoutedEventHandler ValueChanged
		{
			add { AddHandler(ValueChangedEvent, value); }
			remove { RemoveHandler(ValueChangedEvent, value); }
		}

		/// <summary>
		/// Last key that was worked out; it keeps its previous value when both key sources are
		/// null.
		/// </summary>
		protected Object _dictionaryKey;

		public DictionarySelector()
		{
			InitializeComponent();
			// Key changes made before load are skipped by OnDictionaryKeyPropertyChanged, so they
			// are applied here once the control is loaded.
			Loaded += (sender, e) =>
				{
					OnDictionaryKeyChanged();
				};
		}

		private void ClearButton_Click(Object sender, RoutedEventArgs e)
		{
			Value = null;
		}

		private void DictionaryButton_Click(Object sender, RoutedEventArgs e)
		{
			// Works the key out again so that DynamicDictionaryKey sees the control's current
			// state before the dialog opens.
			OnDictionaryKeyChanged();

			var args = new RoutedEventArgs { RoutedEvent = OpenSelectorEvent };
			RaiseEvent(args);
			// A handled OpenSelector replaces the built-in dialog entirely.
			if (args.Handled)
				return;

			if (_dictionaryKey == null)
				return;

			var dictionaryInfo = DictionaryStore.Instance[_dictionaryKey];
			// The dialog starts with the current Value, and the dictionary's own NodeCanBeSelected
			// takes precedence over this control's.
			var dictionaryWindow = new DictionaryWindow
				{
					Title = dictionaryInfo.Header,
					DictionaryMode = dictionaryInfo.DictionaryMode,
					Sort = dictionaryInfo.Sort,
					ItemsSource = dictionaryInfo.Data,
					Value = Value,
					NodeCanBeSelected = dictionaryInfo.NodeCanBeSelected ?? NodeCanBeSelected
				};

			// Climbs the visual tree to the nearest Window, which becomes the modal dialog's
			// Owner.
			var parent = VisualTreeHelper.GetParent(this);
			while (!(parent is Window))
				parent = VisualTreeHelper.GetParent(parent);

			dictionaryWindow.Owner = parent as Window;

			var result = dictionaryWindow.ShowDialog();
			// ShowDialog returns bool?; only true applies the pick, so cancelling or closing the
			// dialog keeps the old Value.
			if (result == true)
				Value = dictionaryWindow.Value;
		}

		private void TextBox_PreviewKeyDown(Object sender, KeyEventArgs e)
		{
			// PreviewKeyDown runs before the TextBox handles the key, and the event is not marked
			// handled, so the TextBox still receives it.
			switch (e.Key)
			{
				case Key.Return:
				case Key.Space:
					DictionaryButton_Click(sender, e);
					break;

				case Key.Delete:
					ClearButton_Click(sender, e);
					break;
			}
		}

		protected void UpdateValueText()
		{
			var value = Value;
			var converter = ValueTextConverter;
			// With no converter a null Value gives null text, and any other value gives its
			// ToString().
			if (converter == null)
				ValueText = value == null ? null : value.ToString();
			else
				ValueText = converter(value);
		}

		protected void OnDictionaryKeyChanged()
		{
			// Callback first, then the static key; with neither set, _dictionaryKey is left as it
			// was.
			if (DynamicDictionaryKey != null)
				_dictionaryKey = DynamicDictionaryKey(this);
			else if (DictionaryKey != null)
				_dictionaryKey = DictionaryKey;

			if (_dictionaryKey != null)
			{
				var dictionaryInfo = DictionaryStore.Instance[_dictionaryKey];
				// A converter from the dictionary entry replaces any converter assigned earlier,
				// including one set in markup.
				if (dictionaryInfo != null)
					ValueTextConverter = dictionaryInfo.ValueTextConverter;
			}

			// The default reads Name through dynamic binding at run time, so a non-null value with
			// no Name member throws when its text is built.
			if (ValueTextConverter == null)
				ValueTextConverter = (dynamic x) => x == null ? null : x.Name;
		}

		protected void OnValueChanged()
		{
			// The event is raised before the text is rebuilt, so ValueChanged handlers still read
			// the previous ValueText.
			RaiseEvent(new RoutedEventArgs(ValueChangedEvent));
			UpdateValueText();
		}

		private static void OnDictionaryKeyPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var selector = obj as DictionarySelector;
			// Changes made before load are ignored here; the Loaded handler applies them instead.
			if (selector != null && selector.IsLoaded)
				selector.OnDictionaryKeyChanged();
		}

		private static void OnValuePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var selector = obj as DictionarySelector;
			if (selector != null)
				selector.OnValueChanged();
		}

		private static void OnValueTextConverterPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var selector = obj as DictionarySelector;
			if (selector != null)
				selector.UpdateValueText();
		}
	}
}
