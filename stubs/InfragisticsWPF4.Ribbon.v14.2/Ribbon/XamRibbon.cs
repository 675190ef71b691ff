// Stand-in for the Infragistics ribbon: the ribbon, its tabs and groups, and the host that puts the
// ribbon, the status bar and the content of a ribbon window together.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Infragistics.Windows.Ribbon
{
    public class XamRibbon : Control
    {
        public ObservableCollection<RibbonTabItem> Tabs { get; } = new ObservableCollection<RibbonTabItem>();
        public ApplicationMenu ApplicationMenu { get; set; }
        public QuickAccessToolbar QuickAccessToolbar { get; set; }
        public TabItemAreaToolbar TabItemAreaToolbar { get; set; }
    }

    [ContentProperty("RibbonGroups")]
    public class RibbonTabItem : TabItem
    {
        public ObservableCollection<RibbonGroup> RibbonGroups { get; } = new ObservableCollection<RibbonGroup>();
    }

    public class RibbonGroup : ItemsControl
    {
        public string Caption { get; set; }
    }

    public class XamRibbonWindow : Window
    {
    }

    public class RibbonWindowContentHost : ContentControl
    {
        public XamRibbon Ribbon { get; set; }
        public object StatusBar { get; set; }
    }
}
