// Stand-in for RibbonControlsLibrary (namespace Microsoft.Windows.Controls.Ribbon): plain WPF controls
// that let the XAML naming them compile and lay out; a ribbon holds tabs, a tab groups, a group buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls.Ribbon
{
    /// <summary>The ribbon: its items are the tabs.</summary>
    public class Ribbon : ItemsControl
    {
        /// <summary>
        /// Only stored: nothing here draws this toolbar or the help-pane content, both of which the
        /// library's ribbon shows.
        /// </summary>
        public static readonly DependencyProperty QuickAccessToolBarProperty =
            DependencyProperty.Register(nameof(QuickAccessToolBar), typeof(RibbonQuickAccessToolBar), typeof(Ribbon));

        public static readonly DependencyProperty HelpPaneContentProperty =
            DependencyProperty.Register(nameof(HelpPaneContent), typeof(object), typeof(Ribbon));

        public RibbonQuickAccessToolBar QuickAccessToolBar
        {
            get { return (RibbonQuickAccessToolBar)GetValue(QuickAccessToolBarProperty); }
            set { SetValue(QuickAccessToolBarProperty, value); }
        }

        public object HelpPaneContent
        {
            get { return GetValue(HelpPaneContentProperty); }
            set { SetValue(HelpPaneContentProperty, value); }
        }
    }

    public class RibbonQuickAccessToolBar : ItemsControl
    {
    }

    public class RibbonTab : HeaderedItemsControl
    {
    }

    public class RibbonGroup : HeaderedItemsControl
    {
    }

    public class RibbonButton : Button
    {
        /// <summary>
        /// Label is only stored; this button shows its Content, while the library's shows its
        /// Label.
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(RibbonButton));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
    }

    public class RibbonToggleButton : ToggleButton
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(RibbonToggleButton));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
    }
}
