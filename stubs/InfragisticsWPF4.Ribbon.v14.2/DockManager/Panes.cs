// Stand-in for the Infragistics dock manager panes: the content pane, the tab group, the split pane,
// the document host and the floating tool window, as plain WPF controls whose Parent links give the
// nesting the client walks. Each shows what it holds: a content pane its header (when it is not a tab of a
// tab group) above its content; a tab group a tab strip with each pane's header and a close button, above the
// selected pane; a split pane its panes in equal parts, side by side (SplitterOrientation Vertical) or stacked
// (Horizontal), with no splitter to drag; the document host its split panes side by side. Activating a content pane selects it (and each pane that holds it) in its
// tab group and makes it the active pane of the dock manager that holds it, which then raises
// ActivePaneChanged (before that dock manager has loaded it only selects it); the selected pane of a tab group is activated when the
// keyboard focus goes into its tab or its content; an activated pane gets the keyboard focus back on the element
// last focused inside it. A content pane's Close command raises Closing and, unless
// cancelled, takes it out of its tab group or split pane; a tab's close button runs that command. Its
// ToggleDockedState floats it in a tool window or docks it back (see XamDockManager). A floating tool window is a
// WPF window holding its split pane, which closes as its last pane leaves it; closing it otherwise raises its Closing
// (a handler may cancel), runs each of its panes' Close command (none when it closes with its owner window), then raises Closed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shell;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DockManager.Events;

namespace Infragistics.Windows.DockManager
{
    public class ContentPane : HeaderedContentControl
    {
        private static readonly ControlTemplate PaneTemplate = CreateTemplate();

        static ContentPane()
        {
            CommandManager.RegisterClassCommandBinding(typeof(ContentPane), new CommandBinding(ContentPaneCommands.Close,
                (s, e) => ((ContentPane)s).ExecuteCommand(ContentPaneCommands.Close)));
        }

        /// <summary>The element inside the pane that last had the keyboard focus.</summary>
        private IInputElement lastFocused;

        public ContentPane()
        {
            Template = PaneTemplate;
            AddHandler(Keyboard.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler((s, e) =>
            {
                if (e.NewFocus != this) lastFocused = e.NewFocus;
            }), true);
        }

        /// <summary>The header on top (hidden while the pane is a tab of a tab group, whose tab shows it) and the content.</summary>
        private static ControlTemplate CreateTemplate()
        {
            var root = new FrameworkElementFactory(typeof(DockPanel));
            var header = new FrameworkElementFactory(typeof(ContentPresenter), "PART_Header");
            header.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.SetValue(MarginProperty, new Thickness(2));
            root.AppendChild(header);
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(ContentPresenter.ContentSourceProperty, "Content");
            root.AppendChild(content);
            var template = new ControlTemplate(typeof(ContentPane)) { VisualTree = root };
            template.Seal();
            return template;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ShowHeader();
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            ShowHeader();
        }

        private void ShowHeader()
        {
            if (GetTemplateChild("PART_Header") is UIElement header)
                header.Visibility = Parent is TabGroupPane ? Visibility.Collapsed : Visibility.Visible;
        }

        public PaneCloseAction CloseAction { get; set; }
        /// <summary>Floating in a tool window, Document in a document host, DockedLeft in a dock manager's docked split
        /// panes (the nearest of these above it); Document when it is in none.</summary>
        public PaneLocation PaneLocation
        {
            get
            {
                for (DependencyObject d = LogicalTreeHelper.GetParent(this); d != null; d = LogicalTreeHelper.GetParent(d))
                {
                    if (d is PaneToolWindow) return PaneLocation.Floating;
                    if (d is DocumentContentHost) return PaneLocation.Document;
                    if (d is XamDockManager) return PaneLocation.DockedLeft;
                }
                return PaneLocation.Document;
            }
        }

        /// <summary>The tab group or split pane the pane was taken out of to float, and its place there.</summary>
        private DependencyObject dockedIn;
        private int dockedAt;

        /// <summary>Takes the pane out of the tab group or split pane that holds it, remembering where it was when it was docked.</summary>
        internal bool TakeOut()
        {
            DependencyObject holder = LogicalTreeHelper.GetParent(this);
            int place = holder is TabGroupPane group ? group.Items.IndexOf(this) : holder is SplitPane split ? split.Panes.IndexOf(this) : -1;
            if (place < 0)
                return false;
            if (PaneLocation != PaneLocation.Floating)
            {
                dockedIn = holder;
                dockedAt = place;
            }
            if (holder is TabGroupPane tabs)
                tabs.Items.Remove(this);
            else
                ((SplitPane)holder).Panes.Remove(this);
            return true;
        }

        /// <summary>Puts the pane back at its place in the holder it was taken out of to float, if that holder is still docked.</summary>
        internal bool PutBack(Func<DependencyObject, bool> docked)
        {
            if (dockedIn == null || !docked(dockedIn))
                return false;
            if (dockedIn is TabGroupPane group)
            {
                group.Items.Insert(Math.Min(dockedAt, group.Items.Count), this);
                group.SelectedItem = this;
            }
            else
                ((SplitPane)dockedIn).Panes.Insert(Math.Min(dockedAt, ((SplitPane)dockedIn).Panes.Count), this);
            return true;
        }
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
        /// pane that holds it, in its tab group), gives it the keyboard focus (unless the focus is already inside it) and, when another pane (or none) was the
        /// active one, raises the dock manager's ActivePaneChanged with that pane and this one. Before that dock manager
        /// has loaded (or after it has unloaded) nothing in it holds the keyboard focus: the pane is only brought into
        /// view, and becomes the active one (with ActivePaneChanged) when it is activated again, e.g. as the keyboard
        /// focus goes into it.
        /// </summary>
        public bool Activate()
        {
            LastActivation = ++activations;
            XamDockManager manager = XamDockManager.Holding(this);
            // Made active before it is brought into view, so that the activation a tab choice calls finds it active.
            ContentPane old = manager != null && manager.IsLoaded ? manager.SetActivePane(this) : manager?.ActivePane;
            for (DependencyObject node = this; node != null; node = LogicalTreeHelper.GetParent(node))
                if (node is ContentPane pane && LogicalTreeHelper.GetParent(pane) is TabGroupPane group)
                    group.SelectedItem = pane;
            // The focus goes back where it was inside the pane (the grid the user or the program last focused).
            if (!IsKeyboardFocusWithin && !(lastFocused is Visual last && IsAncestorOf(last) && lastFocused.Focus()))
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
        /// handler cancels it, takes the pane out of the tab group or split pane that holds it (if a handler has not); a
        /// tool window it leaves empty closes. ToggleDockedState floats the pane or docks it back.
        /// </summary>
        public bool ExecuteCommand(RoutedCommand command)
        {
            if (command == ContentPaneCommands.Close)
            {
                var closing = new PaneClosingEventArgs();
                Closing?.Invoke(this, closing);
                if (closing.Cancel)
                    return false;
                PaneToolWindow window = PaneToolWindow.Holding(this);
                if (Parent is TabGroupPane group)
                    group.Items.Remove(this);
                else if (Parent is SplitPane split)
                    split.Panes.Remove(this);
                window?.CloseEmptied(false);
            }
            if (command == ContentPaneCommands.ToggleDockedState)
                XamDockManager.Holding(this)?.ToggleDockedState(this);
            ExecutedCommand?.Invoke(this, new ExecutedCommandEventArgs(command));
            return true;
        }
    }

    /// <summary>
    /// A tab strip with a tab for each content pane (its header and a close button that runs the pane's Close
    /// command) above the selected pane. Only the selected pane is in the visual tree.
    /// </summary>
    public class TabGroupPane : TabControl
    {
        private static readonly ControlTemplate GroupTemplate = CreateTemplate();
        private static readonly DataTemplate TabHeader = CreateTabHeader();
        private readonly PaneDock selected = new PaneDock();

        public TabGroupPane()
        {
            Template = GroupTemplate;
            // The pane the user goes to (the keyboard focus goes into its tab or its content) becomes the active one.
            AddHandler(Keyboard.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler((s, e) =>
            {
                if (SelectedItem is ContentPane pane && Items.Contains(pane) && XamDockManager.Holding(pane)?.ActivePane != pane)
                    pane.Activate();
            }), true);
        }

        private static ControlTemplate CreateTemplate()
        {
            var root = new FrameworkElementFactory(typeof(DockPanel));
            var tabs = new FrameworkElementFactory(typeof(TabPanel));
            tabs.SetValue(Panel.IsItemsHostProperty, true);
            tabs.SetValue(DockPanel.DockProperty, Dock.Top);
            root.AppendChild(tabs);
            var content = new FrameworkElementFactory(typeof(Border), "PART_Content");
            content.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            content.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            root.AppendChild(content);
            var template = new ControlTemplate(typeof(TabGroupPane)) { VisualTree = root };
            template.Seal();
            return template;
        }

        private static DataTemplate CreateTabHeader()
        {
            var root = new FrameworkElementFactory(typeof(DockPanel));
            var close = new FrameworkElementFactory(typeof(Button));
            close.SetValue(DockPanel.DockProperty, Dock.Right);
            close.SetValue(ContentControl.ContentProperty, "×");
            close.SetValue(FocusableProperty, false);
            close.SetValue(MarginProperty, new Thickness(6, 0, 0, 0));
            close.SetValue(Control.PaddingProperty, new Thickness(3, 0, 3, 0));
            close.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(CloseClicked));
            root.AppendChild(close);
            var text = new FrameworkElementFactory(typeof(ContentPresenter));
            text.SetBinding(ContentPresenter.ContentProperty, new Binding());
            text.SetValue(ContentPresenter.RecognizesAccessKeyProperty, true);
            text.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            root.AppendChild(text);
            var template = new DataTemplate { VisualTree = root };
            template.Seal();
            return template;
        }

        /// <summary>The close button of a tab runs the Close command of the tab's pane.</summary>
        private static void CloseClicked(object sender, RoutedEventArgs e)
        {
            for (DependencyObject d = sender as DependencyObject; d != null; d = VisualTreeHelper.GetParent(d))
            {
                if (d is TabItem tab)
                {
                    if (tab.Content is ContentPane pane)
                        ContentPaneCommands.Close.Execute(null, pane);
                    break;
                }
            }
            e.Handled = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_Content") is Border content && content.Child != selected)
            {
                if (LogicalTreeHelper.GetParent(selected) is Border old) old.Child = null;
                content.Child = selected;
            }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is TabItem tab && item is ContentPane pane)
            {
                tab.SetBinding(HeaderedContentControl.HeaderProperty, new Binding("Header") { Source = pane });
                tab.HeaderTemplate = TabHeader;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The pane is in view before the handlers of SelectionChanged run.
            ShowSelected();
            base.OnSelectionChanged(e);
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            ShowSelected();
        }

        private void ShowSelected() =>
            PaneLayout.Show(selected, SelectedItem != null && Items.Contains(SelectedItem) ? new[] { SelectedItem } : new object[0]);
    }

    /// <summary>Shows its panes in equal parts: side by side when SplitterOrientation is Vertical, else stacked.</summary>
    [ContentProperty("Panes")]
    public class SplitPane : FrameworkElement
    {
        public static readonly DependencyProperty SplitterOrientationProperty =
            DependencyProperty.Register("SplitterOrientation", typeof(Orientation), typeof(SplitPane),
                new FrameworkPropertyMetadata(Orientation.Horizontal, (d, e) => ((SplitPane)d).Orient()));

        private readonly LogicalChildren<FrameworkElement> panes;
        private readonly PaneGrid view = new PaneGrid();

        public SplitPane()
        {
            panes = new LogicalChildren<FrameworkElement>(AddLogicalChild, RemoveLogicalChild);
            panes.Collection.CollectionChanged += (s, e) => PaneLayout.Show(view, Panes);
            AddVisualChild(view);
            Orient();
        }

        public ObservableCollection<FrameworkElement> Panes => panes.Collection;
        public Orientation SplitterOrientation
        {
            get => (Orientation)GetValue(SplitterOrientationProperty);
            set => SetValue(SplitterOrientationProperty, value);
        }

        private void Orient()
        {
            view.Rows = SplitterOrientation == Orientation.Vertical ? 1 : 0;
            view.Columns = SplitterOrientation == Orientation.Vertical ? 0 : 1;
        }

        protected override IEnumerator LogicalChildren => panes.GetEnumerator();
        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => view;
        protected override Size MeasureOverride(Size availableSize) { view.Measure(availableSize); return view.DesiredSize; }
        protected override Size ArrangeOverride(Size finalSize) { view.Arrange(new Rect(finalSize)); return finalSize; }
    }

    /// <summary>Shows its split panes side by side in equal parts.</summary>
    [ContentProperty("Panes")]
    public class DocumentContentHost : Control
    {
        private readonly LogicalChildren<SplitPane> panes;
        private readonly PaneGrid view = new PaneGrid { Rows = 1 };

        public DocumentContentHost()
        {
            panes = new LogicalChildren<SplitPane>(AddLogicalChild, RemoveLogicalChild);
            panes.Collection.CollectionChanged += (s, e) => PaneLayout.Show(view, Panes);
            AddVisualChild(view);
        }

        public ObservableCollection<SplitPane> Panes => panes.Collection;

        /// <summary>The document pane of this host that was activated last; while none has been, the one on screen. A pane
        /// inside a document's content (e.g. of a dock manager in it) is not one of this host's documents.</summary>
        public ContentPane ActiveDocument
        {
            get
            {
                List<ContentPane> documents = ContentPane.Below(this).Where(p => Holder(p) == this).ToList();
                return documents.Where(p => p.LastActivation > 0).OrderByDescending(p => p.LastActivation).FirstOrDefault()
                    ?? documents.FirstOrDefault(p => p.IsVisible);
            }
        }

        /// <summary>The nearest content pane or document host above the pane in the logical tree.</summary>
        private static DependencyObject Holder(ContentPane pane)
        {
            DependencyObject d = LogicalTreeHelper.GetParent(pane);
            while (d != null && !(d is ContentPane) && !(d is DocumentContentHost)) d = LogicalTreeHelper.GetParent(d);
            return d;
        }

        protected override IEnumerator LogicalChildren => panes.GetEnumerator();
        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => view;
        protected override Size MeasureOverride(Size availableSize) { view.Measure(availableSize); return view.DesiredSize; }
        protected override Size ArrangeOverride(Size finalSize) { view.Arrange(new Rect(finalSize)); return finalSize; }
    }

    public class ContentPanePlaceholder : FrameworkElement
    {
        public ContentPane Pane { get; set; }
    }

    /// <summary>
    /// A WPF window. One that a dock manager makes for a floating split pane holds that split pane (its Pane and its
    /// Content, so the split pane's Parent), is owned by the dock manager's window, takes the split pane's FloatingSize
    /// (the split pane keeps the dock manager's DataContext, whatever the program gives the window) and shows the
    /// system's frame (a tool window's, or one with minimize and maximize buttons when AllowMinimize or AllowMaximize
    /// is set) or, when UseOSNonClientArea is false, draws its own:
    /// a caption bar with its title and a close button, edges that resize it, and a see-through window so that its
    /// Opacity shows. A close while AllowClose is false is refused.
    /// </summary>
    public class PaneToolWindow : Window
    {
        private const double CaptionHeight = 22;
        private static readonly ControlTemplate FrameTemplate = CreateFrameTemplate();
        private bool closingPanes;
        private bool quiet;
        // The owner window's last Closing arguments: while its close goes ahead (not cancelled, also by a handler or
        // override after Owner_Closing), the owned window closes with it, closing no pane on its own.
        private CancelEventArgs ownerClosing;
        private bool closed;

        public bool AllowClose { get; set; } = true;
        public bool AllowMaximize { get; set; }
        public bool AllowMinimize { get; set; }
        public bool UseOSNonClientArea { get; set; } = true;
        public SplitPane Pane { get; set; }

        /// <summary>The dock manager that made the window for its floating split pane.</summary>
        internal XamDockManager Manager { get; private set; }

        /// <summary>Shows the tool window above the element that owns it.</summary>
        public void Show(FrameworkElement owner)
        {
            this.Owner = owner == null ? null : Window.GetWindow(owner);
            base.Show();
        }

        /// <summary>The tool window the pane floats in (none when it is docked, also in a dock manager inside a tool window).</summary>
        internal static PaneToolWindow Holding(ContentPane pane)
        {
            for (DependencyObject d = LogicalTreeHelper.GetParent(pane); d != null; d = LogicalTreeHelper.GetParent(d))
            {
                if (d is PaneToolWindow window) return window;
                if (d is XamDockManager) return null;
            }
            return null;
        }

        /// <summary>The content panes floating in this window (not those of a dock manager inside one of them).</summary>
        private List<ContentPane> Panes() =>
            Pane == null ? new List<ContentPane>() : ContentPane.Below(Pane).Where(p => Holding(p) == this).ToList();

        /// <summary>Holds the dock manager's floating split pane and shows it; ToolWindowLoaded is raised before it shows.</summary>
        internal void Float(XamDockManager manager, SplitPane split)
        {
            Manager = manager;
            Pane = split;
            Content = split;
            Title = Panes().Select(p => p.Header as string).FirstOrDefault(h => h != null) ?? string.Empty;
            var size = (Size)split.GetValue(XamDockManager.FloatingSizeProperty);
            if (!size.IsEmpty)
            {
                Width = size.Width;
                Height = size.Height;
            }
            Owner = GetWindow(manager);
            if (Owner != null) { Owner.Closing += Owner_Closing; }
            WindowStartupLocation = Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            split.SetBinding(DataContextProperty, new Binding("DataContext") { Source = manager });
            manager.RaiseToolWindowLoaded(this);
            if (UseOSNonClientArea)
            {
                WindowStyle = AllowMinimize || AllowMaximize ? WindowStyle.SingleBorderWindow : WindowStyle.ToolWindow;
                ShowInTaskbar = AllowMinimize;
            }
            else
            {
                WindowStyle = WindowStyle.None;
                AllowsTransparency = true;
                ShowInTaskbar = false;
                WindowChrome.SetWindowChrome(this, new WindowChrome
                {
                    CaptionHeight = CaptionHeight, ResizeBorderThickness = new Thickness(4),
                    GlassFrameThickness = new Thickness(0), CornerRadius = new CornerRadius(0), UseAeroCaptionButtons = false,
                });
                Template = FrameTemplate;
            }
            Show();
        }

        /// <summary>A caption bar (the title, a close button) above the content (under an adorner layer), in a border; the
        /// window's chrome moves and resizes it.</summary>
        private static ControlTemplate CreateFrameTemplate()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            border.SetValue(Border.BackgroundProperty, SystemColors.WindowBrush);
            var root = new FrameworkElementFactory(typeof(DockPanel));
            border.AppendChild(root);
            var caption = new FrameworkElementFactory(typeof(DockPanel));
            caption.SetValue(DockPanel.DockProperty, Dock.Top);
            caption.SetValue(HeightProperty, CaptionHeight);
            caption.SetValue(Panel.BackgroundProperty, SystemColors.ActiveCaptionBrush);
            root.AppendChild(caption);
            var close = new FrameworkElementFactory(typeof(Button));
            close.SetValue(DockPanel.DockProperty, Dock.Right);
            close.SetValue(ContentControl.ContentProperty, "×");
            close.SetValue(FocusableProperty, false);
            close.SetValue(WindowChrome.IsHitTestVisibleInChromeProperty, true);
            close.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) => GetWindow((DependencyObject)s)?.Close()));
            caption.AppendChild(close);
            var title = new FrameworkElementFactory(typeof(TextBlock));
            title.SetValue(TextBlock.TextProperty, new TemplateBindingExtension(TitleProperty));
            title.SetValue(TextBlock.ForegroundProperty, SystemColors.ActiveCaptionTextBrush);
            title.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            title.SetValue(MarginProperty, new Thickness(4, 0, 4, 0));
            caption.AppendChild(title);
            var adorners = new FrameworkElementFactory(typeof(System.Windows.Documents.AdornerDecorator));
            adorners.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            root.AppendChild(adorners);
            var template = new ControlTemplate(typeof(PaneToolWindow)) { VisualTree = border };
            template.Seal();
            return template;
        }

        /// <summary>
        /// A close while AllowClose is false is refused. Otherwise the Closing handlers run (one may cancel) and each pane
        /// floating in the window runs its Close command (none when the window closes with its owner); a pane whose close is cancelled keeps the window open. A window
        /// that closes as its last pane leaves it asks nobody.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (quiet)
                return;
            if (!AllowClose)
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
            if (e.Cancel || Manager == null || ownerClosing?.Cancel == false)
                return;
            closingPanes = true;
            try
            {
                foreach (ContentPane pane in Panes())
                    pane.ExecuteCommand(ContentPaneCommands.Close);
            }
            finally
            {
                closingPanes = false;
            }
            e.Cancel = Panes().Count > 0;
        }

        private void Owner_Closing(object sender, CancelEventArgs e)
        {
            ownerClosing = e;
        }

        /// <summary>The split pane leaves its dock manager's Panes (and the window), then the Closed handlers run.</summary>
        protected override void OnClosed(EventArgs e)
        {
            closed = true;
            if (Owner != null) { Owner.Closing -= Owner_Closing; }
            if (Manager != null && Pane != null)
            {
                Manager.Panes.Remove(Pane);
                Content = null;
            }
            base.OnClosed(e);
        }

        /// <summary>Closes the window, asking nobody, when no pane floats in it any more (always, when its split pane has left its dock manager).</summary>
        internal void CloseEmptied(bool always)
        {
            if (closed || closingPanes || Manager == null || (!always && Panes().Count > 0))
                return;
            quiet = true;
            Close();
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
