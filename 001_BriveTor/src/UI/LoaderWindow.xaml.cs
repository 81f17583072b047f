/*
 * Shows progress while LoaderTask delegates taken from LoaderManager run on a worker thread
 * started when the window loads. Each task receives the manager and this window, acting as
 * IProgress, and reports through SetHeader, SetCurrentItem and SetProgress. Those methods marshal
 * each update to the UI thread with Dispatcher.BeginInvoke. LoaderManager must be assigned before
 * the window loads, and the window closes itself once Dequeue returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BriveTor.UI
{
	/// <summary>
	/// Interaction logic for LoaderWindow.xaml
	/// </summary>
	public partial class LoaderWindow : IProgress
	{
		public String Header
		{
			get { return (String)GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register("Header", typeof(String), typeof(LoaderWindow),
			new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.AffectsRender, null));

		public String CurrentItem
		{
			get { return (String)GetValue(CurrentItemProperty); }
			set { SetValue(CurrentItemProperty, value); }
		}
		public static readonly DependencyProperty CurrentItemProperty =
			DependencyProperty.Register("CurrentItem", typeof(String), typeof(LoaderWindow),
			new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.AffectsRender, null));

		public double Progress
		{
			get { return (double)GetValue(ProgressProperty); }
			set { SetValue(ProgressProperty, value); }
		}
		public static readonly DependencyProperty ProgressProperty =
			DependencyProperty.Register("Progress", typeof(double), typeof(LoaderWindow),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender, null));

		public LoaderManager LoaderManager
		{
			get { return manager; }
			set { manager = value; }
		}
		/// <summary>
		/// Read by the worker thread, so it must be set before Loaded fires.
		/// </summary>
		private LoaderManager manager;

		/// <summary>
		/// Built once in the constructor and reused for every BeginInvoke call.
		/// </summary>
		private Action<String> actSetHeader;
		private Action<String> actSetCurrentItem;
		private Action<Double> actSetProgress;

		public LoaderWindow()
		{
			InitializeComponent();
			// WPF makes the first window created the application's MainWindow; clearing it here
			// keeps the loader from holding that role.
			if (Application.Current.MainWindow == this)
				Application.Current.MainWindow = null;

			actSetHeader = (e) => { Header = e; };
			actSetCurrentItem = (e) => { CurrentItem = e; };
			actSetProgress = (e) => { Progress = e; };

			// Default header shown until a task sets its own.
			Header = "Заголовок";
		}

		private void This_Loaded(object sender, RoutedEventArgs e)
		{
			// A new Thread is a foreground thread by default, so the process keeps running until
			// the queue is drained.
			var thread = new System.Threading.Thread(Load);
			thread.Start();
		}

		private void Load()
		{
			var task = default(LoaderTask);
			// Tasks run one at a time in dequeue order, and a null task ends the loop.
			while ((task = manager.Dequeue()) != null)
			{
				task(manager, this);
			}
			// Close must run on the UI thread; BeginInvoke queues it without waiting.
			Dispatcher.BeginInvoke(new Action(Close));
		}

		public void SetHeader(String text)
		{
			// Returns at once without blocking the worker; the property is set later on the UI
			// thread.
			Dispatcher.BeginInvoke(actSetHeader, text);
		}

		public void SetCurrentItem(String text)
		{
			Dispatcher.BeginInvoke(actSetCurrentItem, text);
		}

		public void SetProgress(Double value)
		{
			Dispatcher.BeginInvoke(actSetProgress, value);
		}
	}
}
