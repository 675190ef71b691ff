// Stand-in for the Infragistics ribbon menus: plain items controls holding the client's tools.
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    public class MenuToolBase : ItemsControl
    {
        public string Caption { get; set; }
    }

    public class MenuTool : MenuToolBase
    {
    }

    public class ApplicationMenu : MenuToolBase
    {
    }

    public class ApplicationMenuRecentItemsPanel : StackPanel
    {
    }

    public class QuickAccessToolbar : ItemsControl
    {
    }

    public class TabItemAreaToolbar : ItemsControl
    {
    }
}
