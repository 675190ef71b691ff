// Stand-in for the Infragistics ribbon: the ribbon, its tabs and groups, and the host that puts the
// ribbon, the status bar and the content of a ribbon window together.
using System.Collections.ObjectModel;
using System.Linq;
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
        public bool IsMinimized { get; set; }

        /// <summary>The selected tab of Tabs; setting it selects that tab and clears the others.</summary>
        public RibbonTabItem SelectedTab
        {
            get => Tabs.FirstOrDefault(t => t.IsSelected);
            set
            {
                foreach (RibbonTabItem tab in Tabs) tab.IsSelected = tab == value;
            }
        }
    }

    [ContentProperty("RibbonGroups")]
    public class RibbonTabItem : TabItem
    {
        public ObservableCollection<RibbonGroup> RibbonGroups { get; } = new ObservableCollection<RibbonGroup>();
        public string KeyTip { get; set; }
    }

    public class RibbonGroup : ItemsControl
    {
        public string Caption { get; set; }
    }

    public class RibbonWindowContentHost : ContentControl
    {
        public XamRibbon Ribbon { get; set; }
        public object StatusBar { get; set; }
    }
}
