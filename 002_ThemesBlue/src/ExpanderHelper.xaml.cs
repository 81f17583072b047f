/*
 * Toggles an Expander when the left button is pressed anywhere inside it. The handler walks up the
 * visual tree from the clicked element. If it meets a ToggleButton before the Expander, it leaves
 * the click to that button; otherwise it flips IsExpanded on the Expander it reaches.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

namespace Themes.Blue
{
    public partial class ExpanderHelper: ResourceDictionary
    {
        private void Expander_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                var expanderType = typeof(Expander);
                var obj = e.OriginalSource as DependencyObject;

                while (obj != null)
                {
                    if (expanderType.IsAssignableFrom(obj.GetType()))
                        break;
                    if (obj is System.Windows.Controls.Primitives.ToggleButton)
                        return;
                    obj = VisualTreeHelper.GetParent(obj);
                }
                if (obj!=null)
                {
                    var expander = obj as Expander;
                    expander.IsExpanded = !expander.IsExpanded;
                }
            }
        }
    }
}
