/*
 * Searches the visual tree for an element of a given type, either downward depth-first or upward
 * from a start element, and returns null when nothing matches.
 */
using System.Windows;
using System.Windows.Media;

namespace BriveTor.UI
{
    public static class VisualTreeHelperEx
    {
        /// <summary>
        /// Depth-first with children in index order: a child's whole subtree is searched before its
        /// next sibling, and the starting value itself is never tested.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject value)
            where T : DependencyObject
        {
            var count = VisualTreeHelper.GetChildrenCount(value);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(value, i);
                if (child is T)
                {
                    return child as T;
                }
                else
                {
                    var result = GetChildOfType<T>(child);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the downward search, this one tests value first, so an element that is already a
        /// T returns itself.
        /// </summary>
        public static T GetParentOfType<T>(DependencyObject value)
            where T : DependencyObject
        {
            var parent = value;

            while (parent != null)
            {
                if (parent is T)
                {
                    return parent as T;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }

            return null;
        }
    }
}
