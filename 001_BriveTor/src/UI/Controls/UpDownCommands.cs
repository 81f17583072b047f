/*
 * Declares four routed commands for an ordinary and a large step up and down. UpDownCommands owns
 * them, so controls can refer to them by name and handle them through command bindings.
 */
using System.Windows.Input;

namespace BriveTor.UI.Controls
{
    public class UpDownCommands
    {
        public static readonly RoutedCommand Increase = new RoutedCommand("Increase", typeof(UpDownCommands));
        public static readonly RoutedCommand IncreaseLarge = new RoutedCommand("IncreaseLarge", typeof(UpDownCommands));
        public static readonly RoutedCommand Decrease = new RoutedCommand("Decrease", typeof(UpDownCommands));
        public static readonly RoutedCommand DecreaseLarge = new RoutedCommand("DecreaseLarge", typeof(UpDownCommands));
    }
}
