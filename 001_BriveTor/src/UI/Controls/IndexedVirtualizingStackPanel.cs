/*
 * Exposes the protected BringIndexIntoView so callers can scroll a virtualized list to an item
 * index.
 */
using System.Windows.Controls;

namespace BriveTor.UI.Controls
{
    #region IndexedVirtualizingStackPanel

    public class IndexedVirtualizingStackPanel : VirtualizingStackPanel
    {
        public void BringIntoView(int index)
        {
            this.BringIndexIntoView(index);
        }
    }

    #endregion
}
