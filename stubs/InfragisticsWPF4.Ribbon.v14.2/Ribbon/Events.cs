// Stand-in for the Infragistics ribbon event arguments.
using System.Windows;

namespace Infragistics.Windows.Ribbon.Events
{
    public class ToolOpeningEventArgs : RoutedEventArgs
    {
    }
}
