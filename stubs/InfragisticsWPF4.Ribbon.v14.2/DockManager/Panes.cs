// Stand-in for the Infragistics dock manager panes: the content pane, the tab group, the split pane,
// the document host and the floating tool window, as plain WPF controls whose Parent links give the
// nesting the client walks.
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

        /// <summary>Makes this pane the active one of its host and gives it the keyboard focus.</summary>
        public bool Activate()
        {
            LastActivation = ++activations;
            Focus();
            return true;
        }

        public event EventHandler<PaneClosingEventArgs> Closing;
        public event EventHandler<PaneOptionsMenuOpeningEventArgs> OptionsMenuOpening;
        public event EventHandler<ExecutedCommandEventArgs> ExecutedCommand;

        /// <summary>Runs one of the pane's commands and tells the handlers of ExecutedCommand.</summary>
        public bool ExecuteCommand(RoutedCommand command)
        {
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
    }

    public static class DockManagerBrushKeys
    {
        public static readonly ResourceKey TabbedDocumentActiveCenterFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedDocumentActiveCenterFillKey");
        public static readonly ResourceKey PaneHeaderActiveTextFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "PaneHeaderActiveTextFillKey");
        public static readonly ResourceKey TabbedListActiveInnerBorderFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedListActiveInnerBorderFillKey");
    }
}
