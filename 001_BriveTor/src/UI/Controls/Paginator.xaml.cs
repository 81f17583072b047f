/*
 * Draws a pager bar of First, Previous, numbered page, Next and Last buttons and keeps a one-based
 * PageIndex in step with clicks. Each dependency property change ends in Refresh, which sets the
 * visibility, enabled state, templates and border thicknesses of the navigation buttons and then
 * rebuilds the numbered buttons in panPages from scratch. The numbers come in up to three groups
 * (leading edge pages, a window around the current page, trailing edge pages), each drawn by
 * CreateButtonGroup. CreateButtonGroup carries the range already drawn through ref parameters, so
 * a group ending at or before that range is skipped and a gap gets a separator. Changing
 * PageIndex, by a click or a binding, raises the bubbling PageIndexChanged event before the
 * rebuild.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ThemeCore;

namespace BriveTor.UI.Controls
{
	public partial class Paginator : UserControl
	{

		/// <summary>
		/// Border sets for joining adjacent buttons: dropping one side lets two neighbours share a
		/// single border line instead of drawing a doubled one.
		/// </summary>
		private static readonly Thickness thicknessAll = new Thickness(1);
		private static readonly Thickness thicknessNoLeft = new Thickness(0, 1, 1, 1);
		private static readonly Thickness thicknessNoRight = new Thickness(1, 1, 0, 1);
		private static readonly Thickness thicknessNoLeftRight = new Thickness(0, 1, 0, 1);

		/// <summary>
		/// Looked up once for the type, so Application.Current and these theme resources must exist
		/// before the first Paginator is built; FindResource throws on a missing key, and the as
		/// cast yields null for a resource that is not a ControlTemplate.
		/// </summary>
		private static readonly ControlTemplate templatePageButton = Application.Current.FindResource(Theme.PageButton) as ControlTemplate;
		private static readonly ControlTemplate templatePageButtonLeft = Application.Current.FindResource(Theme.PageButtonLeft) as ControlTemplate;
		private static readonly ControlTemplate templatePageButtonRight = Application.Current.FindResource(Theme.PageButtonRight) as ControlTemplate;
		private static readonly ControlTemplate templatePageNavButton = Application.Current.FindResource(Theme.PageNavButton) as ControlTemplate;
		private static readonly ControlTemplate templatePageNavButtonLeft = Application.Current.FindResource(Theme.PageNavButtonLeft) as ControlTemplate;
		private static readonly ControlTemplate templatePageNavButtonRight = Application.Current.FindResource(Theme.PageNavButtonRight) as ControlTemplate;

		/// <summary>
		/// Every property here binds two-way by default, and all except PageIndex route their
		/// changes to OnRefresh, which rebuilds the bar.
		/// </summary>
		public static readonly DependencyProperty FirstAndLastFixedPagesProperty = DependencyProperty.Register("FirstAndLastFixedPages", typeof(Int32), typeof(Paginator), new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));
		public static readonly DependencyProperty MiddleFixedPagesProperty = DependencyProperty.Register("MiddleFixedPages", typeof(Int32), typeof(Paginator), new FrameworkPropertyMetadata(3, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));
		public static readonly DependencyProperty PageCountProperty = DependencyProperty.Register("PageCount", typeof(Int32), typeof(Paginator), new FrameworkPropertyMetadata(10, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));
		/// <summary>
		/// PageIndex is one-based and has its own callback, so a change also raises
		/// PageIndexChanged.
		/// </summary>
		public static readonly DependencyProperty PageIndexProperty = DependencyProperty.Register("PageIndex", typeof(Int32), typeof(Paginator), new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPageIndexPropertyChanged));
		public static readonly DependencyProperty ShowFirstAndLastButtonsProperty = DependencyProperty.Register("ShowFirstAndLastButtons", typeof(Boolean), typeof(Paginator), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));
		public static readonly DependencyProperty ShowPageButtonsProperty = DependencyProperty.Register("ShowPageButtons", typeof(Boolean), typeof(Paginator), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));
		public static readonly DependencyProperty ShowPreviousAndNextButtonsProperty = DependencyProperty.Register("ShowPreviousAndNextButtons", typeof(Boolean), typeof(Paginator), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRefresh));

		/// <summary>
		/// Bubbles, so a parent element can handle page changes without subscribing to this control
		/// directly.
		/// </summary>
		public static readonly RoutedEvent PageIndexChangedEvent = EventManager.RegisterRoutedEvent("PageIndexChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Paginator));

		public Int32 FirstAndLastFixedPages
		{
			get { return (Int32)GetValue(FirstAndLastFixedPagesProperty); }
			set { SetValue(FirstAndLastFixedPagesProperty, value); }
		}

		public Int32 MiddleFixedPages
		{
			get { return (Int32)GetValue(MiddleFixedPagesProperty); }
			set { SetValue(MiddleFixedPagesProperty, value); }
		}

		public Int32 PageCount
		{
			get { return (Int32)GetValue(PageCountProperty); }
			set { SetValue(PageCountProperty, value); }
		}

		public Int32 PageIndex
		{
			get { return (Int32)GetValue(PageIndexProperty); }
			set { SetValue(PageIndexProperty, value); }
		}

		public Boolean ShowFirstAndLastButtons
		{
			get { return (Boolean)GetValue(ShowFirstAndLastButtonsProperty); }
			set { SetValue(ShowFirstAndLastButtonsProperty, value); }
		}

		public Boolean ShowPageButtons
		{
			get { return (Boolean)GetValue(ShowPageButtonsProperty); }
			set { SetValue(ShowPageButtonsProperty, value); }
		}

		public Boolean ShowPreviousAndNextButtons
		{
			get { return (Boolean)GetValue(ShowPreviousAndNextButtonsProperty); }
			set { SetValue(ShowPreviousAndNextButtonsProperty, value); }
		}

		public event RoutedEventHandler PageIndexChanged
		{
			add { AddHandler(PageIndexChangedEvent, value); }
			remove { RemoveHandler(PageIndexChangedEvent, value); }
		}

		public Paginator()
		{
			InitializeComponent();
			// First and Last always sit at the outer ends, so their rounded templates are set once
			// here; Refresh only changes their borders and visibility.
			pageFirst.Template = templatePageNavButtonLeft;
			pageLast.Template = templatePageNavButtonRight;
			// Builds the initial bar from the default values (page 1 of 10), since property
			// callbacks do not run for defaults.
			Refresh();
		}

		private void Page_Button_Click(object sender, RoutedEventArgs e)
		{
			// Tag holds the page number boxed as Int32 by CreateButtonGroup; setting PageIndex
			// goes through OnPageIndexPropertyChanged, which raises the event and rebuilds every
			// button.
			Int32 i = (Int32)(sender as RadioButton).Tag;
			if (PageIndex != i)
			{
				PageIndex = i;
			}
		}

		private void Page_First_Click(object sender, RoutedEventArgs e)
		{
			PageIndex = 1;
		}

		private void Page_Last_Click(object sender, RoutedEventArgs e)
		{
			PageIndex = PageCount;
		}

		private void Page_Previous_Click(object sender, RoutedEventArgs e)
		{
			// No clamping here: the range is kept only by Refresh disabling Previous on page 1 and
			// Next on the last page.
			PageIndex--;
		}

		private void Page_Next_Click(object sender, RoutedEventArgs e)
		{
			PageIndex++;
		}

		/// <summary>
		/// Adds pages first..last as radio buttons, unless last is not beyond pLast, the highest
		/// page drawn so far. On success pFirst and pLast move to this group, so the next call
		/// compares against it. index marks the checked page; total is the page count; showFL and
		/// showPN pick borders and templates for the outer page buttons.
		/// </summary>
		private void CreateButtonGroup(Int32 first, Int32 last, ref Int32 pFirst, ref Int32 pLast, Int32 index, Int32 total, Boolean showFL, Boolean showPN)
		{
			if (pLast < last)
			{
				// A separator marks a gap between this group and the previous one; the group
				// starting at page 1 never gets one.
				if (first > 1 && first > pLast)
				{
					panPages.Children.Add(new Separator() { Width = 10 });
				}
				panPages.BeginInit();
				for (Int32 j = first; j <= last; j++)
				{
					RadioButton button = new RadioButton() { Content = j.ToString(), Tag = j };
					button.Template = templatePageButton;
					button.Margin = new Thickness(0);
					button.Width = 23;
					// Page 1 gets no right border so it shares a single line with its right
					// neighbour, unless it ends its group. The Previous button's right border is
					// dropped as well, and with no Previous or First button page 1 takes the
					// rounded left template instead.
					if (j == 1)
					{
						button.BorderThickness = j == last ? thicknessAll : thicknessNoRight;
						if (showPN)
						{
							pagePrevious.BorderThickness = thicknessNoRight;
						}
						else if (!showFL)
						{
							button.Template = templatePageButtonLeft;
						}
					}
					else if (j == total)
					{
						if (showPN)
						{
							button.BorderThickness = thicknessAll;
						}
						else if (showFL)
						{
							button.BorderThickness = thicknessAll;
						}
						else
						{
							button.Template = templatePageButtonRight;
						}
					}
					else if (j == last)
					{
						button.BorderThickness = thicknessAll;
					}
					else
					{
						button.BorderThickness = thicknessNoRight;
					}
					if (j == index)
					{
						// Radio buttons under the same panel are mutually exclusive, so checking
						// this one shows the current page.
						button.IsChecked = true;
					}
					button.Click += Page_Button_Click;
					panPages.Children.Add(button);
				}
				panPages.EndInit();
				pFirst = first;
				// Recording the range lets later groups that end within it be skipped instead of
				// drawing duplicates.
				pLast = last;
			}
		}

		protected void OnPageIndexChanged()
		{
			// Raised with no payload; handlers read PageIndex from the control.
			RaiseEvent(new RoutedEventArgs(PageIndexChangedEvent));
		}

		protected void Refresh()
		{
			// Properties are read once into locals so the whole rebuild uses one consistent set of
			// values.
			Int32 index = this.PageIndex;
			Int32 count = this.PageCount;
			Int32 edgePages = this.FirstAndLastFixedPages;
			Int32 middlePages = this.MiddleFixedPages;
			Boolean showFirstLast = this.ShowFirstAndLastButtons;
			Boolean showPreviousNext = this.ShowPreviousAndNextButtons;
			Boolean showPages = this.ShowPageButtons;

			// With a single page, index 1 and count 1 make both flags false, so every navigation
			// button is disabled.
			Boolean canGoBack = index != 1;
			Boolean canGoForward = index != count;
			// First and last
			if (showFirstLast)
			{
				pageFirst.Visibility = Visibility.Visible;
				pageLast.Visibility = Visibility.Visible;
				pageFirst.IsEnabled = canGoBack;
				pageLast.IsEnabled = canGoForward;
				if (showPreviousNext)
				{
					// Next to Previous/Next, First drops its right border and Last its left, so
					// each shares a line with its neighbour.
					pageFirst.BorderThickness = thicknessNoRight;
					pageLast.BorderThickness = thicknessNoLeft;
				}
				else
				{
					pageFirst.BorderThickness = thicknessAll;
					pageLast.BorderThickness = thicknessAll;
				}
			}
			else
			{
				pageFirst.Visibility = Visibility.Collapsed;
				pageLast.Visibility = Visibility.Collapsed;
			}
			// Previous and Next
			if (showPreviousNext)
			{
				pagePrevious.Visibility = Visibility.Visible;
				pageNext.Visibility = Visibility.Visible;
				pagePrevious.IsEnabled = canGoBack;
				pageNext.IsEnabled = canGoForward;
				if (showFirstLast)
				{
					// With First/Last present, Previous/Next are inner buttons and take the plain
					// template; otherwise they become the rounded ends.
					pagePrevious.Template = templatePageNavButton;
					pageNext.Template = templatePageNavButton;
				}
				else
				{
					pagePrevious.Template = templatePageNavButtonLeft;
					pageNext.Template = templatePageNavButtonRight;
				}
				if (showPages)
				{
					// Previous and Next join the page row when it is shown, else stand alone with
					// full borders.
					pagePrevious.BorderThickness = thicknessNoRight;
					pageNext.BorderThickness = thicknessNoLeft;
				}
				else
				{
					pagePrevious.BorderThickness = thicknessAll;
					pageNext.BorderThickness = thicknessAll;
				}
			}
			else
			{
				pagePrevious.Visibility = Visibility.Collapsed;
				pageNext.Visibility = Visibility.Collapsed;
			}
			// Pages
			if (showPages)
			{
				panPages.Visibility = Visibility.Visible;
				gridPages.Visibility = Visibility.Collapsed;
				// Numbered buttons are never updated in place; they are all removed and rebuilt on
				// each refresh.
				panPages.Children.Clear();
				// nearStart: the current page is close enough to page 1 that the first fixed block
				// and the middle block run together. With edgePages=1, middlePages=3, pages 1..4
				// count as near the start.
				Boolean nearStart = index <= edgePages + middlePages;
				// nearEnd: the middle block would reach the last fixed block. With count=10,
				// edgePages=1, middlePages=3, any index above 5 sets it, and the middle group then
				// runs to the last page.
				Boolean nearEnd = count < index + edgePages + middlePages;
				// Starting at 0 means the first group, which begins at page 1, is drawn whenever
				// last is at least 1.
				Int32 drawnFirst = 0;
				Int32 drawnLast = 0;
				Int32 first = 1;
				Int32 last;
				if (nearStart)
				{
					if (nearEnd)
					{
						last = count;
					}
					else
					{
						// Near the start the first group runs from 1 through the middle block,
						// e.g. index 3 with middlePages=3 gives pages 1..5.
						last = index + middlePages - 1;
					}
				}
				else
				{
					// Away from the start only the first edgePages pages are drawn, capped at the
					// page count so a short list does not run past its end.
					last = edgePages > count ? count : edgePages;
				}
				// Guards edgePages=0 away from the start, where last is 0 and no leading group
				// exists.
				if (last >= first)
				{
					CreateButtonGroup(first, last, ref drawnFirst, ref drawnLast, index, count, showFirstLast, showPreviousNext);
				}
				if (middlePages > 0)
				{
					// The middle group spans middlePages-1 pages each side of the current one, e.g.
					// index 7 with middlePages=3 gives 5..9. When this overlaps the first group,
					// CreateButtonGroup skips it because its last page is not beyond those already
					// drawn.
					first = index - middlePages + 1;
					// Near the start this window ends exactly where the first group ended, e.g.
					// index 3, middlePages 3 gives 1..5 first and 1..5 here, so it is skipped.
					last = index + middlePages - 1;
					if (nearEnd)
					{
						last = count;
					}
					CreateButtonGroup(first, last, ref drawnFirst, ref drawnLast, index, count, showFirstLast, showPreviousNext);
				}
				if (edgePages > 0)
				{
					// The trailing group holds the last edgePages pages. It is skipped when the
					// middle group already reached the last page.
					first = count - edgePages + 1;
					last = count;
					CreateButtonGroup(first, last, ref drawnFirst, ref drawnLast, index, count, showFirstLast, showPreviousNext);
				}
			}
			else
			{
				panPages.Visibility = Visibility.Collapsed;
				// gridPages replaces the numbered row when page buttons are hidden.
				gridPages.Visibility = Visibility.Visible;
			}
		}

		private static void OnPageIndexPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			Paginator paginator = obj as Paginator;
			if (paginator != null)
			{
				// The event fires before the rebuild, so handlers see the new PageIndex while the
				// old buttons are still in place.
				paginator.OnPageIndexChanged();
				paginator.Refresh();
			}
		}

		/// <summary>
		/// Shared change callback for every property except PageIndex; the cast check skips any
		/// non-Paginator owner.
		/// </summary>
		private static void OnRefresh(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			Paginator paginator = obj as Paginator;
			if (paginator != null)
			{
				paginator.Refresh();
			}
		}

	}
}
