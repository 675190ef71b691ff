// Stand-in for the Infragistics ribbon menus: plain items controls holding the client's tools.
using System;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon.Events;

namespace Infragistics.Windows.Ribbon
{
    public class MenuToolBase : ItemsControl
    {
        public string Caption { get; set; }
        public string KeyTip { get; set; }
    }

    public class MenuTool : MenuToolBase
    {
        public event EventHandler<ToolOpeningEventArgs> Opening;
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
