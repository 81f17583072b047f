/*
 * Named button categories; the shown code references neither value.
 */
using System.Windows.Controls;

namespace ThemeCore
{
    public enum ButtonTypes
    {
        None,
        MainMenuButton
    }
}
