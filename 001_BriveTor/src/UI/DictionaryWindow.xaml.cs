using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BriveTor.UI.Controls;

namespace BriveTor.UI
{
	/// <summary>
	/// Окно выбора элемента справочника
	/// </summary>
	public partial class DictionaryWindow
	{
		/// <summary>
		/// Какие элементы можно выбрать
		/// </summary>
		public DictionaryModeTypes DictionaryMode { get; set; }

		/// <summary>
		/// Упорядочить элементы по названию
		/// </summary>
		public bool Sort { get; set; }

		/// <summary>
		/// Элементы справочника
		/// </summary>
		public IEnumerable ItemsSource { get; set; }

		/// <summary>
		/// Выбранный элемент: задается до открытия, читается после DialogResult == true
		/// </summary>
		public Object Value { get; set; }

		/// <summary>
		/// Можно ли выбрать элемент; null - можно любой
		/// </summary>
		public Func<object, bool> NodeCanBeSelected { get; set; }

		private TreeViewItem valueNode;

		public DictionaryWindow()
		{
			InitializeComponent();
		}

		private static string GetText(object item)
		{
			var dict = item as IDictionary;
			return dict != null ? dict.Name : Convert.ToString(item);
		}

		/// <summary>
		/// Hierarchical items go under the item whose ItemID is their ParentID; the rest, and those
		/// whose parent is not in the list, are at the top.
		/// </summary>
		private void This_Loaded(object sender, RoutedEventArgs e)
		{
			var items = ItemsSource == null ? new List<object>() : ItemsSource.Cast<object>().ToList();
			if (Sort)
				items = items.OrderBy(GetText).ToList();

			var ids = new HashSet<long>(items.OfType<IDictionary>().Select(d => d.ItemID));
			Func<object, long?> parentOf = item =>
			{
				var h = item as IHierarchicalDictionary;
				return h != null && h.ParentID.HasValue && ids.Contains(h.ParentID.Value) ? h.ParentID : null;
			};

			foreach (var item in items.Where(i => parentOf(i) == null))
				tree.Items.Add(CreateNode(item, items, parentOf));

			// Open the branch down to the current value and select it.
			if (valueNode != null)
			{
				for (var parent = valueNode.Parent as TreeViewItem; parent != null; parent = parent.Parent as TreeViewItem)
					parent.IsExpanded = true;
				valueNode.IsSelected = true;
				valueNode.BringIntoView();
			}
		}

		private TreeViewItem CreateNode(object item, List<object> items, Func<object, long?> parentOf)
		{
			var node = new TreeViewItem { Header = GetText(item), Tag = item };
			var dict = item as IDictionary;
			if (dict != null)
			{
				foreach (var child in items.Where(i => parentOf(i) == dict.ItemID))
					node.Items.Add(CreateNode(child, items, parentOf));
			}

			if (IsValue(item))
				valueNode = node;
			return node;
		}

		/// <summary>
		/// The value may be a copy of a dictionary item, so items of the same type and ItemID match.
		/// </summary>
		private bool IsValue(object item)
		{
			if (Value == null)
				return false;
			if (Equals(item, Value))
				return true;
			var dict = item as IDictionary;
			var value = Value as IDictionary;
			return dict != null && value != null && item.GetType() == Value.GetType() && dict.ItemID == value.ItemID;
		}

		private bool CanSelect(TreeViewItem node)
		{
			if (node == null)
				return false;
			if ((DictionaryMode & DictionaryModeTypes.LeavesOnly) != 0 && node.Items.Count > 0)
				return false;
			return NodeCanBeSelected == null || NodeCanBeSelected(node.Tag);
		}

		private void Accept()
		{
			var node = tree.SelectedItem as TreeViewItem;
			if (!CanSelect(node))
				return;
			Value = node.Tag;
			DialogResult = true;
		}

		private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			btnOk.IsEnabled = CanSelect(tree.SelectedItem as TreeViewItem);
		}

		private void Tree_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Only a double-click on an item accepts it, not one on the scroll bar.
			if (VisualTreeHelperEx.GetParentOfType<TreeViewItem>(e.OriginalSource as DependencyObject) != null)
				Accept();
		}

		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			Accept();
		}
	}
}
