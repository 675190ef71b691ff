// Stand-in for the Infragistics dock manager: a content control whose panes the client walks,
// with the initial-location and floating-size settings it attaches to split panes. It shows its docked split
// panes at its left edge and its content in the rest. A split pane added with InitialLocation DockableFloating
// floats: it opens in a PaneToolWindow of its own (owned by the dock manager's window, sized by
// its FloatingSize) and stays in Panes until that window closes; ToolWindowLoaded (a bubbling routed event, the
// dock manager its source) is raised for the window as it is made, before it shows. A content pane's
// ToggleDockedState floats it the same way, in a split pane of its own, and docks it back where it was. It keeps
// the pane that ContentPane.Activate made active and raises ActivePaneChanged (a bubbling routed event, the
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

        /// <summary>Raised for a tool window this dock manager makes for a floating split pane, before it shows; it
        /// bubbles, so a dock manager nested in a pane reaches the handlers of the dock managers around it.</summary>
        public static readonly RoutedEvent ToolWindowLoadedEvent =
            EventManager.RegisterRoutedEvent("ToolWindowLoaded", RoutingStrategy.Bubble,
                typeof(EventHandler<PaneToolWindowEventArgs>), typeof(XamDockManager));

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
            panes = new LogicalChildren<SplitPane>(AddPane, RemovePane);
            panes.Collection.CollectionChanged += (s, e) => Layout();
            AddVisualChild(view);
            Layout();
        }

        private void Layout() => PaneLayout.Show(view, Docked().Cast<object>().Concat(new[] { content }), Dock.Left);

        /// <summary>The split panes of Panes that are docked here (a floating one is its tool window's).</summary>
        private IEnumerable<SplitPane> Docked() => Panes.Where(p => p.Parent == this);

        /// <summary>A split pane added to Panes is docked here, or floats in a tool window when its InitialLocation says so.</summary>
        private void AddPane(object item)
        {
            var split = (SplitPane)item;
            InitialPaneLocation location = (InitialPaneLocation)split.GetValue(InitialLocationProperty);
            if (location == InitialPaneLocation.DockableFloating)
                Float(split);
            else
                AddLogicalChild(split);
        }

        /// <summary>A split pane taken out of Panes leaves this dock manager; a floating one's tool window closes.</summary>
        private void RemovePane(object item)
        {
            var split = (SplitPane)item;
            if (split.Parent is PaneToolWindow window)
                window.CloseEmptied(true);
            else
                RemoveLogicalChild(split);
        }

        /// <summary>Opens a tool window for the floating split pane, once this dock manager is in a window.</summary>
        private void Float(SplitPane split)
        {
            if (!IsLoaded)
            {
                RoutedEventHandler opened = null;
                opened = (s, e) =>
                {
                    Loaded -= opened;
                    if (Panes.Contains(split) && split.Parent == null) Float(split);
                };
                Loaded += opened;
                return;
            }
            new PaneToolWindow().Float(this, split);
        }

        /// <summary>Tells the handlers of ToolWindowLoaded that this dock manager made the tool window.</summary>
        internal void RaiseToolWindowLoaded(PaneToolWindow window) =>
            RaiseEvent(new PaneToolWindowEventArgs(window) { RoutedEvent = ToolWindowLoadedEvent });

        /// <summary>
        /// Floats a pane of this dock manager (it goes into a split pane of its own, in a tool window the size it had
        /// here), or docks a floating one back into the tab group or split pane it left, at its place there (at the left
        /// edge, in a split pane of its own, when that holder is no longer docked here).
        /// </summary>
        internal void ToggleDockedState(ContentPane pane)
        {
            if (pane.PaneLocation == PaneLocation.Floating)
            {
                PaneToolWindow window = PaneToolWindow.Holding(pane);
                pane.TakeOut();
                if (!pane.PutBack(holder => IsDockedHere(holder)))
                    Panes.Add(new SplitPane { Panes = { pane } });
                window?.CloseEmptied(false);
                return;
            }
            var size = new Size(pane.ActualWidth > 0 ? pane.ActualWidth : 300, pane.ActualHeight > 0 ? pane.ActualHeight : 400);
            if (!pane.TakeOut())
                return;
            var split = new SplitPane();
            SetInitialLocation(split, InitialPaneLocation.DockableFloating);
            SetFloatingSize(split, size);
            split.Panes.Add(pane);
            Panes.Add(split);
        }

        /// <summary>Whether the node is docked in this dock manager (not in one of its tool windows, nor in another dock manager).</summary>
        private bool IsDockedHere(DependencyObject node)
        {
            for (DependencyObject d = node; d != null; d = LogicalTreeHelper.GetParent(d))
            {
                if (d is PaneToolWindow) return false;
                if (d is XamDockManager manager) return manager == this;
            }
            return false;
        }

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
        public event EventHandler<PaneToolWindowEventArgs> ToolWindowLoaded
        {
            add { AddHandler(ToolWindowLoadedEvent, value); }
            remove { RemoveHandler(ToolWindowLoadedEvent, value); }
        }
        public event EventHandler<PaneDragOverEventArgs> PaneDragOver;
        public event EventHandler<PaneDragEndedEventArgs> PaneDragEnded;

        public static void SetInitialLocation(DependencyObject d, InitialPaneLocation value) => d.SetValue(InitialLocationProperty, value);
        public static void SetFloatingSize(DependencyObject d, Size value) => d.SetValue(FloatingSizeProperty, value);

        /// <summary>The content panes below this dock manager, those of its tool windows included, the last activated first.</summary>
        public IEnumerable<ContentPane> GetPanes(PaneNavigationOrder order) =>
            ContentPane.Below(this).Concat(Panes.Where(p => p.Parent != this).SelectMany(ContentPane.Below))
                .OrderByDescending(p => p.LastActivation);

        /// <summary>The pane that was activated last, while this dock manager was loaded, of the panes it holds (not
        /// those of a dock manager nested in one of them); it stays so when that pane is closed, until another pane is activated.</summary>
        public ContentPane ActivePane => activePane;

        /// <summary>The dock manager that holds the node: the nearest one above it in the logical tree, or the one
        /// that made the tool window it floats in.</summary>
        internal static XamDockManager Holding(DependencyObject node)
        {
            for (DependencyObject d = LogicalTreeHelper.GetParent(node); d != null; d = LogicalTreeHelper.GetParent(d))
            {
                if (d is XamDockManager manager) return manager;
                if (d is PaneToolWindow window) return window.Manager;
            }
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
                all.AddRange(Docked());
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
