// Stand-in for the Infragistics dock manager: a content control whose panes the client walks,
// with the initial-location and floating-size settings it attaches to split panes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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

        private readonly LogicalChildren<SplitPane> panes;

        public XamDockManager()
        {
            panes = new LogicalChildren<SplitPane>(AddLogicalChild, RemoveLogicalChild);
        }

        public ObservableCollection<SplitPane> Panes => panes.Collection;

        public event RoutedPropertyChangedEventHandler<ContentPane> ActivePaneChanged;
        public event EventHandler<PaneToolWindowEventArgs> ToolWindowLoaded;
        public event EventHandler<PaneDragOverEventArgs> PaneDragOver;
        public event EventHandler<PaneDragEndedEventArgs> PaneDragEnded;

        public static void SetInitialLocation(DependencyObject d, InitialPaneLocation value) => d.SetValue(InitialLocationProperty, value);
        public static void SetFloatingSize(DependencyObject d, Size value) => d.SetValue(FloatingSizeProperty, value);

        /// <summary>The content panes below this dock manager, the last activated first.</summary>
        public IEnumerable<ContentPane> GetPanes(PaneNavigationOrder order) =>
            ContentPane.Below(this).OrderByDescending(p => p.LastActivation);

        /// <summary>The pane below this dock manager that was activated last.</summary>
        public ContentPane ActivePane => ContentPane.LastActivatedBelow(this);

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
