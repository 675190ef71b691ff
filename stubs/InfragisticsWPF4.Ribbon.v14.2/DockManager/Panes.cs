// Stand-in for the Infragistics dock manager panes: the content pane, the tab group, the split pane,
// the document host and the floating tool window, as plain WPF controls whose Parent links give the
// nesting the client walks. Activating a content pane selects it (and each pane that holds it) in its
// tab group and makes it the active pane of the dock manager that holds it, which then raises
// ActivePaneChanged once that dock manager has loaded; its Close command raises Closing and, unless
// cancelled, takes it out of its tab group or split pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DockManager.Events;

namespace Infragistics.Windows.DockManager
{
    public class ContentPane : HeaderedContentControl
    {
        public PaneCloseAction CloseAction { get; set; }
        public PaneLocation PaneLocation { get; internal set; } = PaneLocation.Document;
        /// <summary>Whether the pane stays docked (true) or is unpinned to slide out from the edge.</summary>
        public bool IsPinned { get; set; } = true;

        private static long activations;

        internal long LastActivation { get; private set; }

        /// <summary>The content panes below the node, in the order of the logical tree.</summary>
        internal static List<ContentPane> Below(DependencyObject root)
        {
            var found = new List<ContentPane>();
            Collect(root, found);
            return found;
        }

        /// <summary>The pane below the node that was activated last.</summary>
        internal static ContentPane LastActivatedBelow(DependencyObject root) =>
            Below(root).Where(p => p.LastActivation > 0).OrderByDescending(p => p.LastActivation).FirstOrDefault();

        private static void Collect(object node, List<ContentPane> found)
        {
            if (node is ContentPane pane) found.Add(pane);
            if (node is DependencyObject d)
                foreach (object child in LogicalTreeHelper.GetChildren(d))
                    Collect(child, found);
        }

        /// <summary>
        /// Makes this pane the active one of the dock manager that holds it: brings it into view (selects it, and each
        /// pane that holds it, in its tab group), gives it the keyboard focus and, when another pane (or none) was the
        /// active one, raises the dock manager's ActivePaneChanged with that pane and this one. Before that dock manager
        /// has loaded (or after it has unloaded) nothing in it holds the keyboard focus: the pane only becomes the
        /// active one, and no ActivePaneChanged is raised.
        /// </summary>
        public bool Activate()
        {
            LastActivation = ++activations;
            XamDockManager manager = XamDockManager.Holding(this);
            // Made active before it is brought into view, so that the activation a tab choice calls finds it active.
            ContentPane old = manager?.SetActivePane(this);
            for (DependencyObject node = this; node != null; node = LogicalTreeHelper.GetParent(node))
                if (node is ContentPane pane && LogicalTreeHelper.GetParent(pane) is TabGroupPane group)
                    group.SelectedItem = pane;
            Focus();
            if (manager != null && manager.IsLoaded && old != this)
                manager.RaiseActivePaneChanged(old, this);
            return true;
        }

        public event EventHandler<PaneClosingEventArgs> Closing;
        public event EventHandler<PaneOptionsMenuOpeningEventArgs> OptionsMenuOpening;
        public event EventHandler<ExecutedCommandEventArgs> ExecutedCommand;

        /// <summary>
        /// Runs one of the pane's commands and tells the handlers of ExecutedCommand. Close raises Closing and, unless a
        /// handler cancels it, takes the pane out of the tab group or split pane that holds it (if a handler has not).
        /// </summary>
        public bool ExecuteCommand(RoutedCommand command)
        {
            if (command == ContentPaneCommands.Close)
            {
                var closing = new PaneClosingEventArgs();
                Closing?.Invoke(this, closing);
                if (closing.Cancel)
                    return false;
                if (Parent is TabGroupPane group)
                    group.Items.Remove(this);
                else if (Parent is SplitPane split)
                    split.Panes.Remove(this);
            }
            if (command == ContentPaneCommands.ToggleDockedState)
                PaneLocation = PaneLocation == PaneLocation.Floating ? PaneLocation.DockedLeft : PaneLocation.Floating;
            ExecutedCommand?.Invoke(this, new ExecutedCommandEventArgs(command));
            return true;
        }
    }

    public class TabGroupPane : TabControl
    {
    }

    [ContentProperty("Panes")]
    public class SplitPane : FrameworkElement
    {
        private readonly LogicalChildren<FrameworkElement> panes;

        public SplitPane()
        {
            panes = new LogicalChildren<FrameworkElement>(AddLogicalChild, RemoveLogicalChild);
        }

        public ObservableCollection<FrameworkElement> Panes => panes.Collection;
        public Orientation SplitterOrientation { get; set; }

        protected override IEnumerator LogicalChildren => panes.GetEnumerator();
    }

    [ContentProperty("Panes")]
    public class DocumentContentHost : Control
    {
        private readonly LogicalChildren<SplitPane> panes;

        public DocumentContentHost()
        {
            panes = new LogicalChildren<SplitPane>(AddLogicalChild, RemoveLogicalChild);
        }

        public ObservableCollection<SplitPane> Panes => panes.Collection;

        /// <summary>The document pane in this host that was activated last.</summary>
        public ContentPane ActiveDocument => ContentPane.LastActivatedBelow(this);

        protected override IEnumerator LogicalChildren => panes.GetEnumerator();
    }

    public class ContentPanePlaceholder : FrameworkElement
    {
        public ContentPane Pane { get; set; }
    }

    public class PaneToolWindow : Window
    {
        public bool AllowClose { get; set; } = true;
        public bool AllowMaximize { get; set; }
        public bool AllowMinimize { get; set; }
        public bool UseOSNonClientArea { get; set; }
        public SplitPane Pane { get; set; }

        /// <summary>Shows the tool window above the element that owns it.</summary>
        public void Show(FrameworkElement owner)
        {
            this.Owner = owner == null ? null : Window.GetWindow(owner);
            base.Show();
        }
    }

    public enum PaneCloseAction
    {
        RemovePane,
    }

    public enum PaneLocation
    {
        Unpinned,
        DockedLeft,
        Document,
        Floating,
    }

    public static class ContentPaneCommands
    {
        public static readonly RoutedCommand ToggleDockedState = new RoutedCommand("ToggleDockedState", typeof(ContentPaneCommands));
        public static readonly RoutedCommand Close = new RoutedCommand("Close", typeof(ContentPaneCommands));
    }

    public static class DockManagerBrushKeys
    {
        public static readonly ResourceKey TabbedDocumentActiveCenterFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedDocumentActiveCenterFillKey");
        public static readonly ResourceKey PaneHeaderActiveTextFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "PaneHeaderActiveTextFillKey");
        public static readonly ResourceKey TabbedListActiveInnerBorderFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedListActiveInnerBorderFillKey");
    }
}
