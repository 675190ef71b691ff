// Stand-in for the Infragistics dock manager event arguments.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Infragistics.Windows.DockManager.Events
{
    public class PaneClosingEventArgs : CancelEventArgs
    {
    }

    public class PaneOptionsMenuOpeningEventArgs : RoutedEventArgs
    {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
    }

    public class PaneToolWindowEventArgs : RoutedEventArgs
    {
        public PaneToolWindowEventArgs(PaneToolWindow window) { Window = window; }
        public PaneToolWindow Window { get; }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget) =>
            ((System.EventHandler<PaneToolWindowEventArgs>)genericHandler)(genericTarget, this);
    }

    public class PaneDragOverEventArgs : RoutedEventArgs
    {
    }

    public class PaneDragEndedEventArgs : RoutedEventArgs
    {
    }
}
