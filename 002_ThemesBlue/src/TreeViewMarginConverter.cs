/*
 * Indents tree items by nesting depth. The converter turns a TreeViewItem into a left margin of
 * Length times its depth. GetDepth finds that depth by counting TreeViewItem ancestors in the
 * visual tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Themes.Blue
{
    public class TreeViewMarginConverter: IValueConverter
    {
        public double Length {get; set;}

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as TreeViewItem;
            // Anything other than a TreeViewItem gets a zero margin. For example, Length 19 and
            // depth 2 give a left margin of 38.
            return item == null ? new Thickness(0) : new Thickness(Length*TreeViewItemExtensions.GetDepth(item), 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    public static class TreeViewItemExtensions
    {
        /// <summary>
        /// Top-level items have depth 0, and each level adds one by recursing through GetParent, so
        /// the cost grows with depth times visual-tree distance.
        /// </summary>
        public static int GetDepth(this TreeViewItem item)
        {
            var parent=GetParent(item);
            return (parent!=null) ?
                (GetDepth(parent) + 1):
                (0);
        }
        /// <summary>
        /// Climbs until it reaches a TreeViewItem or the TreeView. Reaching the TreeView or the
        /// root of the visual tree yields null.
        /// </summary>
        private static TreeViewItem GetParent(TreeViewItem item)
        {
            var parent = VisualTreeHelper.GetParent(item);
            while (parent != null && !(parent is TreeViewItem || parent is TreeView))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
 
            return parent as TreeViewItem;
        }
    }
}
