// Stand-in for the Infragistics ribbon menus: items controls holding the client's tools. A menu tool and the
// application menu show a button with their caption that drops down their items (MenuTool raises Opening
// then); a click on a tool in the drop-down closes it. The quick access toolbar and the tab item area
// toolbar show their items in a row.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Infragistics.Windows.Ribbon.Events;

namespace Infragistics.Windows.Ribbon
{
    internal static class ToolPanels
    {
        /// <summary>Items side by side.</summary>
        internal static readonly ItemsPanelTemplate Row = CreateRow();

        private static ItemsPanelTemplate CreateRow()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var template = new ItemsPanelTemplate(panel);
            template.Seal();
            return template;
        }
    }

    public class MenuToolBase : ItemsControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(MenuToolBase));

        private static readonly ControlTemplate MenuTemplate = CreateTemplate();
        private ToggleButton toggle;

        public MenuToolBase()
        {
            Template = MenuTemplate;
            Focusable = false;
            // A click on a tool in the drop-down closes it.
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                if (toggle != null && e.OriginalSource != toggle && !(e.OriginalSource is MenuToolBase))
                    toggle.IsChecked = false;
            }));
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string KeyTip { get; set; }

        private static ControlTemplate CreateTemplate()
        {
            var root = new FrameworkElementFactory(typeof(Grid));
            var button = new FrameworkElementFactory(typeof(ToggleButton), "PART_Toggle");
            button.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(CaptionProperty));
            button.SetValue(FocusableProperty, false);
            root.AppendChild(button);
            var popup = new FrameworkElementFactory(typeof(Popup), "PART_Popup");
            popup.SetValue(Popup.StaysOpenProperty, false);
            popup.SetValue(Popup.PlacementProperty, PlacementMode.Bottom);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, SystemColors.MenuBrush);
            border.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            border.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            popup.AppendChild(border);
            root.AppendChild(popup);
            var template = new ControlTemplate(typeof(MenuToolBase)) { VisualTree = root };
            template.Seal();
            return template;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (toggle != null) toggle.Checked -= Dropped;
            toggle = GetTemplateChild("PART_Toggle") as ToggleButton;
            if (toggle == null || !(GetTemplateChild("PART_Popup") is Popup popup)) return;
            popup.PlacementTarget = toggle;
            popup.SetBinding(Popup.IsOpenProperty, new Binding("IsChecked") { Source = toggle, Mode = BindingMode.TwoWay });
            toggle.Checked += Dropped;
        }

        private void Dropped(object sender, RoutedEventArgs e) => OnDropDownOpening();

        /// <summary>Called as the drop-down opens.</summary>
        protected virtual void OnDropDownOpening()
        {
        }
    }

    public class MenuTool : MenuToolBase
    {
        public event EventHandler<ToolOpeningEventArgs> Opening;

        protected override void OnDropDownOpening() => Opening?.Invoke(this, new ToolOpeningEventArgs());
    }

    public class ApplicationMenu : MenuToolBase
    {
        static ApplicationMenu()
        {
            // The application menu's button shows this sign while the program gives it no caption.
            CaptionProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata("≡"));
        }
    }

    public class ApplicationMenuRecentItemsPanel : StackPanel
    {
    }

    public class QuickAccessToolbar : ItemsControl
    {
        public QuickAccessToolbar()
        {
            ItemsPanel = ToolPanels.Row;
            Focusable = false;
        }
    }

    public class TabItemAreaToolbar : ItemsControl
    {
        public TabItemAreaToolbar()
        {
            ItemsPanel = ToolPanels.Row;
            Focusable = false;
        }
    }
}
