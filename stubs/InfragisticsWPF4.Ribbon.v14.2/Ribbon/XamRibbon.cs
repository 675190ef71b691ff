// Stand-in for the Infragistics ribbon: the ribbon, its tabs and groups, and the host that puts the
// ribbon, the status bar and the content of a ribbon window together. The host shows the ribbon above its
// content and the status bar below; the ribbon shows a row with its application menu, quick access toolbar
// and tab item area toolbar, then its tabs' headers and the selected tab's groups side by side, each group
// its tools with its caption below them. Each element stays the logical child of the one that holds it
// (a tool's Parent is its group), so the window's resources and data context reach the tools.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DockManager;

namespace Infragistics.Windows.Ribbon
{
    public class XamRibbon : Control
    {
        private readonly LogicalChildren<RibbonTabItem> tabs;
        private readonly PaneDock view = new PaneDock();
        private readonly ContentPresenter menuSlot = new ContentPresenter();
        private readonly ContentPresenter qatSlot = new ContentPresenter();
        private readonly ContentPresenter areaSlot = new ContentPresenter();
        private readonly TabControl tabStrip;
        private ApplicationMenu applicationMenu;
        private QuickAccessToolbar quickAccessToolbar;
        private TabItemAreaToolbar tabItemAreaToolbar;

        public XamRibbon()
        {
            tabs = new LogicalChildren<RibbonTabItem>(AddLogicalChild, RemoveLogicalChild);
            var top = new DockPanel();
            DockPanel.SetDock(areaSlot, Dock.Right);
            top.Children.Add(areaSlot);
            DockPanel.SetDock(menuSlot, Dock.Left);
            top.Children.Add(menuSlot);
            DockPanel.SetDock(qatSlot, Dock.Left);
            top.Children.Add(qatSlot);
            top.Children.Add(new Border());
            tabStrip = new TabControl { ItemsSource = Tabs, Focusable = false };
            PaneLayout.Show(view, new object[] { top, tabStrip }, Dock.Top);
            AddVisualChild(view);
            QuickAccessToolbar = new QuickAccessToolbar();
            TabItemAreaToolbar = new TabItemAreaToolbar();
        }

        public ObservableCollection<RibbonTabItem> Tabs => tabs.Collection;
        public ApplicationMenu ApplicationMenu { get => applicationMenu; set => Hold(ref applicationMenu, value, menuSlot); }
        public QuickAccessToolbar QuickAccessToolbar { get => quickAccessToolbar; set => Hold(ref quickAccessToolbar, value, qatSlot); }
        public TabItemAreaToolbar TabItemAreaToolbar { get => tabItemAreaToolbar; set => Hold(ref tabItemAreaToolbar, value, areaSlot); }
        public bool IsMinimized { get; set; }

        /// <summary>The selected tab of Tabs; setting it selects that tab (also before the ribbon is shown) and clears the others.</summary>
        public RibbonTabItem SelectedTab
        {
            get => Tabs.FirstOrDefault(t => t.IsSelected);
            set
            {
                foreach (RibbonTabItem tab in Tabs) tab.IsSelected = tab == value;
                tabStrip.SelectedItem = value;
            }
        }

        private void Hold<T>(ref T field, T value, ContentPresenter slot) where T : FrameworkElement
        {
            if (field != null)
            {
                slot.Content = null;
                RemoveLogicalChild(field);
            }
            field = value;
            if (value != null)
            {
                AddLogicalChild(value);
                slot.Content = value;
            }
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var all = new List<object>();
                foreach (object o in new object[] { applicationMenu, quickAccessToolbar, tabItemAreaToolbar })
                    if (o != null) all.Add(o);
                IEnumerator t = tabs.GetEnumerator();
                while (t.MoveNext()) all.Add(t.Current);
                return all.GetEnumerator();
            }
        }

        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => view;
        protected override Size MeasureOverride(Size constraint) { view.Measure(constraint); return view.DesiredSize; }
        protected override Size ArrangeOverride(Size arrangeBounds) { view.Arrange(new Rect(arrangeBounds)); return arrangeBounds; }
    }

    /// <summary>A tab whose content is its groups, side by side; a click on its header selects it.</summary>
    [ContentProperty("RibbonGroups")]
    public class RibbonTabItem : TabItem
    {
        private readonly LogicalChildren<RibbonGroup> groups;
        private readonly PaneDock view = new PaneDock { LastChildFill = false };

        public RibbonTabItem()
        {
            groups = new LogicalChildren<RibbonGroup>(AddLogicalChild, RemoveLogicalChild);
            groups.Collection.CollectionChanged += (s, e) => PaneLayout.Show(view, RibbonGroups, Dock.Left);
            Content = view;
            Focusable = false;
        }

        /// <summary>A click on the tab's header selects it and leaves the keyboard focus where it is.</summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            IsSelected = true;
            e.Handled = true;
        }

        public ObservableCollection<RibbonGroup> RibbonGroups => groups.Collection;
        public string KeyTip { get; set; }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var all = new List<object>();
                IEnumerator b = base.LogicalChildren;
                while (b != null && b.MoveNext()) all.Add(b.Current);
                IEnumerator g = groups.GetEnumerator();
                while (g.MoveNext()) all.Add(g.Current);
                return all.GetEnumerator();
            }
        }
    }

    /// <summary>Its tools side by side above its caption.</summary>
    public class RibbonGroup : ItemsControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(RibbonGroup));

        private static readonly ControlTemplate GroupTemplate = CreateTemplate();

        public RibbonGroup()
        {
            Template = GroupTemplate;
            ItemsPanel = ToolPanels.Row;
            Focusable = false;
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }

        private static ControlTemplate CreateTemplate()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 0));
            border.SetValue(Border.PaddingProperty, new Thickness(2));
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            var caption = new FrameworkElementFactory(typeof(TextBlock));
            caption.SetValue(TextBlock.TextProperty, new TemplateBindingExtension(CaptionProperty));
            caption.SetValue(DockPanel.DockProperty, Dock.Bottom);
            caption.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            dock.AppendChild(caption);
            dock.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            border.AppendChild(dock);
            var template = new ControlTemplate(typeof(RibbonGroup)) { VisualTree = border };
            template.Seal();
            return template;
        }
    }

    /// <summary>Shows the ribbon above its content and the status bar below.</summary>
    public class RibbonWindowContentHost : ContentControl
    {
        private readonly PaneDock view = new PaneDock();
        private readonly ContentPresenter ribbonSlot = new ContentPresenter();
        private readonly ContentPresenter statusSlot = new ContentPresenter();
        private readonly ContentPresenter contentSlot = new ContentPresenter();
        private XamRibbon ribbon;
        private object statusBar;

        static RibbonWindowContentHost()
        {
            // No theme template: the host lays out the ribbon, content and status bar itself.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonWindowContentHost),
                new FrameworkPropertyMetadata(typeof(RibbonWindowContentHost)));
        }

        public RibbonWindowContentHost()
        {
            DockPanel.SetDock(ribbonSlot, Dock.Top);
            DockPanel.SetDock(statusSlot, Dock.Bottom);
            PaneLayout.Show(view, new object[] { ribbonSlot, statusSlot, contentSlot });
            AddVisualChild(view);
        }

        public XamRibbon Ribbon { get => ribbon; set { ribbon = (XamRibbon)Hold(ribbon, value, ribbonSlot); } }
        public object StatusBar { get => statusBar; set { statusBar = Hold(statusBar, value, statusSlot); } }

        private object Hold(object old, object value, ContentPresenter slot)
        {
            if (old != null)
            {
                slot.Content = null;
                RemoveLogicalChild(old);
            }
            if (value != null)
            {
                AddLogicalChild(value);
                slot.Content = value;
            }
            return value;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            contentSlot.Content = newContent;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var all = new List<object>();
                IEnumerator b = base.LogicalChildren;
                while (b != null && b.MoveNext()) all.Add(b.Current);
                if (ribbon != null) all.Add(ribbon);
                if (statusBar != null) all.Add(statusBar);
                return all.GetEnumerator();
            }
        }

        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => view;
        protected override Size MeasureOverride(Size constraint) { view.Measure(constraint); return view.DesiredSize; }
        protected override Size ArrangeOverride(Size arrangeBounds) { view.Arrange(new Rect(arrangeBounds)); return arrangeBounds; }
    }
}
