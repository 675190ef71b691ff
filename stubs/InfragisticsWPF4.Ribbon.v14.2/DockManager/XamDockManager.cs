// Stand-in for the Infragistics dock manager: a content control whose panes the client walks,
// with the initial-location and floating-size settings it attaches to split panes. It shows its split
// panes docked at its left edge (a pane set to float is docked there too: no floating window is made) and
// its content in the rest. It keeps the pane
// that ContentPane.Activate made active and raises ActivePaneChanged (a bubbling routed event, the
// dock manager its source) with the old and new pane when that pane changes while it is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Windows.DockManager.Events;

namespace Infragistics.Windows.DockManager
{
    public class XamDockManager : ContentControl
    {
        public static readonly DependencyProperty InitialLocationProperty =
            DependencyProperty.RegisterAttached("InitialLocation", typeof(InitialPaneLocation), typeof(XamDockManager),
                new FrameworkPropertyMetadata(InitialPaneLocation.DockedLeft));
        public static readonly DependencyProperty FloatingSizeProperty =
            DependencyProperty.RegisterAttached("FloatingSize", typeof(Size), typeof(XamDockManager),
                new FrameworkPropertyMetadata(Size.Empty));

        /// <summary>Raised when ContentPane.Activate changes the active pane while this dock manager is loaded; it
        /// bubbles, so a dock manager nested in a pane reaches the handlers of the dock managers around it.</summary>
        public static readonly RoutedEvent ActivePaneChangedEvent =
            EventManager.RegisterRoutedEvent("ActivePaneChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<ContentPane>), typeof(XamDockManager));

        private readonly LogicalChildren<SplitPane> panes;
        private readonly PaneDock view = new PaneDock();
        private readonly ContentPresenter content = new ContentPresenter();
        private ContentPane activePane;

        static XamDockManager()
        {
            // No theme template: the dock manager lays out its panes and content itself.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDockManager), new FrameworkPropertyMetadata(typeof(XamDockManager)));
        }

        public XamDockManager()
        {
            panes = new LogicalChildren<SplitPane>(AddLogicalChild, RemoveLogicalChild);
            panes.Collection.CollectionChanged += (s, e) => Layout();
            AddVisualChild(view);
            Layout();
        }

        private void Layout() => PaneLayout.Show(view, Panes.Cast<object>().Concat(new[] { content }), Dock.Left);

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            content.Content = newContent;
        }

        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => view;
        protected override Size MeasureOverride(Size constraint) { view.Measure(constraint); return view.DesiredSize; }
        protected override Size ArrangeOverride(Size arrangeBounds) { view.Arrange(new Rect(arrangeBounds)); return arrangeBounds; }

        public ObservableCollection<SplitPane> Panes => panes.Collection;

        public event RoutedPropertyChangedEventHandler<ContentPane> ActivePaneChanged
        {
            add { AddHandler(ActivePaneChangedEvent, value); }
            remove { RemoveHandler(ActivePaneChangedEvent, value); }
        }
        public event EventHandler<PaneToolWindowEventArgs> ToolWindowLoaded;
        public event EventHandler<PaneDragOverEventArgs> PaneDragOver;
        public event EventHandler<PaneDragEndedEventArgs> PaneDragEnded;

        public static void SetInitialLocation(DependencyObject d, InitialPaneLocation value) => d.SetValue(InitialLocationProperty, value);
        public static void SetFloatingSize(DependencyObject d, Size value) => d.SetValue(FloatingSizeProperty, value);

        /// <summary>The content panes below this dock manager, the last activated first.</summary>
        public IEnumerable<ContentPane> GetPanes(PaneNavigationOrder order) =>
            ContentPane.Below(this).OrderByDescending(p => p.LastActivation);

        /// <summary>The pane that was activated last, while this dock manager was loaded, of the panes it holds (not
        /// those of a dock manager nested in one of them); it stays so when that pane is closed, until another pane is activated.</summary>
        public ContentPane ActivePane => activePane;

        /// <summary>The dock manager that holds the node: the nearest one above it in the logical tree.</summary>
        internal static XamDockManager Holding(DependencyObject node)
        {
            for (DependencyObject d = LogicalTreeHelper.GetParent(node); d != null; d = LogicalTreeHelper.GetParent(d))
                if (d is XamDockManager manager) return manager;
            return null;
        }

        /// <summary>Makes the pane the active one; the caller raises the change once the pane is in view.</summary>
        internal ContentPane SetActivePane(ContentPane pane)
        {
            ContentPane old = activePane;
            activePane = pane;
            return old;
        }

        /// <summary>Tells the handlers of ActivePaneChanged that the active pane went from old to pane.</summary>
        internal void RaiseActivePaneChanged(ContentPane old, ContentPane pane) =>
            RaiseEvent(new RoutedPropertyChangedEventArgs<ContentPane>(old, pane, ActivePaneChangedEvent));

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var all = new List<object>();
                IEnumerator b = base.LogicalChildren;
                while (b != null && b.MoveNext()) all.Add(b.Current);
                IEnumerator p = panes.GetEnumerator();
                while (p.MoveNext()) all.Add(p.Current);
                return all.GetEnumerator();
            }
        }
    }

    public enum InitialPaneLocation
    {
        DockedLeft,
        DockableFloating,
    }

    public enum PaneNavigationOrder
    {
        ActivationOrder,
    }
}
